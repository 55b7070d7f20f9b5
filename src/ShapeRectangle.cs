/*
 * Draws a plain rectangle filling its bounds through DrawRadiusFill. The constructor sets only
 * geometry, font, caption, alignment and font style; it assigns no line or fill colors.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Diagramer
{
    /// <summary>
    /// Retangle shape object class
    /// </summary>
    [Serializable]
    public class ShapeRectangle : Node
    {

        #region Contructors
        
        public ShapeRectangle(Point pLocation, Size pSize, Font pFont, string pCaption, StringAlignment pSAVertical,StringAlignment pSAHoriz, FontStyle pFontStyle)
        {
            _shapeType = ShapeGenre.Rectangle;
            _location = pLocation;
            _size = pSize;

            _font = pFont;
            _caption = pCaption;
            _saHoriz = pSAHoriz;
            _saVertical = pSAVertical;
            _fontStyle = pFontStyle;
        }


        // Used by BinaryFormatter to deserialize the object
        private ShapeRectangle()
        {

        }

        #endregion
        #region Common Methods

        public override void Draw(Graphics g)
        {
            // The region is rebuilt from location and size before the path is built from it.
            _rectRegion = new Rectangle(_location, _size);

            GraphicsPath shape = new GraphicsPath();
           shape.AddRectangle(_rectRegion);

            DrawRadiusFill(g, shape);

            shape.Dispose();
        }
        #endregion
    }

}
