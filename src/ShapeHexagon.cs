/*
 * Draws a flat-topped hexagon in its bounding rectangle. The top and bottom edges are inset by a
 * quarter of the width at each end, and the side points sit at mid-height. The point list goes to
 * DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class ShapeHexagon : Node
    {
        #region Contructors

        // Used by BinaryFormatter to deserialize the object
        private ShapeHexagon()
        {

        }

        public ShapeHexagon(Point pLocation, Size pSize, Color pColorCenter, Color pColorBoundary, Pen pPen, Font pFont, string pCaption, GradientCenterStyle pStyle)
        {
            _shapeType = ShapeGenre.Hexagon;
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

            // f and c are set separately, so the left and right insets can differ if one is
            // changed.
            int f = w / 4;
            int c = w / 4;

            Point[] shapePoint = new Point[6];

            // At (0,0) with size 100x60 the points are (25,0), (75,0), (100,30), (75,60), (25,60),
            // (0,30), clockwise on screen.
            shapePoint[0] = new Point(x + f, y);
            shapePoint[1] = new Point(x + w - c, y);
            shapePoint[2] = new Point(x + w, y + h / 2);
            shapePoint[3] = new Point(x + w - c, y + h);
            shapePoint[4] = new Point(x + f, y + h);
            shapePoint[5] = new Point(x, y + h / 2);

            shape.AddPolygon(shapePoint);
            DrawRadiusFill(g, shape);

            shape.Dispose();
        }
        #endregion
    }
}
