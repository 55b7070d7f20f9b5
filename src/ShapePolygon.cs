/*
 * Draws a polygon in a square sized to the smaller of width and height. PolygonPoints builds the
 * vertices from the square's Center point, the midpoint of its top edge and NumberOfSide, which
 * defaults to five. The resulting path goes to DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class ShapePolygon : Node
    {
        #region Shape Var

        protected int _numberOfSide = 5;

        #endregion

        #region Shape Properties

        /// <summary>
        /// Number of side for polygon shape.
        /// </summary>
        public int NumberOfSide
        {
            set { _numberOfSide = value; }
            get { return _numberOfSide; }
        }


        #endregion

        #region Contructors

        // Used by BinaryFormatter to deserialize the object
        private ShapePolygon()
        {

        }

        /// <summary>
        /// Contructor to initial the shape object with properties - Shape genertal of polygon
        /// </summary>
        /// <returns>None. Use when contructing new polygon object.</returns>
        public ShapePolygon(Point pLocation, Size pSize, Color pColorCenter, Color pColorBoundary, Pen pPen, Font pFont, string pCaption, GradientCenterStyle pStyle)
        {
            // The genre stays Pentagon whatever NumberOfSide is later set to.
            _shapeType = ShapeGenre.Pentagon;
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
        /// Draw the polygon.
        /// </summary>
        /// <returns>None.</returns>
        public override void Draw(Graphics g)
        {
            GraphicsPath shape = new GraphicsPath();

            int locX = _location.X;
            int locY = _location.Y;
            int w = _size.Width;
            int h = _size.Height;

            // Once w holds the minimum, the second Min gives the same value, so 80x50 becomes
            // 50x50.
            w = Math.Min(w, h);
            h = Math.Min(w, h);

            // Stores the square back into _size, so the shape stays square after its first draw.
            _size = new Size(w, h);

            _rectRegion = new Rectangle(_location, _size);
            Point center = Center(_rectRegion);
            // The start point is the top-middle of the square, e.g. (25,0) for 50x50 at the
            // origin.
            Point start = new Point(locX + w / 2, locY);

            Point[] shapePoint = PolygonPoints(center, start, _numberOfSide);

            shape.AddPolygon(shapePoint);

            DrawRadiusFill(g, shape );

            shape.Dispose();
        }
        #endregion
    }
}
