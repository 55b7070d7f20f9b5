/*
 * Drives the diagram editor's main window through a Driver and checks both its shape list and the
 * pixels it paints. Each test runs its steps inside Ui.Run, adds nodes with AddNodeAt, and then
 * acts through named toolbar, menu and context menu items, glyph clicks or raw mouse events.
 * Ui.Answer wraps any step that opens a dialog and feeds that dialog its answers. The file covers
 * hit testing, drawing connectors, selecting, moving, resizing, locking, drawing order, images,
 * undo and redo, delete and the clipboard. Most tests place their nodes at (100,100) and
 * (300,250), so their centres land at (130,115) and (330,265).
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Diagramer.Tests
{
    /// <summary>
    /// Drawing and editing on the canvas, from the toolbar, menus, palette, mouse
    /// and context menu.
    /// </summary>
    public class EditingTests
    {
        #region Helpers

        private static Connector Connect(Driver pDriver, int pGlyph, Shape pStart, Shape pEnd)
        {
            // Nodes from AddNodeAt are 60x30, as the resize cases show, so adding 30 and 15 to a
            // shape's location presses and releases on its centre. For example, a node at
            // (300,250) is hit at (330,265).
            return pDriver.Connect(pGlyph, new Point(pStart.Location.X + 30, pStart.Location.Y + 15), new Point(pEnd.Location.X + 30, pEnd.Location.Y + 15));
        }

        /// <summary>
        /// The data of a file drop as Mono's X11 drop gives it: the paths as string[] under
        /// FileDrop, the first path as one string under "FileName" and "FileNameW".
        /// </summary>
        private static DataObject FileDrop(params string[] pFiles)
        {
            // All three formats carry the same paths, so the canvas's drag handlers see a drop in
            // each form they may look for.
            DataObject lData = new DataObject();
            lData.SetData(DataFormats.FileDrop, pFiles);
            // Only the first path goes under the single-string names. A drop of several files
            // therefore still shows all of them only through FileDrop.
            lData.SetData("FileName", pFiles[0]);
            lData.SetData("FileNameW", pFiles[0]);
            return lData;
        }

        #endregion

        [Fact]
        public void ConnectingTwoShapesPreviewsThenDrawsANamedConnector()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                Shape lB = lDriver.AddNodeAt(300, 250);

                // Glyph 2 makes the connector whose genre is asserted below as ConnectorRec. The
                // first canvas click then presses on A's centre.
                lDriver.ClickGlyph(2);
                lDriver.ClickCanvas(130, 115);
                // A move with no button held updates the preview without ending the connection.
                lDriver.Mouse("OnMouseMove", 200, 180, MouseButtons.None);
                // The dotted preview runs from the press point to the pointer.
                Assert.NotEqual(Color.White.ToArgb(), lDriver.Pixel(165, 147).ToArgb());
                lDriver.ClickCanvas(330, 265);

                // The new connector sits at index 0 of Shapes, ahead of the two nodes added
                // earlier.
                Connector lConnector = (Connector)lDriver.Shapes[0];
                Assert.Same(lA, lConnector.ShapeStart);
                Assert.Same(lB, lConnector.ShapeEnd);
                Assert.Equal(ShapeGenre.ConnectorRec, lConnector.ShapeType);
                Assert.Equal("Connection " + lConnector.Order, lConnector.Name);
                // After the second click, the tool drops back to Select, so a further click
                // selects instead of starting another connector.
                Assert.Equal(Action.Select, lDriver.Get<Action>("lAction"));

                // A line between two shapes side by side is drawn up to its arrow.
                lDriver.AddNodeAt(500, 100);
                lDriver.Connect(0, new Point(130, 115), new Point(530, 115));
                // (330,115) is halfway between the two centres, and (480,115) lies just left of
                // the third node's edge at x=500, where the arrow ends.
                Assert.NotEqual(Color.White.ToArgb(), lDriver.Pixel(330, 115).ToArgb());
                Assert.NotEqual(Color.White.ToArgb(), lDriver.Pixel(480, 115).ToArgb());
            });
        }

        [Fact]
        public void EachConnectorGlyphAndTheToolbarMakeTheirGenreAndAClickOnEmptyCanvasMakesNone()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                Shape lB = lDriver.AddNodeAt(300, 250);

                lDriver.ClickGlyph(0);
                // A press on empty canvas with a connector glyph chosen gives no start shape, so
                // the following click on A must not finish a connector either.
                lDriver.ClickCanvas(500, 500);
                lDriver.ClickCanvas(130, 115);
                Assert.DoesNotContain(lDriver.Shapes, s => s.IsConnector);

                Assert.Equal(ShapeGenre.Line, Connect(lDriver, 0, lA, lB).ShapeType);
                Assert.Equal(ShapeGenre.ConnectorRound, Connect(lDriver, 1, lA, lB).ShapeType);
                // The toolbar's connection button gives the ConnectorRec genre, the same one glyph
                // 2 gave in the test above.
                lDriver.Click("tspInsConnection");
                lDriver.ClickCanvas(130, 115);
                lDriver.ClickCanvas(330, 265);
                Assert.Equal(ShapeGenre.ConnectorRec, lDriver.Shapes[0].ShapeType);
                // Two nodes plus the Line, ConnectorRound and ConnectorRec connectors make 5.
                Assert.Equal(5, lDriver.Shapes.Count);
            });
        }

        [Fact]
        public void ClickBoxAndSelectAllSelectAndTheStatusBarShowsTheSelection()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                Shape lB = lDriver.AddNodeAt(300, 250);
                Shape lC = lDriver.AddNodeAt(400, 50);

                lDriver.ClickCanvas(130, 115);
                // The move refreshes the status bar labels. statusX then shows the pointer's x of
                // 131.
                lDriver.Mouse("OnMouseMove", 131, 115, MouseButtons.None);
                Assert.True(lA.IsSelected);
                Assert.False(lB.IsSelected || lC.IsSelected);
                // With A, the shape at index 0, selected, the label reads 0. When nothing is
                // selected it reads -1, as checked further down.
                Assert.Equal("Selected: 0", lDriver.Get<ToolStripStatusLabel>("statusSelected").Text);
                Assert.Equal("X: 131", lDriver.Get<ToolStripStatusLabel>("statusX").Text);
                // The dashed selection frame runs along the top of the shape's region.
                Assert.True(Enumerable.Range(100, 12).Count(x => lDriver.Pixel(x, 100).ToArgb() != Color.White.ToArgb()) > 3);

                // The rubber band from (90,90) to (380,300) encloses A (100..160, 100..130) and B
                // (300..360, 250..280). It misses C, which starts at x=400.
                lDriver.Drag(90, 90, 380, 300);
                Assert.True(lA.IsSelected && lB.IsSelected);
                Assert.False(lC.IsSelected);

                lDriver.ClickCanvas(600, 500);
                lDriver.Mouse("OnMouseMove", 600, 500, MouseButtons.None);
                Assert.Equal("Selected: -1", lDriver.Get<ToolStripStatusLabel>("statusSelected").Text);
                Assert.DoesNotContain(lDriver.Shapes, s => s.IsSelected);

                lDriver.Click("selectAllToolStripMenuItem");
                Assert.All(lDriver.Shapes, s => Assert.True(s.IsSelected));
            });
        }

        [Fact]
        public void DraggingMovesTheSelectionInsideTheCanvasAndConnectorsFollowWhenChecked()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                Shape lB = lDriver.AddNodeAt(300, 250);
                // The band first selects A and B. The drag from A's centre then moves both by
                // (20,10).
                lDriver.Drag(90, 90, 380, 300);
                lDriver.Drag(130, 115, 150, 125);
                Assert.Equal(new Point(120, 110), lA.Location);
                Assert.Equal(new Point(320, 260), lB.Location);

                // Far past the bottom right corner, the shape stops at the canvas edge.
                lDriver.ClickCanvas(5, 5);
                // The clamp keeps the whole 60x30 node inside the canvas, so its location stops at
                // width-60 and height-30.
                lDriver.Drag(350, 275, 5000, 5000);
                Assert.Equal(new Point(lDriver.Canvas.Width - 60, lDriver.Canvas.Height - 30), lB.Location);
                lDriver.Drag(lB.Location.X + 30, lB.Location.Y + 15, -5000, -5000);
                Assert.Equal(new Point(0, 0), lB.Location);
                // Drags B's centre (30,15) back to (330,265), putting B at (300,250) again for the
                // connector below.
                lDriver.Drag(30, 15, 330, 265);

                Connector lConnector = Connect(lDriver, 1, lA, lB);
                Point lHandle = lConnector.Location;
                // Clicking empty canvas clears the selection, so only B moves in the next drag,
                // 100 px down.
                lDriver.ClickCanvas(5, 5);
                lDriver.Drag(350, 275, 350, 375);
                // With the follow option off, the connector's handle stays put while its end shape
                // moves.
                Assert.Equal(lHandle, lConnector.Location);

                lDriver.Click("connectorMovesAlongToolStripMenuItem");
                Assert.True(lDriver.Get<ToolStripMenuItem>("connectorMovesAlongToolStripMenuItem").Checked);
                // B is now at (300,350), so its centre is (330,365). The drag moves it a further
                // 100 down.
                lDriver.Drag(330, 365, 330, 465);
                Assert.NotEqual(lHandle, lConnector.Location);

                // The end and a shape after it are dragged 200 down: the handle, put on the line
                // from (130,115) to (330,115), turns and stretches onto the line to (330,315).
                Driver lOther = new Driver();
                Shape lStart = lOther.AddNodeAt(100, 100);
                Shape lEnd = lOther.AddNodeAt(300, 100);
                lOther.AddNodeAt(500, 100);
                Connector lCurve = Connect(lOther, 2, lStart, lEnd);
                Ui.Answer(() => lOther.Click("straightenConnectionsToolStripMenuItem"), "OK");
                lOther.Click("connectorMovesAlongToolStripMenuItem");
                // The band from (290,90) to (570,140) selects lEnd and the third node. lStart is
                // left out, so only the connector's end moves.
                lOther.Drag(290, 90, 570, 140);
                // lEnd's centre goes from (330,115) to (330,315). The new line runs from (130,115)
                // to (330,315), and its midpoint is (230,215), which the ±3 ranges accept.
                lOther.Drag(330, 115, 330, 315);
                Point lMiddle = lCurve.Center(new Rectangle(lCurve.Location, lCurve.Size));
                Assert.InRange(lMiddle.X, 227, 233);
                Assert.InRange(lMiddle.Y, 212, 218);
                // Later redraws leave it there, and so it stays where it is dragged by hand.
                lOther.ClickCanvas(5, 5);
                // Two empty clicks force redraws. The handle must not be moved back by them.
                lOther.ClickCanvas(5, 5);
                Assert.Equal(lMiddle, lCurve.Center(new Rectangle(lCurve.Location, lCurve.Size)));
                // Grabbing the handle itself and dragging it 80 down must leave it exactly there
                // after another redraw.
                lOther.Drag(lMiddle.X, lMiddle.Y, lMiddle.X, lMiddle.Y + 80);
                lOther.ClickCanvas(5, 5);
                Assert.Equal(new Point(lMiddle.X, lMiddle.Y + 80), lCurve.Center(new Rectangle(lCurve.Location, lCurve.Size)));
            });
        }

        [Fact]
        public void DraggingEachEdgeOrCornerResizesAndTheOppositeSidesStay()
        {
            // Shape (100,100) 60x30; each handle is dragged 10 px outwards.
            int[][] lCases =
            {
                new[] { 100, 115, -10, 0, 90, 100, 70, 30 }, new[] { 160, 115, 10, 0, 100, 100, 70, 30 },
                new[] { 130, 100, 0, -10, 100, 90, 60, 40 }, new[] { 130, 130, 0, 10, 100, 100, 60, 40 },
                new[] { 100, 100, -10, -10, 90, 90, 70, 40 }, new[] { 160, 100, 10, -10, 100, 90, 70, 40 },
                new[] { 100, 130, -10, 10, 90, 100, 70, 40 }, new[] { 160, 130, 10, 10, 100, 100, 70, 40 }
            };
            Ui.Run(() =>
            {
                // Each case holds the pressed point, the drag offset and the expected x, y, width
                // and height. For example, the first presses the left edge at (100,115) and drags
                // it 10 left, giving (90,100) and 70x30 while the right edge stays at 160.
                foreach (int[] c in lCases)
                {
                    Driver lDriver = new Driver();
                    Shape lA = lDriver.AddNodeAt(100, 100);
                    // The shape must be selected before its edges act as resize handles.
                    lDriver.ClickCanvas(130, 115);
                    lDriver.Drag(c[0], c[1], c[0] + c[2], c[1] + c[3]);
                    Assert.Equal(new Rectangle(c[4], c[5], c[6], c[7]), new Rectangle(lA.Location, lA.Size));
                    // Each case builds a fresh form, so the one just used is disposed before the
                    // next.
                    lDriver.Form.Dispose();
                }
                // Dragging past the opposite edge keeps the last valid size: the middle step at
                // x = 125 gave 60 - 35 = 25, the end at x = 50 would give a negative width.
                Driver lOther = new Driver();
                Shape lB = lOther.AddNodeAt(100, 100);
                lOther.ClickCanvas(130, 115);
                lOther.Drag(160, 115, 90, 115);
                Assert.Equal(new Rectangle(100, 100, 25, 30), new Rectangle(lB.Location, lB.Size));

                // A membrane pressed to 3 px high is still drawn.
                Driver lThin = new Driver();
                // Picks the glyph whose shape genre is Membrane by its index in the palette list.
                lThin.ClickGlyph(lThin.Get<List<Shape>>("lGlyphList").FindIndex(g => g.ShapeType == ShapeGenre.Membrane));
                lThin.ClickCanvas(50, 15);
                // Dragging the bottom edge up to y=3 leaves 100x3, as asserted. Thin shapes must
                // still resize and draw.
                lThin.Drag(50, 30, 50, 3);
                Assert.Equal(new Size(100, 3), lThin.Shapes.Single().Size);
            });
        }

        [Fact]
        public void HitTestingFindsEachEdgeCornerTheInsideAndMisses()
        {
            Shape lShape = ShapeFactory.Rectangle(new Point(100, 100), new Size(60, 40), "");
            // Drawing once, here on a throwaway 10x10 bitmap, sets up what IsCollision reads. The
            // small shape below is never drawn and gets its RectRegion set by hand instead.
            using (Bitmap lBitmap = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(lBitmap))
                lShape.Draw(g);
            object[][] lCases =
            {
                new object[] { 99, 99, CollisionType.TopLeftCorner }, new object[] { 110, 99, CollisionType.TopEdge },
                new object[] { 148, 99, CollisionType.TopEdge }, new object[] { 159, 99, CollisionType.TopRightCorner },
                new object[] { 159, 120, CollisionType.RightEdge }, new object[] { 159, 139, CollisionType.BottomRightCorner },
                new object[] { 130, 139, CollisionType.BottomEdge }, new object[] { 99, 139, CollisionType.BottomLeftCorner },
                new object[] { 99, 120, CollisionType.LeftEdge }, new object[] { 130, 120, CollisionType.Center },
                new object[] { 200, 120, CollisionType.Missed }
            };
            // For each point, IsCollision returns whether anything was hit, and CollisionPosition
            // tells which part. Corners take precedence over edges at points like (99,99) and
            // (159,139), and (200,120) is outside.
            foreach (object[] c in lCases)
            {
                bool lHit = lShape.IsCollision(new Point((int)c[0], (int)c[1]));
                Assert.Equal(c[2], lShape.CollisionPosition);
                Assert.Equal((CollisionType)c[2] != CollisionType.Missed, lHit);
            }
            // A shape of 10 px or less is hit as a whole wherever its region is touched.
            Shape lSmall = ShapeFactory.Rectangle(new Point(0, 0), new Size(8, 8), "");
            lSmall.RectRegion = new Rectangle(0, 0, 8, 8);
            // (7,0) lies on the top edge of an 8x8 shape, yet it counts as Center because the
            // shape is too small to have separate handles.
            Assert.True(lSmall.IsCollision(new Point(7, 0)));
            Assert.Equal(CollisionType.Center, lSmall.CollisionPosition);
        }

        [Fact]
        public void InsertTextAddsTheTextBox()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                lDriver.Click("tsbInsText");
                // With an empty canvas, the only shape is the new text box, placed at the origin
                // at 150x50.
                ShapeRectangle lText = (ShapeRectangle)lDriver.Shapes.Single();
                Assert.Equal("This is a diagram about", lText.Caption);
                Assert.Equal(new Rectangle(0, 0, 150, 50), new Rectangle(lText.Location, lText.Size));
                Assert.Equal("Text" + lText.Order, lText.Name);
                // The context menu's insert adds a second text box on top of the first.
                lDriver.ContextClick("cmuMain", "insertTextToolStripMenuItem");
                Assert.Equal(2, lDriver.Shapes.Count);
            });
        }

        [Fact]
        public void ImagesComeFromTheLoadDialogAndFromADroppedFile()
        {
            string lPath = Ui.TempFile("drop.png");
            using (Bitmap lPicture = new Bitmap(40, 20))
            {
                using (Graphics g = Graphics.FromImage(lPicture))
                    g.Clear(Color.Red);
                // A solid red 40x20 PNG makes every pixel of the loaded image easy to check on the
                // canvas.
                lPicture.Save(lPath, System.Drawing.Imaging.ImageFormat.Png);
            }
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                // The dialog's own file name box gets the path, then its Open button is clicked.
                Ui.Answer(() => lDriver.Click("loadImageToolStripMenuItem"), lPath + "|Open");
                // The loaded image keeps its own 40x20 size. It is drawn at the origin, so (20,10)
                // is its middle.
                Shape lLoaded = lDriver.Shapes.Single();
                Assert.Equal(new Size(40, 20), lLoaded.Size);
                Assert.Equal(Color.Red.ToArgb(), lDriver.Pixel(20, 10).ToArgb());

                DataObject lData = FileDrop(lPath);
                // DragEventArgs carries screen coordinates, so the canvas point (200,150) is
                // converted first. The dropped image is expected back at that canvas point.
                Point lScreen = lDriver.Canvas.PointToScreen(new Point(200, 150));
                DragEventArgs lDrop = new DragEventArgs(lData, 0, lScreen.X, lScreen.Y, DragDropEffects.Copy, DragDropEffects.None);
                // DragEnter decides the effect. Copy means the drop is accepted, and the same args
                // are then passed to DragDrop.
                lDriver.Raise(lDriver.Canvas, "OnDragEnter", lDrop);
                Assert.Equal(DragDropEffects.Copy, lDrop.Effect);
                lDriver.Raise(lDriver.Canvas, "OnDragDrop", lDrop);
                Shape lDropped = lDriver.Shapes.Last();
                Assert.Equal(new Point(200, 150), lDropped.Location);
                Assert.Equal("Image " + lDropped.Order, lDropped.Name);
                // (220,160) is inside the dropped 40x20 image placed at (200,150).
                Assert.Equal(Color.Red.ToArgb(), lDriver.Pixel(220, 160).ToArgb());

                // A file that is no picture, picked with the all-files filter, is reported.
                string lNotes = Ui.TempFile("notes.txt");
                File.WriteAllText(lNotes, "not a picture");
                // The second dialog text seen is the error message. The image dialog came first.
                Assert.Equal("Error occured!", Ui.Answer(() => lDriver.Click("loadImageToolStripMenuItem"), lNotes + "|Open", "OK")[1]);
                Assert.Equal(2, lDriver.Shapes.Count);
            });
        }

        [Fact]
        public void DropOnlyAcceptsOneJpgPngOrBmpFile()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                // Three drops: a text file, two files at once, and one file whose extension is
                // upper case. Only the last may be accepted, so the extension check ignores case.
                foreach (string[] lFiles in new[] { new[] { "a.txt" }, new[] { "a.png", "b.png" }, new[] { "A.BMP" } })
                {
                    DataObject lData = FileDrop(lFiles);
                    DragEventArgs lDrag = new DragEventArgs(lData, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                    lDriver.Raise(lDriver.Canvas, "OnDragEnter", lDrag);
                    Assert.Equal(lFiles[0] == "A.BMP" ? DragDropEffects.Copy : DragDropEffects.None, lDrag.Effect);
                }
            });
        }

        [Fact]
        public void UndoTakesBackTheLastAddOrRemoveAndRedoRepeatsIt()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                lDriver.Click("tsbInsNode");
                lDriver.Click("tsbInsText");
                // The text box was added second and sits at index 1.
                Shape lText = lDriver.Shapes[1];
                lDriver.Click("UndoButton");
                Assert.DoesNotContain(lText, lDriver.Shapes);
                lDriver.Click("redoToolStripMenuItem");
                Assert.Contains(lText, lDriver.Shapes);

                // (100,25) is inside the text box at (0,0) with size 150x50, so the click selects
                // it for the delete.
                lDriver.ClickCanvas(100, 25);
                Ui.Answer(() => lDriver.Click("tsbDelete"), "OK");
                Assert.DoesNotContain(lText, lDriver.Shapes);
                lDriver.Click("undoToolStripMenuItem1");
                Assert.Contains(lText, lDriver.Shapes);
                // The restored text box is painted again, and its top row at (100,0) shows
                // RoyalBlue.
                Assert.Equal(Color.RoyalBlue.ToArgb(), lDriver.Pixel(100, 0).ToArgb());
            });
        }

        [Fact]
        public void UndoAndRedoGoBackwardsInOrderAndANewChangeEndsRedo()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                lDriver.Click("tsbInsNode");
                lDriver.Click("tsbInsText");
                Shape lA = lDriver.Shapes[0];
                Shape lB = lDriver.Shapes[1];
                lDriver.Click("UndoButton");
                lDriver.Click("UndoButton");
                // A third undo with only two changes recorded leaves the list empty and must not
                // fail.
                lDriver.Click("UndoButton");
                Assert.Empty(lDriver.Shapes);
                lDriver.Click("RedoButton");
                // Redo restores the changes in order, so the node comes back before the text box.
                Assert.Equal(new[] { lA }, lDriver.Shapes);
                lDriver.Click("tsbInsNode");
                // Inserting a new node drops what was left to redo, so this redo does not bring
                // the text box back.
                lDriver.Click("RedoButton");
                Assert.DoesNotContain(lB, lDriver.Shapes);
                Assert.Equal(2, lDriver.Shapes.Count);
            });
        }

        [Fact]
        public void DeleteRemovesTheSelectionAndItsConnectorsAndCancelKeepsThem()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                Shape lB = lDriver.AddNodeAt(300, 250);
                Connect(lDriver, 0, lA, lB);
                // Selects B, the end shape of the connector.
                lDriver.ClickCanvas(330, 265);

                // The delete asks for confirmation. Cancel leaves both nodes and the connector.
                Ui.Answer(() => lDriver.Click("tsbDelete"), "Cancel");
                Assert.Equal(3, lDriver.Shapes.Count);
                Ui.Answer(() => lDriver.Click("tsbDelete"), "OK");
                // Deleting B also removes the connector attached to it, and A is left alone.
                Assert.Equal(new[] { lA }, lDriver.Shapes);
                Assert.Equal(Color.White.ToArgb(), lDriver.Pixel(330, 265).ToArgb());

                // Right after a resize the deleted shape is gone from the canvas too.
                lDriver.ClickCanvas(130, 115);
                // Widens A by 10 px from its right edge before deleting, so the delete must also
                // clear what the resize drew.
                lDriver.Drag(160, 115, 170, 115);
                Ui.Answer(() => lDriver.Click("tsbDelete"), "OK");
                Assert.Empty(lDriver.Shapes);
                Assert.Equal(Color.White.ToArgb(), lDriver.Pixel(130, 115).ToArgb());
            });
        }

        [Fact]
        public void CutCopyAndPasteGoThroughTheClipboard()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                Shape lB = lDriver.AddNodeAt(300, 250);
                Clipboard.Clear();
                // With an empty clipboard, paste shows a message answered with OK, and nothing is
                // added.
                Ui.Answer(() => lDriver.Click("pasteToolStripButton"), "OK");
                Assert.Equal(2, lDriver.Shapes.Count);

                lDriver.ClickCanvas(130, 115);
                lDriver.Mouse("OnMouseMove", 130, 115, MouseButtons.None);
                lDriver.Click("copyToolStripButton");
                lDriver.Click("pasteToolStripMenuItem");
                Assert.Equal(3, lDriver.Shapes.Count);
                // The pasted copy is appended after A and B, at index 2.
                Shape lPasted = lDriver.Shapes[2];
                // The pasted shape is a new object, though its name and location match A.
                Assert.NotSame(lA, lPasted);
                Assert.Equal(lA.Name, lPasted.Name);
                Assert.Equal(lA.Location, lPasted.Location);

                lDriver.ClickCanvas(330, 265);
                lDriver.Click("cutToolStripMenuItem");
                Assert.DoesNotContain(lB, lDriver.Shapes);
                lDriver.Click("pasteToolStripButton");
                // Paste after cut adds the shape back at the end of the list, under B's name.
                Assert.Equal(lB.Name, lDriver.Shapes.Last().Name);
                Assert.Equal(3, lDriver.Shapes.Count);
            });
        }

        [Fact]
        public void TheContextMenuChangesTheDrawingOrder()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                Shape lB = lDriver.AddNodeAt(200, 100);
                Shape lC = lDriver.AddNodeAt(300, 100);
                lDriver.ClickCanvas(130, 115);

                // The order of Shapes is the drawing order. Bringing A to the front moves it to
                // the end of the list.
                lDriver.ContextClick("cmuMain", "cmsBringtoFront");
                Assert.Equal(new[] { lB, lC, lA }, lDriver.Shapes);
                // Send backward swaps A one step toward the start, and bring forward swaps it one
                // step back.
                lDriver.ContextClick("cmuMain", "cmsSendBackward");
                Assert.Equal(new[] { lB, lA, lC }, lDriver.Shapes);
                lDriver.ContextClick("cmuMain", "cmsSendToBack");
                Assert.Equal(new[] { lA, lB, lC }, lDriver.Shapes);
                lDriver.ContextClick("cmuMain", "cmsBringForward");
                Assert.Equal(new[] { lB, lA, lC }, lDriver.Shapes);
            });
        }

        private static int[] LockCorner(Driver pDriver)
        {
            // Reads an 8x8 block of pixels from (101,101) to (108,108) inside the top left corner
            // of a node at (100,100). The index i gives the column as i%8 and the row as i/8.
            return Enumerable.Range(0, 64).Select(i => pDriver.Pixel(101 + i % 8, 101 + i / 8).ToArgb()).ToArray();
        }

        [Fact]
        public void LockedShapesShowTheMarkAndNeitherMoveNorResize()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                lDriver.ClickCanvas(130, 115);
                int[] lBefore = LockCorner(lDriver);
                lDriver.ContextClick("cmuMain", "lockToolStripMenuItem");
                Assert.True(lA.IsLocked);
                // Locking draws a mark into that corner, so the block of pixels changes.
                Assert.NotEqual(lBefore, LockCorner(lDriver));

                lDriver.Drag(130, 115, 200, 200);
                // The first drag tries to move the shape from its centre, and this one tries to
                // resize it from its right edge. Neither may change its bounds while it is locked.
                lDriver.Drag(160, 115, 190, 115);
                Assert.Equal(new Rectangle(100, 100, 60, 30), new Rectangle(lA.Location, lA.Size));

                lDriver.ContextClick("cmuMain", "unlockToolStripMenuItem");
                lDriver.Drag(130, 115, 140, 125);
                // Once unlocked, the same kind of drag moves it by (10,10).
                Assert.Equal(new Point(110, 110), lA.Location);
            });
        }

        [Fact]
        public void StraightenPutsCurvedHandlesOnTheLineBetweenTheirShapes()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                Shape lB = lDriver.AddNodeAt(300, 300);
                Connector lConnector = Connect(lDriver, 2, lA, lB);
                // Straightening asks for confirmation, and OK applies it to the curved connector.
                Ui.Answer(() => lDriver.Click("straightenConnectionsToolStripMenuItem"), "OK");
                Point lMiddle = lConnector.Center(new Rectangle(lConnector.Location, lConnector.Size));
                // The line from (130,115) to (330,315) is y = x - 15.
                Assert.InRange(lMiddle.Y - (lMiddle.X - 15), -2, 2);
            });
        }

        [Fact]
        public void SolidSizeSetsEveryNodeButNotTheConnectors()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                Shape lB = lDriver.AddNodeAt(300, 300);
                Connector lConnector = Connect(lDriver, 0, lA, lB);
                string[] lItems = { "largeToolStripMenuItem", "mediumToolStripMenuItem", "smallToolStripMenuItem", "noneToolStripMenuItem" };
                // The sides each menu item gives a node, in the same order as lItems.
                int[] lSides = { 15, 10, 5, 1 };
                for (int i = 0; i < lItems.Length; i++)
                {
                    lDriver.Click(lItems[i]);
                    Assert.Equal(new Size(lSides[i], lSides[i]), lA.Size);
                    Assert.Equal(new Size(lSides[i], lSides[i]), lB.Size);
                    // Connectors keep their 5x5 handle size whichever solid size is chosen.
                    Assert.Equal(new Size(5, 5), lConnector.Size);
                }
            });
        }
    }
}
