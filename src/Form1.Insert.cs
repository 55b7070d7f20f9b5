/*
 * Handles how new shapes enter the diagram: a glyph palette drawn into a side panel, pictures
 * added by drag-and-drop or from a file, connector mode, and saving. SetupGlyph builds lGlyphList
 * and paints every glyph once into lBitmapGlyph. Mouse moves pick the glyph under the cursor, and
 * pnlGlyph_Paint draws that glyph over a copy of the bitmap. A left click maps the glyph's
 * ShapeType either to a node Draw method or to connect mode. Each node Draw method builds a shape
 * at (0, 0) and hands it to newShapeCommon, which registers it with lListShapes, lOriShapeLocation
 * and the undo stack and paints it onto lBitmapdrawingArea; connector genres reset the connect
 * state in InitConnection, and DrawNewBLine adds the finished connector. SaveFile writes the shape
 * list and the top-level nodes of trvGroup with a BinaryFormatter, and falls back to SaveAsFile
 * while fileName is still "No Title".
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
namespace Diagramer
{
    public partial class Form1 : Form
    {
        #region code for draw
        /// <summary>
        /// Runs after DragEnter has accepted the data. GetFilename is called again because the drop
        /// has its own DragEventArgs, and the same single-picture rule applies to it.
        /// </summary>
        private void pbxMain_DragDrop(object sender, DragEventArgs e)
        {
            string lFileName = "";
            if (GetFilename(out lFileName, e))
            {
                // e.X and e.Y are screen coordinates, and converting them to pbxMain's client
                // space puts the image where the cursor was released. For example, a drop at
                // screen (500, 300) over a box whose client origin is at screen (100, 80) gives
                // (400, 220).
                Point pLocation = pbxMain.PointToClient(new Point(e.X, e.Y));
                Image lImage = OpenImage(lFileName);
                // OpenImage has already shown the error, so nothing is added and fileModified is
                // not called.
                if (lImage == null)
                    return;
                Shape lShape = ShapeFactory.ShapeImage(pLocation,lImage);
                // The prefix keeps its trailing space, so an Order of 5 gives the name "Image 5".
                newShapeCommon(lShape, "Image ");
                fileModified();
            }
        }
        /// <summary>
        /// Decides whether a drag carries exactly one picture file. Whenever a single string is
        /// present, filename is set to that path, even when its extension is then rejected and
        /// false is returned.
        /// </summary>
        protected bool GetFilename(out string filename, DragEventArgs e)
        {
            bool ret = false;
            filename = String.Empty;
            // A drag is accepted only if its source allows copying, because DragEnter answers with
            // the Copy effect.
            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                Array data = e.Data.GetData(DataFormats.FileDrop) as Array;
                if (data != null)
                {
                    // More than one file, or a payload whose first item is not a string, is
                    // refused at once; for example, dropping two .png files returns false.
                    if ((data.Length == 1) && (data.GetValue(0) is String))
                    {
                        filename = ((string[])data)[0];
                        // Lower-casing makes the check case-insensitive, so "Photo.PNG" yields
                        // ".png" and passes, while ".jpeg" or ".gif" fail.
                        string ext = System.IO.Path.GetExtension(filename).ToLower();
                        if ((ext == ".jpg") || (ext == ".png") || (ext == ".bmp"))
                        {
                            ret = true;
                        }
                    }
                }
            }
            return ret;
        }    
        /// <summary>
        /// Reads the picture of a new image shape. A file that holds no picture is reported, and
        /// null is returned.
        /// </summary>
        private Image OpenImage(string pFileName)
        {
            try
            {
                // Image.FromFile keeps the file open for as long as the returned Image lives. It
                // throws on a missing file or on unsupported data, and the catch turns that into a
                // message and null.
                return Image.FromFile(pFileName);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error occured when opening file: " + e.Message, "Error occured!");
                return null;
            }
        }
        /// <summary>
        /// Setting Effect to Copy is what allows the drop. None shows the no-drop cursor, and
        /// pbxMain_DragDrop is not raised for that drag.
        /// </summary>
        private void pbxMain_DragEnter(object sender, DragEventArgs e)
        {
            string lFileName = "";
			if (GetFilename(out lFileName, e))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// lBitmapGlyph holds every glyph as SetupGlyph drew it. Painting onto a clone and drawing
        /// only the glyph at GlyphSelected over it shows the highlight without changing the stored
        /// background, and the clone is disposed once it has been copied to the panel.
        /// GlyphSelected must be a valid index into lGlyphList.
        /// </summary>
        private void pnlGlyph_Paint(object sender, PaintEventArgs e)
        {
            Bitmap lBitmap = (Bitmap)lBitmapGlyph.Clone();
            Graphics lGraphics = Graphics.FromImage(lBitmap);
            lGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            lGlyphList[GlyphSelected].Draw(lGraphics);
            lGraphics.Dispose();
            // The result goes to the panel origin through a Graphics made from the panel's window
            // handle rather than through e.Graphics.
            lGraphics = Graphics.FromHwnd(pnlGlyph.Handle);
            lGraphics.DrawImage(lBitmap, 0, 0);
            lGraphics.Dispose();
            lBitmap.Dispose();
        }
        /// <summary>
        /// Walks lGlyphList in order until it reaches the first glyph under the cursor. Glyphs
        /// before it are deselected, the hit glyph is selected and its index stored in
        /// GlyphSelected, and glyphs after it are not visited. When no glyph is hit, all glyphs are
        /// deselected and GlyphSelected keeps its last value.
        /// </summary>
        private void pnlGlyph_MouseMove(object sender, MouseEventArgs e)
        {
            Point pMouse      = new Point(e.X, e.Y);
            bool lBModify     = false;
            Shape lShape      = null;
            int j             = 0;
            for (j = 0; j < lGlyphList.Count; j++)
            {
                lShape = lGlyphList[j];
                if (lShape.IsCollision(pMouse))
                {
                    if (!lShape.IsSelected)
                    {
                        lShape.IsSelected = true;
                        lBModify = true;
                    }
                    GlyphSelected = j;
                    break;
                }
                else
                {
                    if (lShape.IsSelected)
                    {
                        lShape.IsSelected = false;
                        lBModify = true;
                    }
                }
            }
            // The panel repaints only when some IsSelected flag actually changed, so moving inside
            // the same glyph does not repaint on every mouse event.
            if (lBModify)
                pnlGlyph.Invalidate();
        }

        /// <summary>
        /// Builds the palette. The list must start empty, because the layout loop below assumes the
        /// three connectors sit at indexes 0 to 2 and every node follows them.
        /// </summary>
        private void SetupGlyph()
        {
            int lH = 22, lTopSpace = 15, lLeftSpace = 25;
            int lGlyphW = 30, lGlyphH = 30;
            int lBlockH = 20, lInterval = 15;
            // Space reserved for the connector rows: (20 + 15) * 3 + 15 = 120 pixels.
            int lBlockInterval = (lBlockH + lInterval) * 3 + lInterval;
            Shape lShape;

            pnlGlyph.Width   = 200;
            // The panel is (22 - 2) * (30 + 15) + 120 + 200 = 1220 pixels high. The last node
            // glyph ends at y = 1065, which leaves room at the bottom.
            pnlGlyph.Height  = (lH - 2) * (lGlyphH + lInterval) + lBlockInterval + 200;
            lBitmapGlyph = new Bitmap(pnlGlyph.Width, pnlGlyph.Height);
            Graphics lGraphics = Graphics.FromImage(lBitmapGlyph);
            lGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            int lIdx           = -1;
            // ++lIdx runs 0, 1 and 2 for the three connectors. That gives rows at y = 15, 50 and
            // 85, each 60 by 20 and starting at x = 5.
            Point lPoint = new Point(lLeftSpace - 20, lTopSpace + (lBlockH + lInterval) * (++lIdx));
            Size  lSize  = new Size(lGlyphW + lGlyphW, lBlockH);
            Pen lPen              = new Pen(Color.BlueViolet, 1);
            Brush lBrush       = new SolidBrush(Color.White);
            lPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            lShape = ShapeFactory.GlyphConnector(lPoint, lSize, lPen, lBrush, ShapeGenre.Line);
            lShape.Name = "Glyph " + lShape.Order;
            lGlyphList.Add(lShape);
            // Connectors are drawn here in their final place, whereas the nodes below are drawn
            // only after the loop has moved and resized them.
            lShape.Draw(lGraphics);

            lPoint = new Point(lLeftSpace - 20, lTopSpace + (lBlockH + lInterval) * (++lIdx));
            lSize  = new Size(lGlyphW + lGlyphW, lBlockH);
            lPen   = new Pen(Color.BlueViolet, 1);
            lBrush = new SolidBrush(Color.White);
            lPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            lShape = ShapeFactory.GlyphConnector(lPoint, lSize, lPen, lBrush, ShapeGenre.ConnectorRound);
            lShape.Name = "Glyph " + lShape.Order;
            lGlyphList.Add(lShape);
            lShape.Draw(lGraphics);

            lPoint = new Point(lLeftSpace - 20, lTopSpace + (lBlockH + lInterval) * (++lIdx));
            lSize  = new Size(lGlyphW + lGlyphW, lBlockH);
            lPen   = new Pen(Color.Red, 1);
            lBrush = new SolidBrush(Color.Lavender);
            lPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            lShape = ShapeFactory.GlyphConnector(lPoint, lSize,lPen,lBrush, ShapeGenre.ConnectorRec);
            lShape.Name = "Glyph " + lShape.Order;
            lGlyphList.Add(lShape);
            lShape.Draw(lGraphics);

            // Every node is created at the last connector's point and size only as a placeholder,
            // and the loop from index 3 overwrites its Location and Size. The gradient settings
            // given to each node here are repeated in that node's Draw method, so a placed shape
            // looks like its glyph.
            lShape = ShapeFactory.Rectangle(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode  = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            ((Node)lShape).Focus         = 0.3F;
            ((Node)lShape).Scale         = 0.7F;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Ellipse(lPoint, lSize, "");
            lGlyphList.Add(lShape);
            lShape = ShapeFactory.Diamond(lPoint, lSize, "");
            lGlyphList.Add(lShape);
            lShape = ShapeFactory.Trapezoid(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            ((Node)lShape).Focus = 0.3F;
            ((Node)lShape).Scale = 0.7F;
            lGlyphList.Add(lShape);
            lShape = ShapeFactory.Hexagon(lPoint, lSize, "");
            lGlyphList.Add(lShape);
            lShape = ShapeFactory.Polygon(lPoint, lSize, "");
            lGlyphList.Add(lShape);

            // Six points, matching the DrawStar(6, ...) call made when this glyph is clicked.
            lShape = ShapeFactory.Star(lPoint, lSize, "");
            ((ShapeStar)lShape).NumberOfSide = 6;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Moon(lPoint, lSize, "");
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Triangle(lPoint, lSize, "");
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Omega(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Phospho(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Center;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Peanut(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Arrow(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.75F;
            ((Node)lShape).Scale = 0.9F;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Antibody(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Channel(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Complex(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Center;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Receptor(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.ReceptorY(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.YRound(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.YSquare(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            lGlyphList.Add(lShape);

            lShape = ShapeFactory.Membrane(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            lGlyphList.Add(lShape);

            // Lays the nodes out in one column at x = 25. Index i goes to y = 15 + 45 * (i - 3) +
            // 120, so index 3 sits at 135, index 4 at 180, and the last of the 24 glyphs (index
            // 23) at 1035. Each is 30 by 30 and named "Glyph " plus its Order.
            for (int i = 3; i < lGlyphList.Count; i++)
            {
                lShape = lGlyphList[i];
                lShape.Location = new Point(lLeftSpace, lTopSpace + (lGlyphH + lInterval) * (i - 3) + lBlockInterval);
                lShape.Size     = new Size(lGlyphW, lGlyphH);
                lShape.Name = "Glyph " + lShape.Order;
                lShape.Draw(lGraphics);
            }
            // Pushes the finished bitmap to the panel at once. Invalidate then triggers
            // pnlGlyph_Paint, which repeats the copy with the selected glyph drawn on top.
            lGraphics = Graphics.FromHwnd(pnlGlyph.Handle);
            lGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            lGraphics.DrawImage(lBitmapGlyph, 0, 0);
            lGraphics.Dispose();
            pnlGlyph.Invalidate();
        }
        /// <summary>
        /// Every glyph under the point is handled, since the loop does not stop at the first hit.
        /// The file is marked modified before the switch, so even genres whose cases are empty set
        /// that mark.
        /// </summary>
        private void pnlGlyph_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point pMouse = new Point(e.X, e.Y);
                foreach (Shape one in lGlyphList)
                {
                    if (one.IsCollision(pMouse))
                    {
                        fileModified();
                        switch (one.ShapeType)
                        {
                            // The three connector genres only enter connect mode and record which
                            // connector DrawNewBLine should build. Node genres add their shape
                            // right away.
                            case ShapeGenre.Line: InitConnection(); lShapeGenre = ShapeGenre.Line; break;
                            case ShapeGenre.ConnectorRec: InitConnection(); lShapeGenre = ShapeGenre.ConnectorRec; break;
                            case ShapeGenre.ConnectorRound: InitConnection(); lShapeGenre = ShapeGenre.ConnectorRound; break;
                            case ShapeGenre.Rectangle: DrawNewRectangle(); break;
                            case ShapeGenre.Ellipse: DrawEllipse(); break;
                            case ShapeGenre.Diamond: DrawDiamond(); break;
                            case ShapeGenre.Trapezoid: DrawTrapezoid(); break;
                            case ShapeGenre.Hexagon: DrawHexagon(); break;
                            case ShapeGenre.Star: DrawStar(6, 0.4F); break;
                            case ShapeGenre.Pentagon: DrawPolygon(5); break;
                            case ShapeGenre.Moon: DrawMoon(); break;
                            case ShapeGenre.Omega: DrawOmega(); break;
                            case ShapeGenre.Triangle: DrawTriangle(); break;
                            case ShapeGenre.Phosphorus: DrawPhosphorus(); break;
                            case ShapeGenre.Peanut: DrawPeanut(); break;
                            case ShapeGenre.Y: DrawY(); break;
                            case ShapeGenre.YRound: DrawYRound(); break;
                            case ShapeGenre.YSquare: DrawYSquare(); break;
                            case ShapeGenre.Arrow: DrawArrow(); break;
                            case ShapeGenre.Channel: DrawChannel(); break;
                            case ShapeGenre.Receptor: DrawReceptor(); break;
                            case ShapeGenre.Antibody: DrawAntibody(); break;
                            case ShapeGenre.Complex: DrawComplex(); break;
                            case ShapeGenre.Membrane: DrawMembrane(); break;
                            case ShapeGenre.SquareV: break;
                            case ShapeGenre.SquareU: break;
                            case ShapeGenre.SquareSquare: break;
                            case ShapeGenre.Pillow: break;
                            case ShapeGenre.Kidney: break;
                            case ShapeGenre.Club: break;
                            case ShapeGenre.Neuron: break;
                            case ShapeGenre.Astrocyte: break;
                            case ShapeGenre.Nucleus: break;
                            case ShapeGenre.DNA: break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each node Draw method follows one pattern: a shape at (0, 0) with a fixed starting size
        /// and the same gradient settings as its palette glyph, then newShapeCommon to name,
        /// register and paint it. The membrane starts at 100 by 30.
        /// </summary>
        private void DrawMembrane()
        {
            Point  lPoint = new Point(0, 0);
            Size lSize    = new Size(100, 30);
            Shape lShape = ShapeFactory.Membrane(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            newShapeCommon(lShape, "Membrane");
        }
        /// <summary>
        /// This is the common tail for every new node. It names the shape from the prefix and its
        /// Order (e.g. "Rect" + 7 gives "Rect7"). It appends the shape to lListShapes and its
        /// starting location to lOriShapeLocation, records an Add for undo, marks the file
        /// modified, and draws only this shape onto lBitmapdrawingArea instead of redrawing the
        /// whole area.
        /// </summary>
        private void newShapeCommon(Shape lShape,String pName)
        {
            lShape.Name = pName + lShape.Order;
            lListShapes.Add(lShape);
            lOriShapeLocation.Add(lShape.Location);
            lUnDo.Push(lShape, Command.Add);
            fileModified();
            Graphics lGraphics = Graphics.FromImage(lBitmapdrawingArea);
            lGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            lShape.Draw(lGraphics);
            lGraphics.Dispose();
            // Reassigning Image and invalidating makes pbxMain show the changed bitmap.
            pbxMain.Image = lBitmapdrawingArea;
            pbxMain.Invalidate();
        }
        /// <summary>
        /// Starts at 30 by 30 with the horizontal gradient that the YSquare glyph uses.
        /// </summary>
        private void DrawYSquare()
        {
            Point  lPoint = new Point(0, 0);
            Size lSize = new Size(30, 30);
            Shape lShape = ShapeFactory.YSquare(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            newShapeCommon(lShape,"YSquare");
        }
        private void DrawYRound()
        {
            Point  lPoint = new Point(0, 0);
            Size lSize    = new Size(30, 30);
            Shape lShape = ShapeFactory.YRound(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            newShapeCommon(lShape,"YRound");
        }
        /// <summary>
        /// Uses the centered gradient, so mode, focus and scale are left as the factory set them.
        /// </summary>
        private void DrawComplex()
        {
            Point  lPoint = new Point(0, 0);
            Size lSize    = new Size(30, 30);
            Shape lShape = ShapeFactory.Complex(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Center;
            newShapeCommon(lShape,"Complex");
        }
        private void DrawAntibody()
        {
            Point  lPoint = new Point(0, 0);
            Size lSize    = new Size(30, 30);
            Shape lShape = ShapeFactory.Antibody(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            newShapeCommon(lShape,"Antibody");
        }
        /// <summary>
        /// The receptor is the only node Draw method whose starting size is taller than it is wide,
        /// at 20 by 40.
        /// </summary>
        private void DrawReceptor()
        {
            Point  lPoint = new Point(0, 0);
            Size lSize    = new Size(20, 40);
            Shape lShape = ShapeFactory.Receptor(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode  = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus         = 0.5F;
            ((Node)lShape).Scale         = 0.7F;
            newShapeCommon(lShape,"Receptor");
        }
        private void DrawChannel()
        {
            Point  lPoint = new Point(0, 0);
            Size lSize = new Size(30, 30);
            Shape lShape = ShapeFactory.Channel(lPoint, lSize, "");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode  = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus         = 0.5F;
            ((Node)lShape).Scale         = 0.7F;
            newShapeCommon(lShape,"Channel");
        }
        /// <summary>
        /// The factory receives "A", while newShapeCommon names the shape "Arrow" plus its Order.
        /// In each of these methods the factory string and the name prefix are separate values.
        /// </summary>
        private void DrawArrow()
        {
            Point  lPoint = new Point(0, 0);
            Size lSize    = new Size(30, 30);
            Shape lShape = ShapeFactory.Arrow(lPoint, lSize, "A");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode  = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.75F;
            ((Node)lShape).Scale = 0.9F;
            newShapeCommon(lShape,"Arrow");
        }
        private void DrawPeanut()
        {
            Point  lPoint = new Point(0, 0);
            Size lSize    = new Size(30, 30);
            Shape lShape = ShapeFactory.Peanut(lPoint, lSize, "Nut");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode  = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            ((Node)lShape).Focus         = 0.5F;
            ((Node)lShape).Scale         = 0.7F;
            newShapeCommon(lShape, "Peanut");
        }
        /// <summary>
        /// Reached from the ShapeGenre.Y case, but built with ShapeFactory.ReceptorY, the same
        /// factory as the ReceptorY palette glyph.
        /// </summary>
        private void DrawY()
        {
            Point lPoint = new Point(0, 0);
            Size lSize = new Size(30, 30);
            Shape lShape = ShapeFactory.ReceptorY(lPoint, lSize, "Y");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            ((Node)lShape).Focus = 0.5F;
            ((Node)lShape).Scale = 0.7F;
            newShapeCommon(lShape, "Y");
        }
        /// <summary>
        /// Reached from the Rectangle glyph. The vertical gradient with focus 0.3 matches that
        /// glyph's settings.
        /// </summary>
        private void DrawNewRectangle()
        {
            Point  lPoint = new Point(0, 0);
            Size   lSize  = new Size(30, 30);
            Shape  lShape = ShapeFactory.Rectangle(lPoint, lSize, "Rect");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            ((Node)lShape).Focus = 0.3F;
            ((Node)lShape).Scale = 0.7F;
            newShapeCommon(lShape, "Rect");
        }
        /// <summary>
        /// The name prefix is "Ball", so an Order of 3 gives "Ball3", even though the factory
        /// receives "Ellipse". nodeToolStripMenuItem_Click also ends up here.
        /// </summary>
        private void DrawEllipse()
        {
            Point  lPoint = new Point(0, 0);
            Size   lSize  = new Size(60, 30);
            Shape lShape = ShapeFactory.Ellipse(lPoint, lSize, "Ellipse");
            newShapeCommon(lShape, "Ball");
        }
        private void DrawDiamond()
        {
            Point lPoint = new Point(0, 0);
            Size  lSize  = new Size(60, 30);
            Shape lShape = ShapeFactory.Diamond(lPoint, lSize, "Diamond");
            newShapeCommon(lShape, "Diamond");
        }
        private void DrawTrapezoid()
        {
            Point lPoint = new Point(0, 0);
            Size lSize = new Size(60, 30);
            Shape lShape = ShapeFactory.Trapezoid(lPoint, lSize, "Trapezoid");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            ((Node)lShape).Focus = 0.3F;
            ((Node)lShape).Scale = 0.7F;
            newShapeCommon(lShape, "Trapezoid");
        }
        private void DrawHexagon()
        {
            Point lPoint = new Point(0, 0);
            Size lSize = new Size(60, 30);
            Shape lShape = ShapeFactory.Hexagon(lPoint, lSize, "Hexagon");
            newShapeCommon(lShape, "Hexagon");
        }
        private void DrawPolygon(int pSide)
        {
            Point lPoint = new Point(0, 0);
            Size lSize = new Size(60, 60);
            Shape lShape = ShapeFactory.Polygon(lPoint, lSize, "Polygon");
            newShapeCommon(lShape, "Polygon");
        }
        /// <summary>
        /// pSide is applied to NumberOfSide after creation, and the palette click passes 6.
        /// </summary>
        private void DrawStar(int pSide, float pRatio)
        {
            Point lPoint = new Point(0, 0);
            Size lSize = new Size(60, 60);
            Shape lShape = ShapeFactory.Star(lPoint, lSize, "Star");
            ((ShapeStar)lShape).NumberOfSide = pSide;
            newShapeCommon(lShape, "Star");
        }
        /// <summary>
        /// The name prefix here is "eclipse", for example "eclipse4", while the factory receives
        /// "Moon".
        /// </summary>
        private void DrawMoon()
        {
            Point lPoint = new Point(0, 0);
            Size lSize = new Size(60, 30);
            Shape lShape = ShapeFactory.Moon(lPoint, lSize, "Moon");
            newShapeCommon(lShape, "eclipse");
        }
        private void DrawTriangle()
        {
            Point lPoint = new Point(0, 0);
            Size lSize = new Size(60, 30);
            Shape lShape = ShapeFactory.Triangle(lPoint, lSize, "Triangle");
            newShapeCommon(lShape, "Triangle");
        }
        private void DrawOmega()
        {
            Point  lPoint = new Point(0, 0);
            Size   lSize  = new Size(60, 30);
            Shape lShape = ShapeFactory.Omega(lPoint, lSize, "Omega");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Linear;
            ((Node)lShape).GradientMode  = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            ((Node)lShape).Focus         = 0.5F;
            ((Node)lShape).Scale         = 0.7F;
            newShapeCommon(lShape,"Omega");
        }
        /// <summary>
        /// Like DrawComplex, this uses the centered gradient and sets no mode, focus or scale.
        /// </summary>
        private void DrawPhosphorus()
        {
            Point lPoint = new Point(0, 0);
            Size lSize = new Size(30, 30);
            Shape lShape = ShapeFactory.Phospho(lPoint, lSize, "P");
            ((Node)lShape).GradientStyle = GradientCenterStyle.Center;
            newShapeCommon(lShape,"Phospho");
        }
        #endregion draw

        #region connection

        /// <summary>
        /// Enters connect mode: lAction becomes Connect, counter restarts at zero, and pBLine gets
        /// a fresh two-slot array holding -1 in both slots, so nothing from an earlier attempt
        /// carries over. Callers set lShapeGenre right afterwards, and that value decides which
        /// connector DrawNewBLine builds.
        /// </summary>
        private void InitConnection()
        {
            lAction = Action.Connect;
            counter = 0;
            pBLine = new int[2];
            pBLine[0] = pBLine[1] = -1;
        }
        /// <summary>
        /// Builds a connector of the genre in lShapeGenre between pStart and pEnd. It uses a dotted
        /// DarkOrchid pen that ends in an arrow anchor.
        /// </summary>
        public void DrawNewBLine(Shape pStart, Shape pEnd)
        {
            Pen lPen = new Pen(Color.DarkOrchid, 1);
            lPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            lPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            Shape lConnector = ShapeFactory.Connector(lPen, pStart, pEnd, lShapeGenre);
            // Rectangle and round connectors get a ShapeGrab: a "+" rectangle or ellipse with the
            // connector's own location and size. Other genres get none.
            if (lConnector.ShapeType == ShapeGenre.ConnectorRec)
            {
                ((Connector)lConnector).ShapeGrab = ShapeFactory.Rectangle(lConnector.Location, lConnector.Size, "+");
            }
            else if (lConnector.ShapeType == ShapeGenre.ConnectorRound)
            {
                ((Connector)lConnector).ShapeGrab = ShapeFactory.Ellipse(lConnector.Location, lConnector.Size, "+");
            }
            // Unlike a node, the connector is not passed through newShapeCommon, so its name and
            // registration are done here.
            lConnector.Name = "Connection " + lConnector.Order;
            // The connector goes to the front of lListShapes, while its location is appended to
            // lOriShapeLocation. An index in one list therefore need not match the same index in
            // the other.
            lListShapes.Insert(0, lConnector);
            lOriShapeLocation.Add(lConnector.Location);
            lUnDo.Push(lConnector, Command.Add);
            Graphics lGraphics = Graphics.FromImage(lBitmapdrawingArea);
            lGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            lConnector.Draw(lGraphics);
            lGraphics.Dispose();
            pbxMain.Image = lBitmapdrawingArea;
            pbxMain.Invalidate();
        }
        #endregion connection
        /// <summary>
        /// This menu entry into connect mode always chooses the rectangle connector.
        /// </summary>
        private void connectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitConnection();
            lShapeGenre = ShapeGenre.ConnectorRec;
        }
        private void nodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DrawEllipse();
        }        
        private void tsbInsText_Click(object sender, EventArgs e)
        {
            DrawTextBox();
        }
        /// <summary>
        /// Text boxes start larger, at 150 by 50, with their starting text passed to the factory,
        /// and are named "Text" plus their Order.
        /// </summary>
        private void DrawTextBox()
        {
            Point  lPoint = new Point(0, 0);
            Size lSize    = new Size(150, 50);
            Shape lShape = ShapeFactory.TextBox(lPoint, lSize, "This is a diagram about");
            newShapeCommon(lShape, "Text");
       }
        /// <summary>
        /// Unlike dropping, the last filter of the dialog accepts any file, and OpenImage rejects
        /// anything that is not a picture. The new image is placed at (0, 0).
        /// </summary>
        private void loadImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oFD.Filter = "bmp files (*.bmp)|*.bmp|jpg files (*.jpg)|*.jpg|png files (*.png)|*.png|All files (*.*)|*.*";
            if(oFD.ShowDialog() != DialogResult.Cancel)
            {
                Point lPoint = new Point(0, 0);
                Image lImage = OpenImage(oFD.FileName);
                if (lImage == null)
                    return;
                Shape lShape = ShapeFactory.ShapeImage(lPoint, lImage);
                // The naming, the list add, the undo push and the incremental draw are done here
                // directly rather than through newShapeCommon.
                lShape.Name = "Image " + lShape.Order;
                lListShapes.Add(lShape);

                lUnDo.Push(lShape, Command.Add);
                Graphics lGraphics = Graphics.FromImage(lBitmapdrawingArea);
                lGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                lShape.Draw(lGraphics);
                lGraphics.Dispose();
                pbxMain.Image = lBitmapdrawingArea;
                pbxMain.Invalidate();
                fileModified();
            }

        }
        private void saveAsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaveAsFile();

        }
        /// <summary>
        /// A title containing "*" saves to the current path. A title equal to SoftWareName alone
        /// goes through Save As. Any other title, such as a saved file with no mark, makes the
        /// click do nothing.
        /// </summary>
        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Text.Contains("*"))
            {
                SaveFile();
            }
            else if (this.Text == SoftWareName)
            {
                SaveAsFile();
            }
        }
        /// <summary>
        /// Errors raised while the dialog is shown are reported here; SaveFile reports its own
        /// errors.
        /// </summary>
        private void SaveAsFile()
        {
            try
            {
                // The dialog offers .dig files first, with an all-files fallback.
                sFD.Filter = "Binary files (*.dig)|*.dig|All files (*.*)|*.*";
                if (sFD.ShowDialog() != DialogResult.Cancel)
                {
                    fileName = sFD.FileName;
                    // The title takes the new path before SaveFile runs. SaveFile sets it again
                    // once writing succeeds, or marks it unsaved when writing fails.
                    this.Text = SoftWareName + " - " + fileName;
                    SaveFile();
                }
            }
            catch (Exception e)
            { MessageBox.Show("Error occured when saving file: " + e.Message, "Error occured!"); }

        }
        private void SaveFile()
        {
            try
            {
                // "No Title" marks a document that has no path yet. SaveAsFile sets fileName to
                // the chosen path before calling back here, so the round trip writes once, and
                // cancelling the dialog writes nothing.
                if (fileName == "No Title")
                {
                    SaveAsFile();
                }
                else
                {
                    // FileMode.Create creates the file or truncates an existing one, so the old
                    // content is replaced.
                    System.IO.Stream stream = System.IO.File.Open(fileName, System.IO.FileMode.Create);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter
                     = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The formatter consults the selector from TreeNodeSurrogate for the types
                    // that selector covers.
                    bformatter.SurrogateSelector = TreeNodeSurrogate.Selector();
                    ArrayList lList = new ArrayList();
                    // Only the top-level nodes of trvGroup are copied into the list.
                    foreach (TreeNode lNode in trvGroup.Nodes)
                    {
                        lList.Add(lNode);
                    }

                    // The payload is a single ArrayList: item 0 is lListShapes and item 1 is the
                    // list of tree nodes. Any reader of the file has to expect this order.
                    ArrayList  lContent = new ArrayList();
                    lContent.Add(lListShapes);
                    lContent.Add(lList);
                    bformatter.Serialize(stream, lContent);
                    stream.Close();
                    // The title is set to the name and path alone only after Serialize and Close
                    // have succeeded, which clears any earlier mark.
                    this.Text = SoftWareName + " - " +fileName;

                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error occured when saving file: " + e.Message, "Error occured!");
                fileModified();
            }
        }

       
    }
}
