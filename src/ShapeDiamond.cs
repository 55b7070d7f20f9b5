/*
 * Draws a diamond whose corners are the midpoints of its bounding rectangle's edges, and hands the
 * closed path to DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class ShapeDiamond : Node
    {
        #region Contructors

        // Used by BinaryFormatter to deserialize the object
        private ShapeDiamond()
        {

        }

        /// <summary>
        /// Only the pen's color and width are stored.
        /// </summary>
        public ShapeDiamond(Point pLocation, Size pSize, Color pColorCenter, Color pColorBoundary, Pen pPen, Font pFont, string pCaption,GradientCenterStyle pStyle)
        {
            _shapeType = ShapeGenre.Diamond;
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

            Point[] shapePoint = new Point[4];
            // Corners run top, right, bottom, left. Odd sizes round down: at (0,0) with size 51x31
            // they are (25,0), (51,15), (25,31), (0,15).
            shapePoint[0] = new Point(x + w / 2, y);
            shapePoint[1] = new Point(x + w, y + h / 2);
            shapePoint[2] = new Point(x + w / 2, y + h);
            shapePoint[3] = new Point(x, y + h / 2);

            shape.AddPolygon(shapePoint);
            DrawRadiusFill(g, shape );
            
            shape.Dispose();
        }
        #endregion
    }
}
