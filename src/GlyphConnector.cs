/*
 * Paints a small connector symbol in its rectangle: a horizontal line through the Center point
 * ending in an arrowhead, a 6x6 square or circle on that point chosen by the genre, and a 2-pixel
 * highlight border when selected. Pen and brush are created from the stored colors on each call
 * and disposed at the end.
 */
using System.Drawing;

namespace Diagramer
{
    public class GlyphConnector:Shape
    {
        #region Contructors

        private GlyphConnector()
        {

        }

        /// <summary>
        /// pBrush must be a SolidBrush, or the cast throws.
        /// </summary>
        public GlyphConnector(Point pLocation, Size pSize, Pen pPen, Brush pBrush, ShapeGenre pShapeGenre)
        {

            _location = pLocation;
            _size = pSize;
            _colorHighlight = Color.Blue;

            _shapeType = pShapeGenre;

            _lineColor = pPen.Color;
            _lineWidth = pPen.Width;

            _fillColor = ((SolidBrush)pBrush).Color;
        }
        #endregion

        #region Common Methods

        public override void Draw(Graphics g)
        {
            Pen lPen = new Pen(_lineColor, _lineWidth);
            Brush lBrush = new SolidBrush(_fillColor);

            _rectRegion = new Rectangle(_location, _size);
            
            int x = Center(_rectRegion).X;
            int y = Center(_rectRegion).Y;
            
            Size connSize = new Size(6,6);
            
            Point leftConn = new Point(x - connSize.Width/2,y - connSize.Height/2);

            // The line runs from w/2-10 left of the Center point to w/2-15 right of it. The arrow
            // then adds 10 pixels, so its tip ends w/2-5 right of that point.
            Point lineConnStart = new Point(x - _size.Width/2 + 10,y);
            Point lineConnEnd = new Point(x + _size.Width/2 - 15,y);
           
            g.DrawLine(lPen, lineConnStart, lineConnEnd);
            Connector.DrawLineCap(g, lPen, lineConnEnd, new PointF(lineConnEnd.X+10,lineConnEnd.Y), LineEndStyle.Arrow);

            // Any other genre draws only the line and arrow.
            if (_shapeType == ShapeGenre.ConnectorRec)
            {
                g.FillRectangle(lBrush, new Rectangle(leftConn, connSize));
                g.DrawRectangle(lPen, new Rectangle(leftConn, connSize));
            }
            else if (_shapeType == ShapeGenre.ConnectorRound)
            {
                g.FillEllipse(lBrush, new Rectangle(leftConn, connSize));
                g.DrawEllipse(lPen, new Rectangle(leftConn, connSize));
            }

            if (_isSelected == true)
            {
                using (Pen lHighlight = new Pen(_colorHighlight, 2))
                    g.DrawRectangle(lHighlight, _rectRegion);
            }
            lPen.Dispose();
            lBrush.Dispose();
        }
        #endregion
    }
}
