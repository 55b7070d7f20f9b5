/*
 * Checks the theme tab, the property panel and the group tree by driving the main form through
 * Driver inside Ui.Run. Each test builds a new Driver and raises mouse and key events straight on
 * named controls. It then reads the results back from the shape objects or from canvas pixels.
 * Modal colour, font, file and confirmation dialogs are answered through Ui.Answer, in the order
 * the actions open them. Any dialog left without an answer fails the test.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Diagramer.Tests
{
    /// <summary>
    /// The theme tab, the property panel and the group tree. The colour dialog
    /// gets its colour set before its OK button is clicked, since picking one in it takes a
    /// click on its colour field.
    /// </summary>
    public class PanelTests
    {
        #region Helpers

        private static void ClickTheme(Driver pDriver, int pIndex)
        {
            // The image tab is selected before the click is raised, so the theme panel's page is
            // the one shown. The click lands at x 20 and y pIndex*23+13; index 1 gives y 36 and
            // index 19 gives y 450.
            pDriver.Get<TabControl>("tbcLeft").SelectedTab = pDriver.Get<TabPage>("tpgImage");
            pDriver.Raise(pDriver.Get<Panel>("pnlTheme"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, pIndex * 23 + 13, 0));
        }

        private static void ClickTree(Driver pDriver, TreeNode pNode)
        {
            TreeView lTree = pDriver.Get<TreeView>("trvGroup");
            // A null node clicks 5 pixels in from the tree's bottom-left corner, away from the
            // nodes. A given node is clicked 2 pixels inside its bounds. The button is the right
            // one, matching how the group context menu is used.
            Point lAt = pNode == null ? new Point(5, lTree.Height - 5) : new Point(pNode.Bounds.X + 2, pNode.Bounds.Y + 2);
            pDriver.Raise(lTree, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, lAt.X, lAt.Y, 0));
        }

        /// <summary>
        /// Enter as Mono raises it: KeyDown and KeyUp in a text box, only KeyDown in a
        /// NumericUpDown.
        /// </summary>
        private static void Enter(Driver pDriver, string pField)
        {
            Control lField = pDriver.Get<Control>(pField);
            pDriver.Raise(lField, "OnKeyDown", new KeyEventArgs(Keys.Return));
            // A NumericUpDown gets only KeyDown, so its Enter is committed by the key-down
            // handling alone.
            if (!(lField is NumericUpDown))
                pDriver.Raise(lField, "OnKeyUp", new KeyEventArgs(Keys.Return));
        }

        #endregion

        [Fact]
        public void AThemeColoursTheSelectedShapesAndCopyStyleTakesTheSelectedShapesStyle()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Node lA = (Node)lDriver.AddNodeAt(100, 100);
                Node lB = (Node)lDriver.AddNodeAt(300, 100);
                // The point (130, 115) falls inside node A, placed at (100, 100), so A alone is
                // selected before the theme is applied.
                lDriver.ClickCanvas(130, 115);
                ClickTheme(lDriver, 1);
                Assert.Equal(Color.FromArgb(255, 0, 255, 0), lA.ColorBoundary);
                Assert.Equal(Color.FromArgb(255, 0, 255, 0), lA.LineColor);
                Assert.Equal(0.3f, lA.Focus);
                // B was not selected, so it keeps the factory boundary colour; the trailing "*" on
                // the title marks the diagram as changed.
                Assert.Equal(ShapeFactory.OutColor, lB.ColorBoundary);
                Assert.EndsWith("*", lDriver.Form.Text);

                lDriver.ClickCanvas(330, 115);
                ClickTheme(lDriver, 19);
                // btnTheme copies the selected shape's style, here B's after theme 19, into the
                // sample node. The asserts that follow read that sample.
                lDriver.Click("btnTheme");
                Node lSample = lDriver.Get<Node>("lThemeSample");
                Assert.Equal(lB.ColorBoundary, lSample.ColorBoundary);
                Assert.Equal(lB.ColorCenter, lSample.ColorCenter);
                Assert.Equal(Color.FromArgb(255, 0xd4, 0x57, 0x07), lSample.ColorBoundary);

                // The first palette row keeps its own red after a copied style.
                lDriver.ClickCanvas(130, 115);
                ClickTheme(lDriver, 0);
                Assert.Equal(Color.FromArgb(255, 255, 0, 0), lA.ColorBoundary);
                Assert.Equal(Color.FromArgb(255, 255, 255, 255), lA.ColorCenter);
            });
        }

        [Fact]
        public void ThePropertyPanelShowsAnItemsValuesAndWritesEditsBack()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Node lA = (Node)lDriver.AddNodeAt(100, 100);
                lDriver.AddNodeAt(300, 100);
                lDriver.Click("tsbProp");
                ComboBox lItems = lDriver.Get<ComboBox>("cbxItems");
                Assert.Same(lDriver.Get<TabPage>("tpgProperty"), lDriver.Get<TabControl>("tbcLeft").SelectedTab);
                // Entry 0 is an empty name, so shape i sits at combo index i + 1.
                Assert.Equal(new[] { "", lA.Name, lDriver.Shapes[1].Name }, lItems.Items.Cast<string>());
                // The shape last dragged is the selected one, and the panel shows it.
                Assert.Equal(2, lItems.SelectedIndex);
                Assert.True(lDriver.Get<Panel>("pnlProperty").Visible);

                // Choosing an entry selects that shape and loads its values into the panel fields.
                lItems.SelectedIndex = 1;
                Assert.True(lDriver.Get<Panel>("pnlProperty").Visible);
                Assert.True(lA.IsSelected);
                Assert.Equal(lA.Name, lDriver.Get<TextBox>("tbxName").Text);
                Assert.Equal(100, lDriver.Get<NumericUpDown>("nudX").Value);

                lDriver.Get<TextBox>("tbxName").Text = "Kinase";
                // The name is written to the shape only when Enter is handled, not when the text
                // changes.
                Enter(lDriver, "tbxName");
                Assert.Equal("Kinase", lA.Name);
                // The width is typed as text, as a user would, and Enter commits it; the height
                // stays 30.
                lDriver.Get<NumericUpDown>("nudW").Text = "80";
                Enter(lDriver, "nudW");
                Assert.Equal(new Size(80, 30), lA.Size);

                // The fill dialog is answered OK with red. The centre dialog is cancelled, so its
                // green must not reach the shape.
                lDriver.Get<ColorDialog>("colorD").Color = Color.Red;
                Ui.Answer(() => lDriver.Click("btnFillColor"), "OK");
                lDriver.Get<ColorDialog>("colorD").Color = Color.Green;
                Ui.Answer(() => lDriver.Click("btnCenterColor"), "Cancel");
                // The fill transparency becomes the alpha of the fill colour on Apply, giving
                // FromArgb(128, Red).
                lDriver.Get<NumericUpDown>("nudFillTransparency").Value = 128;
                Ui.Answer(() => lDriver.Click("btnFont"), "OK");
                Button lFont = lDriver.Get<Button>("btnFont");
                // After OK the font button shows "family, size", and choosing a font turns
                // automatic font size off.
                Assert.Matches("^.+, [0-9.]+$", lFont.Text);
                Assert.False(lA.AutoFontSize);
                lDriver.Click("btnApply");
                Assert.Equal(Color.FromArgb(128, Color.Red), lA.FillColor);
                // Comparing ToArgb ignores the difference between a named Color and an equal ARGB
                // one, which Color equality would count.
                Assert.Equal(ShapeFactory.CenterColor.ToArgb(), lA.ColorCenter.ToArgb());
                Assert.Equal(lFont.Text, lA.Font.FontFamily.Name + ", " + lA.Font.Size);

                lDriver.Click("btnLock");
                Assert.True(lA.IsLocked);
                // The lock button is found by going two parents up from the font button and
                // searching the children of that container's children. Its text is "L" while the
                // shape is locked.
                Assert.Equal("L", lFont.Parent.Parent.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => b.Name == "btnLock").Text);
                lDriver.Click("btnLock");
                Assert.False(lA.IsLocked);

                // Entry 0 hides the panel and clears every selection.
                lItems.SelectedIndex = 0;
                Assert.False(lDriver.Get<Panel>("pnlProperty").Visible);
                Assert.DoesNotContain(lDriver.Shapes, s => s.IsSelected);

                // A caption set to the top and the middle is drawn in the top band only.
                lDriver.Click("tsbInsText");
                lDriver.Click("tsbProp");
                // The text node added by tsbInsText is the third shape, so it is combo entry 3.
                lItems.SelectedIndex = 3;
                lDriver.Get<TextBox>("tbxCaption").Text = "ab";
                lDriver.Get<CheckBox>("ckbAutoFont").Checked = false;
                lDriver.Get<ComboBox>("cbxTextVertAlign").SelectedItem = StringAlignment.Near;
                lDriver.Get<ComboBox>("cbxTextHorizAlign").SelectedItem = StringAlignment.Center;
                lDriver.Click("btnApply");
                // lInk is true when any pixel in column x, from top up to bottom - 1, has
                // brightness below 0.5.
                System.Func<int, int, int, bool> lInk = (x, top, bottom) => Enumerable.Range(top, bottom - top).Any(y => lDriver.Pixel(x, y).GetBrightness() < 0.5f);
                // Some ink must appear in columns 60 to 89 of rows 1 to 15, while rows 20 to 29
                // stay clear across columns 10 to 139.
                Assert.Contains(Enumerable.Range(60, 30), x => lInk(x, 1, 16));
                Assert.DoesNotContain(Enumerable.Range(10, 130), x => lInk(x, 20, 30));
            });
        }

        [Fact]
        public void EveryKindOfShapeLoadsIntoThePanelAndAppliesBackUnchanged()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                // Glyphs 3 to 23 each add one node at the corner, and tsbInsText then adds a text
                // node.
                for (int i = 3; i < 24; i++)
                    lDriver.ClickGlyph(i);
                lDriver.Click("tsbInsText");
                Shape lFirst = lDriver.Shapes[0];
                // The first shape is dragged to (305, 305), so clicks at (310, 310) hit it rather
                // than the stack of shapes at the corner.
                lDriver.Drag(lFirst.Location.X + 5, lFirst.Location.Y + 5, 305, 305);
                Shape lLast = lDriver.Shapes.Last();
                // Glyphs 0 to 2 are each drawn from the moved shape to the last one, giving the
                // three connectors counted next.
                for (int g = 0; g < 3; g++)
                {
                    lDriver.ClickGlyph(g);
                    lDriver.ClickCanvas(310, 310);
                    lDriver.ClickCanvas(lLast.Location.X + 20, lLast.Location.Y + 20);
                }
                Assert.Equal(3, lDriver.Shapes.Count(s => s.IsConnector));
                string lPicture = Ui.TempFile("panel.png");
                using (Bitmap lBitmap = new Bitmap(30, 30))
                    lBitmap.Save(lPicture, System.Drawing.Imaging.ImageFormat.Png);
                // The file dialog is answered by typing the picture's path and clicking Open.
                Ui.Answer(() => lDriver.Click("loadImageToolStripMenuItem"), lPicture + "|Open");

                lDriver.ContextClick("cmuMain", "propertiesToolStripMenuItem");
                ComboBox lItems = lDriver.Get<ComboBox>("cbxItems");
                for (int i = 0; i < lDriver.Shapes.Count; i++)
                {
                    Node lShape = (Node)lDriver.Shapes[i];
                    // The snapshot joins every compared property with "|" so one string comparison
                    // covers them all after Apply.
                    string lBefore = string.Join("|", lShape.Name, lShape.Location, lShape.Size, lShape.LineColor.ToArgb(), lShape.FillColor.ToArgb(), lShape.ColorCenter.ToArgb(), lShape.ColorBoundary.ToArgb(), lShape.Focus, lShape.Scale, lShape.GradientStyle, lShape.Caption);
                    lItems.SelectedIndex = i + 1;
                    Assert.Equal(i, lDriver.Selected);
                    Assert.Equal(lShape.Name, lDriver.Get<TextBox>("tbxName").Text);
                    // nudColorEnd shows the centre colour's alpha, nudColorStart the boundary's,
                    // and nudScale the scale times 100.
                    Assert.Equal((decimal)lShape.ColorCenter.A, lDriver.Get<NumericUpDown>("nudColorEnd").Value);
                    Assert.Equal((decimal)lShape.ColorBoundary.A, lDriver.Get<NumericUpDown>("nudColorStart").Value);
                    Assert.Equal((decimal)lShape.Scale * 100, lDriver.Get<NumericUpDown>("nudScale").Value);
                    // Apply runs with no answers queued, so any dialog it opens fails the test.
                    Ui.Answer(() => lDriver.Click("btnApply"));
                    Assert.Equal(lBefore, string.Join("|", lShape.Name, lShape.Location, lShape.Size, lShape.LineColor.ToArgb(), lShape.FillColor.ToArgb(), lShape.ColorCenter.ToArgb(), lShape.ColorBoundary.ToArgb(), lShape.Focus, lShape.Scale, lShape.GradientStyle, lShape.Caption));
                }

                // The alpha spinners pair with the centre and boundary colours, the percents
                // with focus and scale.
                Node lNode = (Node)lDriver.Shapes[3];
                // Entry 4 is Shapes[3], the node read into lNode.
                lItems.SelectedIndex = 4;
                lDriver.Get<NumericUpDown>("nudColorEnd").Value = 10;
                lDriver.Get<NumericUpDown>("nudColorStart").Value = 20;
                lDriver.Get<NumericUpDown>("nudFocus").Value = 40;
                lDriver.Get<NumericUpDown>("nudScale").Value = 60;
                // A single Enter on nudScale commits all four spinners: 40 becomes focus 0.4 and
                // 60 becomes scale 0.6.
                Enter(lDriver, "nudScale");
                Assert.Equal(new[] { 10, 20 }, new[] { (int)lNode.ColorCenter.A, (int)lNode.ColorBoundary.A });
                Assert.Equal(new[] { 0.4f, 0.6f }, new[] { lNode.Focus, lNode.Scale });
            });
        }

        [Fact]
        public void GroupsCollectSelectDeselectRenameAndRemove()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Shape lA = lDriver.AddNodeAt(100, 100);
                Shape lB = lDriver.AddNodeAt(300, 100);
                Shape lC = lDriver.AddNodeAt(100, 300);
                TreeView lTree = lDriver.Get<TreeView>("trvGroup");
                Assert.Same(lDriver.Get<ContextMenuStrip>("cmuTreeGroup"), lTree.ContextMenuStrip);

                // The rubber band from (90, 90) to (380, 150) covers A and B but not C at (100,
                // 300).
                lDriver.Drag(90, 90, 380, 150);
                lDriver.ContextClick("cmuMain", "groupCtxMnu");
                TreeNode lGroup = lTree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Group", lGroup.Text);
                // Each child node of the group carries a shape's UID as its Name and the shape's
                // name as its Text.
                Assert.Equal(new[] { lA.UID, lB.UID }, lGroup.Nodes.Cast<TreeNode>().Select(n => n.Name));
                Assert.Equal(new[] { lA.Name, lB.Name }, lGroup.Nodes.Cast<TreeNode>().Select(n => n.Text));

                // Clicking inside C selects C. The group commands below are then checked against a
                // selection that holds a shape outside the group.
                lDriver.ClickCanvas(130, 315);
                ClickTree(lDriver, lGroup);
                lDriver.ContextClick("cmuTreeGroup", "selectTreeGroup");
                // Selecting the group adds its members to the current selection, so C stays
                // selected.
                Assert.True(lA.IsSelected && lB.IsSelected && lC.IsSelected);
                lDriver.ContextClick("cmuTreeGroup", "deselectTreeGroup");
                Assert.False(lA.IsSelected || lB.IsSelected);
                Assert.True(lC.IsSelected);

                // Adding the selected C to this group asks for confirmation; the group grows to
                // three children.
                Ui.Answer(() => lDriver.ContextClick("cmuTreeGroup", "addTreeThisGroup"), "OK");
                Assert.Equal(3, lGroup.Nodes.Count);
                // A new group is added as a second top-level tree node.
                lDriver.ContextClick("cmuTreeGroup", "addTreeNewGroup");
                Assert.Equal(2, lTree.Nodes.Count);

                TreeNode lLeaf = lGroup.Nodes[0];
                ClickTree(lDriver, lLeaf);
                // The double-click turns on label editing, and the label-edit event then renames
                // the shape behind the leaf.
                lDriver.Raise(lTree, "OnDoubleClick", System.EventArgs.Empty);
                Assert.True(lTree.LabelEdit);
                lDriver.Raise(lTree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(lLeaf, "Receptor A"));
                Assert.Equal("Receptor A", lA.Name);

                // Clicking empty tree space clears the selected node, so the remove that follows
                // does nothing and both groups remain.
                ClickTree(lDriver, null);
                Assert.Null(lTree.SelectedNode);
                lDriver.ContextClick("cmuTreeGroup", "removeTreeGroup");
                Assert.Equal(2, lTree.Nodes.Count);
                ClickTree(lDriver, lGroup);
                // Removing a selected group asks for confirmation and removes only the tree entry;
                // all three shapes stay.
                Ui.Answer(() => lDriver.ContextClick("cmuTreeGroup", "removeTreeGroup"), "OK");
                Assert.Single(lTree.Nodes);
                Assert.Equal(3, lDriver.Shapes.Count);
            });
        }
    }
}
