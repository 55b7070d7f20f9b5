using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Diagramer
{
    /// <summary>
    /// Lets Open read only the types that a .dig file holds: the program's own shapes and enums,
    /// the two lists of the file, the group tree's nodes and the drawing values of the shapes.
    /// Any other type in a file stops the read, so a file cannot make the formatter build it.
    /// </summary>
    public class DiagramBinder : SerializationBinder
    {
        #region Binder Var

        private static readonly Type[] _allowed =
        {
            typeof(ArrayList), typeof(List<Shape>), typeof(TreeNode), typeof(Bitmap), typeof(Font),
            typeof(FontStyle), typeof(GraphicsUnit), typeof(Color), typeof(Point), typeof(PointF),
            typeof(Size), typeof(Rectangle), typeof(StringAlignment), typeof(LinearGradientMode)
        };

        #endregion

        #region Common Methods

        public override Type BindToType(string pAssemblyName, string pTypeName)
        {
            Type lType = Type.GetType(pTypeName + ", " + pAssemblyName);
            if (lType != null && (lType.Assembly == typeof(Shape).Assembly || Array.IndexOf(_allowed, lType) >= 0))
                return lType;
            throw new SerializationException("Not a diagram type: " + pTypeName);
        }

        #endregion
    }
}
