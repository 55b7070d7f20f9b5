/*
 * Draws a crescent: three quarters of an ellipse closed by a quarter arc from a second, same-size
 * ellipse, filled through DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class ShapeMoon : Node
    {
        #region Contructors

        // Used by BinaryFormatter to deserialize the object
        private ShapeMoon()
        {

        }

        public ShapeMoon(Point pLocation, Size pSize, Color pColorCenter, Color pColorBoundary, Pen pPen, Font pFont, string pCaption,GradientCenterStyle pStyle)
        {
            _shapeType = ShapeGenre.Moon;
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

            int w = _size.Width;
            int h = _size.Height;
            
            Point center = Center(_rectRegion);

            // Starts at the ellipse's bottom (90 degrees) and sweeps 270 degrees round to its
            // right side.
            shape.AddArc(_rectRegion, 90, 270);
            // Runs on an ellipse whose top-left corner is the Center point, from its top (270
            // degrees) back 90 degrees to its left side.
            shape.AddArc(center.X, center.Y, w, h, 270, -90);
            
            DrawRadiusFill(g, shape );
            
            shape.Dispose();
        }
        #endregion
    }
}
