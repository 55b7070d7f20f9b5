/*
 * Builds every node, connector and picture shape with the program's default look and stamps each
 * one through Register with the next Order and a fresh GUID string as UID. The node makers pass
 * the shared centre and outline colours, a new one-pixel pen and a new font to each shape's
 * constructor. All non-rectangle nodes start with the EccenterNW gradient. The Order count is
 * static and shared by every kind of shape, so connectors, glyphs and nodes all draw from one
 * sequence until ClearCounter resets it.
 */
using System;
using System.Drawing;

namespace Diagramer
{
    /// <summary>
    /// Creates every shape of the program with its default look. Each created shape gets the next
    /// Order, which names it, and a UID of its own, by which groups and connectors find it.
    /// </summary>
    public static class ShapeFactory
    {
        #region Factory Var

        /// <summary>
        /// Last Order handed out; 0 means none yet, so the first registered shape gets 1.
        /// </summary>
        private static int _order = 0;
        /// <summary>
        /// Private and assigned only here, so every shape made by this class gets RoyalBlue as
        /// outline.
        /// </summary>
        private static Color _outColor = Color.RoyalBlue;
        /// <summary>
        /// Private and assigned only here, so new nodes and connector brushes start with a white
        /// centre.
        /// </summary>
        private static Color _centerColor = Color.White;

        #endregion

        #region Factory Properties

        /// <summary>
        /// Boundary and line colour of new nodes.
        /// </summary>
        public static Color OutColor
        {
            get { return _outColor; }
        }

        /// <summary>
        /// Centre colour of new nodes.
        /// </summary>
        public static Color CenterColor
        {
            get { return _centerColor; }
        }

        #endregion

        #region Common Methods

        /// <summary>
        /// Starts the Order count again; UIDs stay unique.
        /// </summary>
        public static void ClearCounter()
        {
            // After three shapes with Orders 1, 2 and 3, a reset makes the next shape 1 again, so
            // Orders can repeat in one diagram while UIDs cannot.
            _order = 0;
        }

        private static Shape Register(Shape pShape)
        {
            // Pre-increment: the counter moves first and the shape gets the new value, so with
            // _order at 4 the shape gets 5.
            pShape.Order = ++_order;
            // Guid.ToString gives the 36-character hyphenated form, new for each call.
            pShape.UID = Guid.NewGuid().ToString();
            return pShape;
        }

        private static Pen NewPen()
        {
            // A new pen per shape, so no two shapes share one pen object and disposing one shape's
            // pen leaves the others intact.
            return new Pen(_outColor, 1);
        }

        private static Font NewFont()
        {
            // Also new per call, for the same reason as NewPen.
            return new Font("Times New Roman", 11F);
        }

        #endregion

        #region Connectors

        public static Shape GlyphConnector(Point pLocation, Size pSize, Pen pPen, Brush pBrush, ShapeGenre pShapeGenre)
        {
            // Pen, brush and genre come from the caller; only Order and UID are added here.
            return Register(new GlyphConnector(pLocation, pSize, pPen, pBrush, pShapeGenre));
        }

        public static Shape Connector(Pen pPen, Shape pShapeStart, Shape pShapeEnd, ShapeGenre pShapeGenre)
        {
            // The caller's pen is kept while the brush is a new solid one in the centre colour,
            // and every connector made here starts with an arrow end mark.
            return Register(new Connector(pPen, new SolidBrush(_centerColor), pShapeStart, pShapeEnd, LineEndStyle.Arrow, pShapeGenre));
        }

        #endregion

        #region Nodes

        public static Shape Rectangle(Point pLocation, Size pSize, string pCaption)
        {
            // Both text alignments are centred and the style is regular; colours are set after
            // construction instead of passed in.
            ShapeRectangle lShape = new ShapeRectangle(pLocation, pSize, NewFont(), pCaption, StringAlignment.Center, StringAlignment.Center, FontStyle.Regular);
            lShape.ColorCenter = _centerColor;
            // Boundary and line share the outline colour.
            lShape.ColorBoundary = _outColor;
            lShape.LineColor = _outColor;
            // Registered only after the colours are set, and it is the one node here that does not
            // get EccenterNW from this class.
            return Register(lShape);
        }

        /// <summary>
        /// A text box is a rectangle with its caption and no fill.
        /// </summary>
        public static Shape TextBox(Point pLocation, Size pSize, string pCaption)
        {
            // Rectangle already registers the shape, so the text box takes its Order and UID from
            // that call; registering again would use up a second Order.
            Shape lShape = Rectangle(pLocation, pSize, pCaption);
            ((Node)lShape).GradientStyle = GradientCenterStyle.None;
            return lShape;
        }

        public static Shape Ellipse(Point pLocation, Size pSize, string pCaption)
        {
            // Unlike the other nodes, the ellipse also gets its own solid brush in the centre
            // colour.
            return Register(new ShapeEllipse(pLocation, pSize, _centerColor, _outColor, NewPen(), new SolidBrush(_centerColor), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Diamond(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeDiamond(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Trapezoid(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeTrapezoid(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Hexagon(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeHexagon(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Polygon(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapePolygon(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Star(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeStar(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Moon(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeMoon(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Triangle(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeTriangle(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Omega(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeOmega(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Phospho(Point pLocation, Size pSize, string pCaption)
        {
            // The method name and the class differ; the class made is ShapePhosphorus.
            return Register(new ShapePhosphorus(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Peanut(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapePeanut(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Arrow(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeArrow(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Antibody(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeAntibody(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Channel(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeChannel(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Complex(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeComplex(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Receptor(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeReceptor(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        /// <summary>
        /// The Y-shaped receptor, the palette's Y genre.
        /// </summary>
        public static Shape ReceptorY(Point pLocation, Size pSize, string pCaption)
        {
            // Creates a ShapeY, though the method is named ReceptorY.
            return Register(new ShapeY(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape YRound(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeYRound(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape YSquare(Point pLocation, Size pSize, string pCaption)
        {
            return Register(new ShapeYSquare(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape Membrane(Point pLocation, Size pSize, string pCaption)
        {
            // Same defaults as every other node maker: centre and outline colours, new pen and
            // font, EccenterNW.
            return Register(new ShapeMembrane(pLocation, pSize, _centerColor, _outColor, NewPen(), NewFont(), pCaption, GradientCenterStyle.EccenterNW));
        }

        public static Shape ShapeImage(Point pLocation, Image pImage)
        {
            // No colours, pen or font are passed; the shape takes its size from the image and
            // still gets an Order like any node.
            return Register(new ShapeImage(pLocation, pImage));
        }

        #endregion
    }
}
