/*
 * Draws eight petals round a small central circle inside a square whose side is the stored width.
 * The petals and the circle go to DrawRadiusFill separately.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class ShapePhosphorus : Node
    {
        #region Contructors

        // Used by BinaryFormatter to deserialize the object
        private ShapePhosphorus()
        {

        }

        public ShapePhosphorus(Point pLocation, Size pSize, Color pColorCenter, Color pColorBoundary, Pen pPen, Font pFont, string pCaption,GradientCenterStyle pStyle)
        {
            _shapeType = ShapeGenre.Phosphorus;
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
            GraphicsPath shape = new GraphicsPath();
            Matrix matrix = new Matrix();

            // Sets the height equal to the width and stores it, so the saved height changes on the
            // first draw.
            _size = new Size(_size.Width, _size.Width);
            _rectRegion = new Rectangle(_location, _size);

            Point center = Center(_rectRegion);

            matrix.RotateAt(45, center);

            int locX = _location.X;
            int locY = _location.Y;
            // Integer division comes first: a width of 100 gives 33, not 33.3.
            float w = _size.Width / 3;
            float h = _size.Height / 3;

            // Each pass adds one kite at the same spot, right of center at mid-height, then
            // rotates the whole path 45 degrees. Earlier kites turn further, so after eight passes
            // they sit 45 degrees apart.
            for (int i = 0; i < 360; i += 45)
            {

                shape.StartFigure();
                shape.AddLine(locX + w * 2.2f, locY + h * 3 / 2, locX + w * 2.4f, locY + h * 3 / 2 - h / 7);
                shape.AddLine(locX + w * 2.4f, locY + h * 3 / 2 - h / 7, locX + w * 3, locY + h * 3 / 2);
                shape.AddLine(locX + w * 3, locY + h * 3 / 2, locX + w * 2.4f, locY + h * 3 / 2 + h / 7);
                shape.AddLine(locX + w * 2.4f, locY + h * 3 / 2 + h / 7, locX + w * 2.2f, locY + h * 3 / 2);
                shape.CloseFigure();
                shape.Transform(matrix);
            }

            DrawRadiusFill(g, shape );

            shape.Dispose();

            shape = new GraphicsPath();

            // The circle is one third wide and one third in from the corner. With width 99 its
            // bounds are (33,33) sized 33x33.
            shape.AddEllipse(locX + w, locY + w, w, h);

            DrawRadiusFill(g, shape );

            shape.Dispose();
            matrix.Dispose();
        }
        #endregion
    }
}
