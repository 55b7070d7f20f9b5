/*
 * Draws a triangle with its apex at the top middle of the bounding rectangle and its base along
 * the bottom edge, filled through DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class ShapeTriangle : Node
    {
        // Used by BinaryFormatter to deserialize the object
        private ShapeTriangle()
        {

        }

    
        public ShapeTriangle(Point pLocation, Size pSize, Color pColorCenter, Color pColorBoundary, Pen pPen, Font pFont, string pCaption,GradientCenterStyle pStyle)
        {
            _shapeType = ShapeGenre.Triangle;
            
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

        #region Common Methods

        public override void Draw(Graphics g)
        {
            _rectRegion = new Rectangle(_location, _size);

            GraphicsPath shape = new GraphicsPath();

            int x = _location.X;
            int y = _location.Y;
            int w = _size.Width;
            int h = _size.Height;

            // This zero-length line puts the apex into the figure as its first point.
            shape.AddLine(x + w / 2, y, x + w / 2, y);
            // Joining the apex to the bottom right forms the right side, and the line then runs
            // the base leftward. CloseFigure adds the left side. At (0,0) with size 100x60: apex
            // (50,0), base (100,60) to (0,60).
            shape.AddLine(x + w, y + h, x, y + h);
            shape.CloseFigure();
            DrawRadiusFill(g, shape );
            shape.Dispose();
        }
        #endregion
    }

}
