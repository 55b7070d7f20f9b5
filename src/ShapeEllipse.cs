/*
 * Draws an ellipse that fills its bounding rectangle by handing the path to DrawRadiusFill. The
 * region is rebuilt from location and size on each call, so it tracks the current bounds.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class ShapeEllipse : Node
    {
        // Used by BinaryFormatter to deserialize the object
        private ShapeEllipse()
        {

        }

        public ShapeEllipse(Point pLocation, Size pSize, Color pColorCenter, Color pColorBoundary, Pen pPen, Brush pBrush, Font pFont, string pCaption,GradientCenterStyle pStyle)
        {
            _shapeType = ShapeGenre.Ellipse;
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

            // GraphicsPath holds GDI+ resources, so it is disposed after each draw.
            GraphicsPath shape = new GraphicsPath();

            shape.AddEllipse(_rectRegion);

            DrawRadiusFill(g, shape);
            shape.Dispose();

        }
        #endregion
    }
}
