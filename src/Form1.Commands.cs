/*
 * Handles the diagram editor's toolbar and menu commands for opening files, exporting, editing,
 * printing, z-order, locking, connector straightening, undo/redo and help. Nearly every command
 * works on the shared shape list lListShapes, the selection index selected and the undo stack
 * lUnDo, and then calls ReDraw to repaint from that list. Edits that change the diagram call
 * fileModified, which marks the window title with a trailing asterisk. New and closing the form
 * read that marker to decide whether to offer a save. Opening a file resets the title, which
 * clears the marker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;

namespace Diagramer
{
    public partial class Form1 : Form
    {
        #region IO operation
        //Open file item clicked
        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            // Any failure while reading or casting the file is caught below and shown as a
            // message, and the current diagram is left as it was up to the point of failure.
            try
            {
                oFD.Filter = "Binary files (*.dig)|*.dig|All files (*.*)|*.*";

                if (oFD.ShowDialog() != DialogResult.Cancel)
                {

                    Stream stream = File.Open(oFD.FileName, FileMode.Open);

                    BinaryFormatter bFormatter = new BinaryFormatter();
                    // The surrogate selector and binder are set before Deserialize, so TreeNode
                    // objects and the diagram's types can be rebuilt from the stream.
                    bFormatter.SurrogateSelector = TreeNodeSurrogate.Selector();
                    bFormatter.Binder = new DiagramBinder();

                    ArrayList lArray;
                    using (stream)
                        lArray = (ArrayList)bFormatter.Deserialize(stream);

                    fileName = oFD.FileName;

                    // The file holds an ArrayList whose element 0 is the shape list and element 1
                    // is the group tree's nodes, and both casts depend on that layout.
                    lListShapes = (List<Shape>)lArray[0];

                    ArrayList trvNodeArray = (ArrayList)lArray[1];
                    // The group tree is cleared first, so the loaded nodes replace the old ones
                    // rather than being appended to them.
                    trvGroup.Nodes.Clear();
                    foreach (TreeNode tn in trvNodeArray)
                        trvGroup.Nodes.Add(tn);

                    stream.Close();

                    ReDraw();

                    // Setting the title without an asterisk clears the modified marker for the
                    // newly opened file.
                    this.Text = SoftWareName + " - " + Path.GetFileName(oFD.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured when opening file: " + ex.Message, "Error occured!");
            }
        }

        //Saving the current diagram to image

        private void tsbSaveImage_Click(object sender, EventArgs e)
        {
            sFD.Filter = "Png files (*.png)|*.png|All files (*.*)|*.*";
            if (sFD.ShowDialog() != DialogResult.Cancel)
            {
                // Saves whatever bitmap the picture box currently shows, as PNG, whatever
                // extension the user typed.
                pbxMain.Image.Save(sFD.FileName, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>
        /// Adds at most one asterisk to the title, so repeated edits leave a single marker such as
        /// "Name - a.dig*".
        /// </summary>
        private void fileModified()
        {
            if (!this.Text.Contains("*"))
            {
                this.Text += "*";
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a title carrying the modified marker triggers the prompt, and answering No
            // closes without saving.
            if (this.Text.Contains("*"))
            {
                DialogResult dR = MessageBox.Show("Save file to \"" + fileName + "\"?", "", MessageBoxButtons.YesNo);
                if (dR == DialogResult.Yes)
                {
                    SaveFile();
                }
            }
        }
        #endregion
        
        #region EditToolBar
        //Delete item in C.M.S
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete selected items permanently?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Walks the list from the end, so removing an item does not shift the indices
                // still to be visited.
                for (int i = lListShapes.Count - 1; i >= 0; --i)
                {
                    Shape pShape = lListShapes[i];
                    if (pShape.IsSelected == true)
                    {
                        lListShapes.Remove(pShape);
                        // Each removed shape gets its own Remove entry on the undo stack, so undo
                        // can restore every shape.
                        lUnDo.Push(pShape, Command.Remove);
                        fileModified();
                    }
                }
                // The selection index is reset because removals shift positions in the list.
                selected = -1;
                // Connectors whose end shapes were just deleted are removed here too, so no
                // connector is left pointing at a missing shape.
                CleanupShapes();
                LoadPropertyTable();
                ReDraw();
            }
        }

        private void cutToolStripButton_Click(object sender, EventArgs e)
        {
            // The copy list is rebuilt from scratch and filled from the last shape to the first,
            // so it holds the cut shapes in reverse drawing order.
            lCopyList.Clear();
            for (int i = lListShapes.Count - 1; i >= 0; --i)
            {
                Shape pShape = lListShapes[i];
                if (pShape.IsSelected == true)
                {
                    lCopyList.Add(pShape);
                    lListShapes.Remove(pShape);
                    lUnDo.Push(pShape, Command.Remove);
                    fileModified();
                }
            }
            selected = -1;
            CleanupShapes();
            LoadPropertyTable();
            ReDraw();

            Clipboard.Clear();
            // The list is stored on the clipboard under the custom format name "ArrayList", which
            // paste reads back.
            Clipboard.SetData("ArrayList", lCopyList);
        }

        private void copyToolStripButton_Click_1(object sender, EventArgs e)
        {
            // Collects the selected shapes from last to first without changing the diagram or the
            // undo stack.
            lCopyList.Clear();
            for (int i = lListShapes.Count - 1; i >= 0; --i)
            {
                Shape pShape = lListShapes[i];
                if (pShape.IsSelected == true)
                {
                    lCopyList.Add(pShape);
                }
            }
            Clipboard.Clear();
            Clipboard.SetData("ArrayList", lCopyList);
        }

        private void pasteToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // If the clipboard holds nothing under that format, the cast or the Count access
                // fails and the catch below reports it.
                List<Shape> lPasted = (List<Shape>)Clipboard.GetData("ArrayList");

                // Appending in list order reverses the original relative order, since copy
                // collected the shapes from last to first. For example, shapes A then B come back
                // as B then A, with A on top.
                for (int i = 0; i < lPasted.Count; ++i)
                {
                    lListShapes.Add(lPasted[i]);
                    lUnDo.Push(lPasted[i], Command.Add);
                }
                LoadPropertyTable();
                ReDraw();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error pasting: " + ex.ToString());
            }
        }

        /// <summary>
        /// Removes every connector whose ShapeStart or ShapeEnd is no longer in the list, and
        /// records each removal on the undo stack.
        /// </summary>
        private void CleanupShapes()
        {
            // A reverse loop keeps removals from skipping the next connector.
            for (int i = lListShapes.Count - 1; i >= 0; --i)
            {
                Shape pShape = lListShapes[i];
                if (pShape.IsConnector == true)
                {
                    Connector pConnector = (Connector)pShape;
                    if (!(lListShapes.Contains(pConnector.ShapeStart) && lListShapes.Contains(pConnector.ShapeEnd))) //Remove the connector if the ShapeStart or ShapeEnd cannot find in the current drawing area
                    {
                        lListShapes.Remove(pShape);
                        lUnDo.Push(pShape, Command.Remove);
                    }
                }
            }
        }
        #endregion

        #region Print
        //Print preview
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mono's preview uses its own controller only when the document's is not the one its
            // print dialog leaves, and leaves its own behind; a plain one is put in place before
            // and after, so the preview makes its pages and a later print goes to the printer.
            printDocument1.PrintController = new System.Drawing.Printing.StandardPrintController();
            printPreviewDialog1.ShowDialog();
            printDocument1.PrintController = new System.Drawing.Printing.StandardPrintController();
        }

        //Print
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The page settings chosen in page setup are applied before the print dialog opens.
            printDocument1.DefaultPageSettings = pgSettings;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

        //Page setup
        private void printSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Page setup edits the shared pgSettings object, which the print command then uses.
            pageSetupDialog1.PageSettings = pgSettings;
            pageSetupDialog1.AllowOrientation = true;
            pageSetupDialog1.AllowMargins = true;
            pageSetupDialog1.ShowDialog();
            pgSettings = pageSetupDialog1.PageSettings;
        }


        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Draws the drawing-area bitmap at the top-left corner and never sets HasMorePages, so
            // the output is a single page.
            g.DrawImage(lBitmapdrawingArea, 0, 0);
        }
        #endregion

        
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Text.Contains("*"))
            {
                DialogResult dR = MessageBox.Show("Save file?", "", MessageBoxButtons.YesNoCancel);
                // Cancel aborts the new diagram entirely. Yes saves first, and No discards the
                // changes.
                if (dR == DialogResult.Cancel)
                {
                    return;
                }
                else if (dR == DialogResult.Yes)
                {
                    SaveFile();
                }
            }

            this.refresh();

            //Clean other record
            lListShapes.Clear();
            selected = -1;
            ShapeFactory.ClearCounter();
            trvGroup.Nodes.Clear();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Marks every shape, connectors included, as selected.
            foreach (Shape pShape in lListShapes)
            {
                pShape.IsSelected = true;
            }
            ReDraw();
        }

        #region Solid size adjustment
        /// <summary>
        /// The four size commands set every non-connector shape to a square of 15, 10, 5 or 1
        /// pixels, and connectors keep their size.
        /// </summary>
        private void largeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Shape pShape in lListShapes)
            {
                if (!pShape.IsConnector)
                {
                    pShape.Size = new System.Drawing.Size(15, 15);
                }
            }
            ReDraw();
            fileModified();
        }

        private void smallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Shape pShape in lListShapes)
            {
                if (!pShape.IsConnector)
                {
                    pShape.Size = new System.Drawing.Size(5, 5);
                }
            }
            ReDraw();
            fileModified();
        }

        private void noneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Shape pShape in lListShapes)
            {
                if (!pShape.IsConnector)
                {
                    pShape.Size = new System.Drawing.Size(1, 1);
                }
            }
            ReDraw();
            fileModified();
        }

        private void mediumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Shape pShape in lListShapes)
            {
                if (!pShape.IsConnector)
                {
                    pShape.Size = new System.Drawing.Size(10, 10);
                }
            }
            ReDraw();
            fileModified();
        }
        #endregion

        #region Shape order 
        /// <summary>
        /// Moves the shape one step toward the start of the list, which is the back of the drawing
        /// order. At index 0 nothing moves, but the diagram is still redrawn and marked modified.
        /// </summary>
        private void SendBackward(Shape pShape)
        {
            int nPos = lListShapes.IndexOf(pShape);
            if (nPos > 0)
            {
                lListShapes.Insert(nPos - 1, pShape);
                lListShapes.RemoveAt(nPos + 1);//The item inserted 1 bit backward, so you have to remove nPos+1 instead of nPos
            }
            ReDraw();
            fileModified();
        }

        private void BringForward(Shape pShape)
        {
            int nPos = lListShapes.IndexOf(pShape);
            // The last item is already frontmost, so it is left in place.
            if (nPos < lListShapes.Count - 1)
            {
                // The shape is inserted two places ahead because the old copy still sits at nPos.
                // For example, with nPos 2 in a 5-item list, inserting at 4 and then removing
                // index 2 leaves the shape at index 3.
                lListShapes.Insert(nPos + 2, pShape);
                lListShapes.RemoveAt(nPos);
            }
            ReDraw();
            fileModified();
        }

        /// <summary>
        /// Putting the shape at index 0 draws it first, beneath everything else.
        /// </summary>
        private void SendToBack(Shape pShape)
        {
            int nPos = lListShapes.IndexOf(pShape);
            lListShapes.RemoveAt(nPos);
            lListShapes.Insert(0, pShape);
            ReDraw();
            fileModified();
        }

        /// <summary>
        /// Appending the shape to the end draws it last, on top of the others.
        /// </summary>
        private void BringToFront(Shape pShape)
        {
            int nPos = lListShapes.IndexOf(pShape);
            lListShapes.RemoveAt(nPos);
            lListShapes.Add(pShape);
            ReDraw();
            fileModified();
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the first selected shape in list order is reordered, and the loop exits right
            // after, so the list is not enumerated again after it has changed.
            foreach (Shape pShape in lListShapes)
            {
                if (pShape.IsSelected)
                {
                    switch (e.ClickedItem.Name)
                    {
                        case "cmsSendToBack":
                            this.SendToBack(pShape);
                            break;
                        case "cmsBringtoFront":
                            this.BringToFront(pShape);
                            break;
                        case "cmsSendBackward":
                            this.SendBackward(pShape);
                            break;
                        case "cmsBringForward":
                            this.BringForward(pShape);
                            break;
                    }
                    break;
                }
            }
        }
        #endregion


        #region Help and textbox



        private void connectorMovesAlongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only toggles the menu check mark here, and the move logic reads this state.
            connectorMovesAlongToolStripMenuItem.Checked = !connectorMovesAlongToolStripMenuItem.Checked;
        }

        //Help and about
        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Diagrammer v 0.1a " + "\n\rBy Alex Doe @ Example Lab" +
                "\n\rThis software is free to use and distribute for academic usage. " +
                "\n\rCommercial use should obtain written permission from the author.", "About", MessageBoxButtons.OK);
        }

        //Exit
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dR = MessageBox.Show("Close Diagramer?", "", MessageBoxButtons.OKCancel);
            if (dR == DialogResult.OK)
            {
                SaveFile();
                Close();
            }
        }

        //Contents
        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Help.htm is looked up relative to the current working directory.
            if (File.Exists("Help.htm"))
            {
                // Mono's shell execute opens no document on Linux, so there xdg-open opens it.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "Help.htm");
                else
                    Process.Start("Help.htm");
            }
            else
            {
                MessageBox.Show("No help file found!");
            }
        }

        private void tbxName_MouseClick(object sender, MouseEventArgs e)
        {
            tbxName.SelectAll();
        }

        private void tbxFunction_MouseClick(object sender, MouseEventArgs e)
        {
            tbxFunction.SelectAll();
        }

        private void tbxCaption_MouseClick(object sender, MouseEventArgs e)
        {
            tbxCaption.SelectAll();
        }
        #endregion

        
        private void copyImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the full drawing-area bitmap, not just the selected shapes.
            Clipboard.SetImage(lBitmapdrawingArea);
        }

        private void lockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Lock the selected objects on the drawing area
            foreach (Shape pShape in lListShapes)
            {
                if (pShape.IsSelected)
                {
                    pShape.IsLocked = true;
                }
            }
            ReDraw();
        }

        private void unlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Unlock the selected objects on the drawing area
            foreach (Shape pShape in lListShapes)
            {
                if (pShape.IsSelected)
                {
                    pShape.IsLocked = false;
                }
            }
            ReDraw();
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            // Requires selected to be a valid index into lListShapes. The button caption then
            // shows L for locked or U for unlocked.
            lListShapes[selected].IsLocked = !lListShapes[selected].IsLocked;
            if (lListShapes[selected].IsLocked)
            {   //this button is located in Diagram Property table
                btnLock.Text = "L";
            }
            else
            {
                btnLock.Text = "U";
            }
            ReDraw();
        }

        private void straightenConnectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to straighten all connection lines?", "Warning", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                foreach (Shape pShape in lListShapes)
                {
                    // Skips non-connectors and straight Line connectors, so only curved connectors
                    // have their control shape moved.
                    if (!pShape.IsConnector || pShape.ShapeType == ShapeGenre.Line) //Only adjust curve, not line
                    {
                        continue;
                    }
                    else
                    {
                        Connector pConnector = (Connector)pShape;
                        Point pStart = pConnector.Center(pConnector.ShapeStart.RectRegion);
                        Point pEnd = pConnector.Center(pConnector.ShapeEnd.RectRegion);
                        // pLoc is the point Center gives for the connector's own rectangle, which
                        // is its handle, while pStart and pEnd come from the two end shapes.
                        Point pLoc = pConnector.Center(pConnector.RectRegion);

                        double nWid = pConnector.Size.Width;
                        double nHei = pConnector.Size.Height;

                        double dStart = pConnector.Distance(pLoc, pStart);
                        double dEnd = pConnector.Distance(pLoc, pEnd);

                        // Moves the handle onto the straight line between the ends, keeping its
                        // fractional position dStart/(dStart+dEnd). For example, with ends at x 0
                        // and 100 and distances 30 and 10, the ratio is 0.75, so X is 75 minus
                        // half the width, which centers the handle on that point.
                        int nX = (int)(pStart.X + (dStart) / (dStart + dEnd) * (pEnd.X - pStart.X) - nWid / 2);
                        int nY = (int)(pStart.Y + (dStart) / (dStart + dEnd) * (pEnd.Y - pStart.Y) - nHei / 2);

                        pConnector.Location = new Point(nX, nY);
                    }

                }
                ReDraw();
                fileModified();
            }
        }

        #region Undo/Redo

        private void UndoButton_Click(object sender, EventArgs e)
        {
            // Undo returns the list to use from now on, so the field is replaced instead of edited
            // in place. The selection is then cleared, because the old index may no longer match.
            lListShapes = lUnDo.Undo(lListShapes);
            ClearSelection();
            selected = -1;
            ReDraw();
            fileModified();
            updateItemsList();
        }

        private void RedoButton_Click(object sender, EventArgs e)
        {
            // Redo mirrors undo: it takes the returned list, drops the selection and refreshes the
            // items list.
            lListShapes = lUnDo.Redo(lListShapes);
            ClearSelection();
            selected = -1;
            ReDraw();
            fileModified();
            updateItemsList();
        }
        #endregion

        #region Color and Theme picker

        /// <summary>
        /// Unpacks a 32-bit value laid out as alpha, red, green, blue. For example, 0xFF336699
        /// gives A 255, R 51, G 102, B 153.
        /// </summary>
        private System.Drawing.Color ColorFromHexARGB(uint hex)
        {   //convert an uint32 to four 8-bit channel
            // The alpha needs no mask because shifting right by 24 leaves only the top byte, while
            // the other channels are masked to their low 8 bits.
            return Color.FromArgb(
                (int)(hex >> 24), 255 & (int)(hex >> 16),
                255 & (int)(hex >> 8), 255 & (int)hex);
        }

        private void pnlTheme_Paint(object sender, PaintEventArgs e)
        {
            // The panel is painted from the prebuilt theme bitmap with a Graphics object created
            // from its handle, which is disposed here because this method created it.
            Graphics g = Graphics.FromHwnd(pnlTheme.Handle);
            g.DrawImage(lBitmapTheme, 0, 0);
            g.Dispose();
        }

        #endregion



    }
}
