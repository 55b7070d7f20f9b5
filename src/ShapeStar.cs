/*
 * Draws a star in a square sized to the smaller of width and height. StarPoints builds the
 * vertices from the square's Center point, the midpoint of its top edge, NumberOfSide and Ratio,
 * which default to five and 0.4. The path goes to DrawRadiusFill. Like the polygon, Draw writes
 * the square back to _size, so later draws keep the reduced size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class ShapeStar: Node
    {
        #region Shape Var
        
        protected int _numberOfSide = 5;
        /// <summary>
        /// Passed unchanged to StarPoints along with the side count.
        /// </summary>
        protected float _ratio = 0.4f;

        #endregion

        #region Shape Properties

        /// <summary>
        /// Number of side for star shape.
        /// </summary>
        public int NumberOfSide
        {
            set { _numberOfSide = value; }
            get { return _numberOfSide; }
        }

        /// <summary>
        /// Vertice ratio
        /// </summary>
        public float Ratio
        {
            set { _ratio = value; }
            get { return _ratio; }
        }

        #endregion

        #region Contructors

        // Used by BinaryFormatter to deserialize the object
        private ShapeStar()
        {

        }

        /// <summary>
        /// Contructor to initial the shape object with properties - Shape genertal of star
        /// </summary>
        /// <returns>None. Use when contructing new star object.</returns>
        public ShapeStar(Point pLocation, Size pSize, Color pColorCenter, Color pColorBoundary, Pen pPen, Font pFont, string pCaption,GradientCenterStyle pStyle)
        {
            _shapeType = ShapeGenre.Star;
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

        /// <summary>
        /// Draw the star.
        /// </summary>
        /// <returns>None.</returns>
        public override void Draw(Graphics g)
        {
            GraphicsPath shape = new GraphicsPath();

            int locX = _location.X;
            int locY = _location.Y;
            int w = _size.Width;
            int h = _size.Height;

            // Both end up as the smaller side, so 120x90 becomes 90x90.
            w = Math.Min(w, h);
            h = Math.Min(w, h);

            _size = new Size(w, h);

            _rectRegion = new Rectangle(_location, _size);
            Point center = Center(_rectRegion);
            // The top-middle of the square, e.g. (45,0) for 90x90 at the origin.
            Point start = new Point(locX + w / 2, locY);

            Point[] shapePoint = StarPoints(center, start, _numberOfSide, _ratio);

            shape.AddPolygon(shapePoint);

            DrawRadiusFill(g, shape );

            shape.Dispose();
        }
        #endregion
    }
}
