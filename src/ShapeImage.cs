using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    /// <summary>
    /// A picture on the canvas, drawn into its region. It is a node without fill or caption, so
    /// it keeps the outline, selection frame and lock mark of the other nodes.
    /// </summary>
    [Serializable]
    public class ShapeImage : Node
    {
        #region Shape Var

        protected Image _image;

        #endregion

        #region Contructors

        // Used by BinaryFormatter to deserialize the object
        private ShapeImage()
        {

        }

        /// <summary>
        /// The shape takes the picture's own size.
        /// </summary>
        public ShapeImage(Point pLocation, Image pImage)
        {
            _shapeType = ShapeGenre.Image;
            _location = pLocation;
            _size = pImage.Size;
            _image = pImage;
            _caption = "";
            _gradientStyle = GradientCenterStyle.None;
            _lineColor = Color.Transparent;
        }
        #endregion

        #region Common Methods

        public override void Draw(Graphics g)
        {
            _rectRegion = new Rectangle(_location, _size);
            g.DrawImage(_image, _rectRegion);

            GraphicsPath shape = new GraphicsPath();
            shape.AddRectangle(_rectRegion);

            DrawRadiusFill(g, shape);

            shape.Dispose();
        }
        #endregion
    }
}
