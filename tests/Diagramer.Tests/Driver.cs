using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Diagramer.Tests
{
    /// <summary>
    /// Drives a Form1 built as Program.Main builds it: controls are clicked through their own
    /// events, so a test also goes through the window's wiring.
    /// </summary>
    public class Driver
    {
        #region Driver Var

        private const BindingFlags _all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private Form1 _form;

        #endregion

        #region Contructors

        public Driver()
        {
            _form = new Form1();
            Get<FileDialog>("oFD").InitialDirectory = Ui.TempFolder;
            Get<FileDialog>("sFD").InitialDirectory = Ui.TempFolder;
            _form.Show();
            Application.DoEvents();
        }

        #endregion

        #region Properties

        public Form1 Form
        {
            get { return _form; }
        }

        public List<Shape> Shapes
        {
            get { return Get<List<Shape>>("lListShapes"); }
        }

        public int Selected
        {
            get { return Get<int>("selected"); }
        }

        public PictureBox Canvas
        {
            get { return Get<PictureBox>("pbxMain"); }
        }

        #endregion

        #region Common Methods

        public T Get<T>(string pName)
        {
            return (T)typeof(Form1).GetField(pName, _all).GetValue(_form);
        }

        public void Set(string pName, object pValue)
        {
            typeof(Form1).GetField(pName, _all).SetValue(_form, pValue);
        }

        /// <summary>
        /// Raises a control's event the way the control itself does, through its On... method.
        /// </summary>
        public void Raise(object pControl, string pOnEvent, System.EventArgs pArgs)
        {
            try
            {
                pControl.GetType().GetMethod(pOnEvent, _all, null, new[] { pArgs.GetType() }, null).Invoke(pControl, new object[] { pArgs });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        public void Click(string pControl)
        {
            object lItem = typeof(Form1).GetField(pControl, _all).GetValue(_form);
            if (lItem is ToolStripItem)
                ((ToolStripItem)lItem).PerformClick();
            else
                ((Button)lItem).PerformClick();
        }

        /// <summary>
        /// Clicks an item of a context menu, which raises both its Click and the menu's
        /// ItemClicked, as a click with the mouse does.
        /// </summary>
        public void ContextClick(string pMenu, string pItem)
        {
            ToolStripItem lItem = Get<ToolStripItem>(pItem);
            Raise(Get<ContextMenuStrip>(pMenu), "OnItemClicked", new ToolStripItemClickedEventArgs(lItem));
            lItem.PerformClick();
        }

        public void Mouse(string pOnEvent, int pX, int pY, MouseButtons pButton = MouseButtons.Left)
        {
            Raise(Canvas, pOnEvent, new MouseEventArgs(pButton, 1, pX, pY, 0));
        }

        /// <summary>
        /// Adds an ellipse (60x30) from the toolbar and drags it from the corner to pX, pY.
        /// </summary>
        public Shape AddNodeAt(int pX, int pY)
        {
            Click("tsbInsNode");
            Shape lShape = Shapes[Shapes.Count - 1];
            Drag(30, 15, 30 + pX, 15 + pY);
            Xunit.Assert.Equal(new Point(pX, pY), lShape.Location);
            return lShape;
        }

        /// <summary>
        /// Clicks the connector glyph pGlyph, then the two points on the canvas; returns the
        /// newest connector, which goes in at the front of the list.
        /// </summary>
        public Connector Connect(int pGlyph, Point pStart, Point pEnd)
        {
            ClickGlyph(pGlyph);
            ClickCanvas(pStart.X, pStart.Y);
            ClickCanvas(pEnd.X, pEnd.Y);
            return Shapes[0] as Connector;
        }

        /// <summary>
        /// Press, move in steps and release with the left button, as a drag on the canvas.
        /// </summary>
        public void Drag(int pFromX, int pFromY, int pToX, int pToY)
        {
            Mouse("OnMouseDown", pFromX, pFromY);
            Mouse("OnMouseMove", (pFromX + pToX) / 2, (pFromY + pToY) / 2);
            Mouse("OnMouseMove", pToX, pToY);
            Mouse("OnMouseUp", pToX, pToY);
        }

        public void ClickCanvas(int pX, int pY)
        {
            Mouse("OnMouseDown", pX, pY);
            Mouse("OnMouseUp", pX, pY);
        }

        /// <summary>
        /// Clicks the palette glyph at pIndex in the middle of its region.
        /// </summary>
        public void ClickGlyph(int pIndex)
        {
            Shape lGlyph = Get<List<Shape>>("lGlyphList")[pIndex];
            Point lCenter = lGlyph.Center(new Rectangle(lGlyph.Location, lGlyph.Size));
            Panel lPalette = Get<Panel>("pnlGlyph");
            Raise(lPalette, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, lCenter.X, lCenter.Y, 0));
            Raise(lPalette, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, lCenter.X, lCenter.Y, 0));
        }

        public Color Pixel(int pX, int pY)
        {
            return ((Bitmap)Canvas.Image).GetPixel(pX, pY);
        }

        #endregion
    }
}
