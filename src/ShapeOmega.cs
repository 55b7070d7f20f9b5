/*
 * Draws a dome over the top two thirds of the rectangle, standing on a base of five small
 * scalloped arcs across the bottom third. Both parts form one closed figure for DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class ShapeOmega : Node
    {
        #region Contructors

        // Used by BinaryFormatter to deserialize the object
        private ShapeOmega()
        {

        }

        public ShapeOmega(Point pLocation, Size pSize, Color pColorCenter, Color pColorBoundary, Pen pPen, Font pFont, string pCaption,GradientCenterStyle pStyle)
        {
            _shapeType = ShapeGenre.Omega;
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

            // For size 100x60: hh 40, ww 20, wh 20. The five 20x20 arcs sit at y+40, and the dome
            // uses a 100x80 ellipse whose upper half spans y to y+40.
            int hh = h*2/3;
            int ww = w/5;
            int wh = h/3;

            // Each dimension stays at least 1, so tiny shapes still give arcs with nonzero extent.
            if (hh < 1) hh = 1;
            if (ww < 1) ww = 1;
            if (wh < 1) wh = 1;

            // Sweeps alternate between -180 and 180, so neighboring arcs bulge opposite ways.
            shape.AddArc(x,y+hh,ww,wh,180,-180);
            shape.AddArc(x+ww,y+hh,ww,wh,180,180);
            shape.AddArc(x+ww*2,y+hh,ww,wh,180,-180);
            shape.AddArc(x+ww*3,y+hh,ww,wh,180,180);
            shape.AddArc(x+ww*4,y+hh,ww,wh,180,-180);
            
            shape.AddArc(x, y, w, hh * 2, 0, -180);
            shape.CloseFigure();
            DrawRadiusFill(g, shape );
            shape.Dispose();
        }
        #endregion
    }
}
