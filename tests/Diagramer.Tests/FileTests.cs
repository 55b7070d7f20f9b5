/*
 * Checks the editor's file and system commands through the same Driver and Ui helpers: new, save,
 * save as and open of .dig diagrams, saving and copying the canvas image, printing, help, about
 * and exit. Each step that opens a dialog runs inside Ui.Answer, which gets the answers, and some
 * tests read the texts it returns. Results are checked on disk, in the window title, in the shape
 * list and group tree, and in the canvas pixels. Several tests span two Ui.Run calls or two
 * Drivers, so that what one window writes is read back by another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Diagramer.Tests
{
    /// <summary>
    /// New diagram, files, images, printing, help and exit. The file dialogs get
    /// their file name typed into their own name box, then their button clicked.
    /// </summary>
    public class FileTests
    {
        [Fact]
        public void NewAsksToSaveAChangedDiagramThenEmptiesTheCanvas()
        {
            string lPath = Ui.TempFile("new.dig");
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                lDriver.AddNodeAt(100, 100);
                lDriver.ClickCanvas(130, 115);
                // Grouping the selected node fills the group tree, which New has to empty.
                lDriver.ContextClick("cmuMain", "groupCtxMnu");

                Ui.Answer(() => lDriver.Click("newToolStripButton"), "Cancel");
                Assert.Single(lDriver.Shapes);
                // Yes saves the changed diagram through the save dialog before clearing it.
                Ui.Answer(() => lDriver.Click("newToolStripMenuItem1"), "Yes", lPath + "|Save");
                Assert.True(File.Exists(lPath));
                Assert.Empty(lDriver.Shapes);
                Assert.Empty(lDriver.Get<TreeView>("trvGroup").Nodes);
                Assert.Equal(Color.White.ToArgb(), lDriver.Pixel(130, 115).ToArgb());
                lDriver.Click("tsbInsText");
                // After New, the first text box is named Text1 again, so name numbering starts
                // over.
                Assert.Equal("Text1", lDriver.Shapes.Single().Name);
            });
        }

        [Fact]
        public void SaveAsThenOpenBringsBackShapesConnectorsAndGroups()
        {
            string lPath = Ui.TempFile("round.dig");
            string lPicture = Ui.TempFile("picture.png");
            using (Bitmap lBitmap = new Bitmap(20, 10))
                lBitmap.Save(lPicture, System.Drawing.Imaging.ImageFormat.Png);
            List<string> lSaved = null;
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                lDriver.AddNodeAt(100, 100);
                lDriver.AddNodeAt(300, 250);
                lDriver.Click("tsbInsText");
                Ui.Answer(() => lDriver.Click("loadImageToolStripMenuItem"), lPicture + "|Open");
                // The 20x10 picture loads at the origin, centred at (10,5). The drag moves it to
                // (400,400), outside the group band used below.
                lDriver.Drag(10, 5, 410, 405);
                lDriver.Connect(0, new Point(130, 115), new Point(330, 265));
                // (75,25) is the centre of the 150x50 text box at the origin. The three connectors
                // join A to B, A to the text and the text to B.
                lDriver.Connect(1, new Point(130, 115), new Point(75, 25));
                lDriver.Connect(2, new Point(75, 25), new Point(330, 265));
                lDriver.Drag(90, 90, 380, 300);
                lDriver.ContextClick("cmuMain", "groupCtxMnu");

                Ui.Answer(() => lDriver.Click("saveAsToolStripMenuItem1"), lPath + "|Save");
                // After Save As, the title shows the full path. After Open it shows only the file
                // name.
                Assert.Equal("Pathway Diagrammer 1.0 - " + lPath, lDriver.Form.Text);
                // Records each shape's name, genre, UID and bounds in list order, so reopening
                // must bring back the same shapes in the same order.
                lSaved = lDriver.Shapes.Select(s => s.Name + " " + s.ShapeType + " " + s.UID + " " + new Rectangle(s.Location, s.Size)).ToList();
            });
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Ui.Answer(() => lDriver.Click("openToolStripButton"), lPath + "|Open");
                Assert.Equal(lSaved, lDriver.Shapes.Select(s => s.Name + " " + s.ShapeType + " " + s.UID + " " + new Rectangle(s.Location, s.Size)).ToList());
                Assert.Equal("Pathway Diagrammer 1.0 - " + Path.GetFileName(lPath), lDriver.Form.Text);

                List<Connector> lConnectors = lDriver.Shapes.OfType<Connector>().ToList();
                Assert.Equal(3, lConnectors.Count);
                // Every connector's ends must be shapes from the loaded list.
                Assert.All(lConnectors, c => Assert.Contains(c.ShapeStart, lDriver.Shapes));
                Assert.All(lConnectors, c => Assert.Contains(c.ShapeEnd, lDriver.Shapes));
                Assert.Single(lDriver.Shapes.OfType<ShapeImage>());

                TreeNode lGroup = lDriver.Get<TreeView>("trvGroup").Nodes.Cast<TreeNode>().Single();
                List<string> lKeys = lGroup.Nodes.Cast<TreeNode>().Select(n => n.Name).ToList();
                // The group's tree nodes are keyed by UID. Leaving out connector keys, the group
                // must hold exactly the UIDs of the two nodes at (100,100) and (300,250).
                Assert.Equal(lDriver.Shapes.Where(s => s.Location == new Point(100, 100) || s.Location == new Point(300, 250)).Select(s => s.UID).OrderBy(u => u), lKeys.Where(k => lDriver.Shapes.Any(s => s.UID == k && !s.IsConnector)).OrderBy(u => u));
                // The opened drawing is on the canvas.
                Assert.NotEqual(Color.White.ToArgb(), lDriver.Pixel(130, 115).ToArgb());

                // Opening again replaces the group tree instead of adding to it.
                Ui.Answer(() => lDriver.Click("openToolStripButton"), lPath + "|Open");
                Assert.Single(lDriver.Get<TreeView>("trvGroup").Nodes);
            });
        }

        [Fact]
        public void SaveWritesAChangedNamedDiagramAsksForAPathForANewOneAndElseDoesNothing()
        {
            string lPath = Ui.TempFile("mark.dig");
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                // Given no answers, the save of an unchanged new diagram is expected to open no
                // dialog.
                Ui.Answer(() => lDriver.Click("saveToolStripButton"));

                lDriver.Click("tsbInsNode");
                // A changed diagram with no file yet asks for a path. Cancel writes nothing.
                Ui.Answer(() => lDriver.Click("saveToolStripButton"), "Cancel");
                Assert.False(File.Exists(lPath));
                Ui.Answer(() => lDriver.Click("saveToolStripMenuItem1"), lPath + "|Save");
                Assert.True(File.Exists(lPath));
                Assert.DoesNotContain("*", lDriver.Form.Text);

                long lLength = new FileInfo(lPath).Length;
                lDriver.Click("tsbInsText");
                // An unsaved change marks the title with a trailing "*".
                Assert.EndsWith("*", lDriver.Form.Text);
                // The diagram now has a file, so this save writes it with no dialog, and the file
                // grows with the added text box.
                Ui.Answer(() => lDriver.Click("saveToolStripButton"));
                Assert.DoesNotContain("*", lDriver.Form.Text);
                Assert.True(new FileInfo(lPath).Length > lLength);
            });
        }

        [Fact]
        public void OpeningAFileThatIsNotADiagramSaysSoAndKeepsTheDiagramAndItsFile()
        {
            string lPath = Ui.TempFile("kept.dig");
            string lNotes = Ui.TempFile("notes.txt");
            File.WriteAllText(lNotes, "not a diagram");
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                lDriver.Click("tsbInsNode");
                Ui.Answer(() => lDriver.Click("saveAsToolStripMenuItem1"), lPath + "|Save");
                // The second dialog text is the error that follows the open dialog.
                List<string> lSeen = Ui.Answer(() => lDriver.Click("openToolStripMenuItem1"), lNotes + "|Open", "OK");
                Assert.Equal("Error occured!", lSeen[1]);
                Assert.Single(lDriver.Shapes);

                lDriver.Click("tsbInsText");
                // Saving without a dialog must still target kept.dig. The check after this run
                // shows that notes.txt was left untouched.
                Ui.Answer(() => lDriver.Click("saveToolStripButton"));
            });
            Assert.Equal("not a diagram", File.ReadAllText(lNotes));
            // A file holding a type that no diagram has is not read.
            string lForeign = Ui.TempFile("foreign.dig");
            using (FileStream lStream = File.Create(lForeign))
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(lStream, new System.Collections.ArrayList { new List<Shape>(), new System.Collections.ArrayList(), new Version(1, 0) });
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Ui.Answer(() => lDriver.Click("openToolStripButton"), lPath + "|Open");
                // kept.dig holds the node and the text box saved before.
                Assert.Equal(2, lDriver.Shapes.Count);
                Assert.Equal("Error occured!", Ui.Answer(() => lDriver.Click("openToolStripButton"), lForeign + "|Open", "OK")[1]);
                // The failed open leaves the diagram that was loaded before.
                Assert.Equal(2, lDriver.Shapes.Count);
            });
        }

        [Fact]
        public void SaveImageWritesAPngOfTheCanvasAndCopyImagePutsTheCanvasOnTheClipboard()
        {
            string lPath = Ui.TempFile("canvas.png");
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                lDriver.AddNodeAt(100, 100);
                Ui.Answer(() => lDriver.Click("tsbSaveImage"), lPath + "|Save");
                using (Bitmap lSaved = new Bitmap(lPath))
                {
                    // The saved PNG matches the canvas image's size, a node pixel and a white
                    // background pixel.
                    Assert.Equal(lDriver.Canvas.Image.Size, lSaved.Size);
                    Assert.Equal(lDriver.Pixel(130, 115).ToArgb(), lSaved.GetPixel(130, 115).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), lSaved.GetPixel(50, 50).ToArgb());
                }
                // Cancelling the menu's save dialog must not fail.
                Ui.Answer(() => lDriver.Click("saveImageToolStripMenuItem"), "Cancel");

                Clipboard.Clear();
                lDriver.Click("copyImageToolStripMenuItem");
                Assert.True(Clipboard.ContainsImage());
            });
        }

        [Fact]
        public void PrintSendsTheCanvasToThePrinterAndPreviewAndPageSetupOpen()
        {
            string lFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Starting one second early leaves slack for file time stamps when checking for a new
            // PDF.
            DateTime lStart = DateTime.Now.AddSeconds(-1);
            // Whether each page printed was made for the preview.
            List<bool> lPages = new List<bool>();
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                lDriver.AddNodeAt(100, 100);
                System.Drawing.Printing.PrintDocument lDocument = lDriver.Get<System.Drawing.Printing.PrintDocument>("printDocument1");
                // Records for each printed page whether the print controller was a preview at the
                // time.
                lDocument.PrintPage += (s, e) => lPages.Add(lDocument.PrintController.IsPreview);
                Ui.Answer(() => lDriver.Click("printSetupToolStripMenuItem"), "OK");
                Ui.Answer(() => lDriver.Click("printPreviewToolStripMenuItem"), "Close");
                Ui.Answer(() => lDriver.Click("printToolStripMenuItem"), "Cancel");
                // Page setup prints nothing, the preview makes one preview page, and a cancelled
                // print makes none.
                Assert.Equal(new[] { true }, lPages);
                Ui.Answer(() => lDriver.Click("printToolStripMenuItem"), "OK");
                // A preview after a print makes its page for the preview, not for the printer.
                Ui.Answer(() => lDriver.Click("printPreviewToolStripMenuItem"), "Close");
                Assert.Equal(new[] { true, false, true }, lPages);
            });
            // The PDF printer writes each print into ~/PDF.
            Func<bool> lPrinted = () => Directory.Exists(lFolder) && Directory.GetFiles(lFolder, "*.pdf").Any(f => File.GetLastWriteTime(f) >= lStart);
            // Polls up to 100 times at 200 ms, about 20 seconds, for a PDF written since lStart.
            for (int i = 0; i < 100 && !lPrinted(); i++)
                Thread.Sleep(200);
            Assert.True(lPrinted());
        }

        [Fact]
        public void HelpContentsOpensHelpHtmOrSaysItIsMissingAndAboutShowsTheBox()
        {
            string lFolder = Ui.TempFile("help");
            Directory.CreateDirectory(lFolder);
            string lBrowser = Path.Combine(lFolder, "browser");
            File.WriteAllText(lBrowser, "#!/bin/sh\necho \"$1\" > \"" + lFolder + "/opened\"\n");
            // chmod +x makes the script runnable. It is needed before BROWSER can launch it.
            System.Diagnostics.Process.Start("chmod", "+x " + lBrowser).WaitForExit();
            string lStart = Environment.CurrentDirectory;
            string lBrowserBefore = Environment.GetEnvironmentVariable("BROWSER");
            try
            {
                Ui.Run(() =>
                {
                    Driver lDriver = new Driver();
                    Environment.CurrentDirectory = lFolder;
                    // With the working folder empty of Help.htm, the command shows one dialog, and
                    // its text comes back as an empty string.
                    Assert.Equal("", Ui.Answer(() => lDriver.Click("contentsToolStripMenuItem"), "OK").Single());

                    File.Copy(Path.Combine(lStart, "Help.htm"), Path.Combine(lFolder, "Help.htm"));
                    Environment.SetEnvironmentVariable("BROWSER", lBrowser);
                    // With Help.htm present and BROWSER set, no dialog is expected. The path goes
                    // to the script instead.
                    Ui.Answer(() => lDriver.Click("contentsToolStripMenuItem"));

                    Assert.Equal("About", Ui.Answer(() => lDriver.Click("aboutToolStripMenuItem"), "OK").Single());
                    Assert.Equal("About", Ui.Answer(() => lDriver.Click("helpToolStripButton"), "OK").Single());
                });
                // The script runs outside the UI, so the test polls up to 50 times at 100 ms for
                // its output.
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(lFolder, "opened")); i++)
                    Thread.Sleep(100);
                Assert.Equal(Path.Combine(lFolder, "Help.htm"), File.ReadAllText(Path.Combine(lFolder, "opened")).Trim());
            }
            finally
            {
                // Restores the working folder and BROWSER so that later tests see them unchanged.
                Environment.CurrentDirectory = lStart;
                Environment.SetEnvironmentVariable("BROWSER", lBrowserBefore);
            }
        }

        [Fact]
        public void ExitAsksThenSavesAndClosesAndClosingTheWindowAsksToSaveAChange()
        {
            string lPath = Ui.TempFile("exit.dig");
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                lDriver.Click("tsbInsNode");
                // Cancel at the exit prompt keeps the window open.
                Ui.Answer(() => lDriver.Click("exitToolStripMenuItem"), "Cancel");
                Assert.True(lDriver.Form.Visible);
                // OK goes on to the save dialog for the unsaved node, then the window closes.
                Ui.Answer(() => lDriver.Click("exitToolStripMenuItem"), "OK", lPath + "|Save");
                Assert.True(File.Exists(lPath));
                Assert.False(lDriver.Form.Visible);

                Driver lOther = new Driver();
                Ui.Answer(() => lOther.Click("openToolStripButton"), lPath + "|Open");
                lOther.Click("tsbInsText");
                long lLength = new FileInfo(lPath).Length;
                // Closing the window with a change asks to save. Yes writes to the opened file, so
                // it grows.
                Ui.Answer(() => lOther.Form.Close(), "Yes");
                Assert.False(lOther.Form.Visible);
                Assert.True(new FileInfo(lPath).Length > lLength);
            });
        }
    }
}
