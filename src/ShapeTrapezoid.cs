/*
 * Draws a trapezoid with a full-width bottom edge and a top edge inset by a quarter of the width
 * at each end, filled through DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class ShapeTrapezoid : Node
    {
        #region Contructors

        // Used by BinaryFormatter to deserialize the object
        private ShapeTrapezoid()
        {

        }

        public ShapeTrapezoid(Point pLocation, Size pSize, Color pColorCenter, Color pColorBoundary, Pen pPen, Font pFont, string pCaption,GradientCenterStyle pStyle)
        {
            _shapeType = ShapeGenre.Trapezoid;
            _location = pLocation;
            _size = pSize;
            _colorCenter = pColorCenter;
            _colorOut = pColorBoundary;
            _font = pFont;
            _caption = pCaption;
            _lineColor = pPen.Color;
            _lineWidth = pPen.Width;
            _gradientStyle = pStyle;
        }
        #endregion

        #region Common Methods

        public override void Draw(Graphics g)
        {
            _rectRegion = new Rectangle(_location, _size);

            GraphicsPath shape = new GraphicsPath();

            int x = _location.X;
            int y = _location.Y;
            int w = _size.Width;
            int h = _size.Height;

            // f and c are set separately, so the two top insets can differ if one is changed.
            int f = w / 4;
            int c = w / 4;

            Point[] shapePoint = new Point[4];
            
            // At (0,0) with size 100x60 the points are (25,0), (75,0), (100,60), (0,60). Widths
            // under 4 make both insets 0 and give a rectangle.
            shapePoint[0] = new Point(x + f, y);
            shapePoint[1] = new Point(x + w - c, y);
            shapePoint[2] = new Point(x + w, y + h);
            shapePoint[3] = new Point(x, y + h);

            shape.AddPolygon(shapePoint);
            DrawRadiusFill(g, shape );

            shape.Dispose();
        }
        #endregion
    }
}
