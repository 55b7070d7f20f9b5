/*
 * Edits one shape at a time through the property panel: LoadPropertyTable copies the shape at
 * index selected in lListShapes into the editor controls, and ApplyChanges writes every control
 * back to it in one pass. The selected field is the shared state, and cbxItems holds a blank first
 * entry, so a combo index is always selected + 1. Color and font buttons only hold the chosen
 * values on the controls until the Apply button or Return in a field calls ApplyChanges.
 * InitProperty fills the combo boxes with the enum values that both directions read and write
 * through SelectedItem, and sets up an owner-drawn glyph combo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills the editor controls from the selected shape and does nothing when selected is -1.
        /// Shape fields come first, then the same object is read as a Node for caption, font, text
        /// and gradient fields. There is no catch here, so a NumericUpDown given a value outside
        /// its Minimum..Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        void LoadPropertyTable()
        {
            if (selected > -1)
            {
                Shape shape = lListShapes[selected];
                tbxName.Text = shape.Name;
                btnLock.Text = shape.IsLocked ? "L" : "U";
                tbxFunction.Text = shape.Function;
                nudX.Value = shape.Location.X;
                nudY.Value = shape.Location.Y;
                nudW.Value = shape.Size.Width;
                nudH.Value = shape.Size.Height;
                nudLineWidth.Value = (decimal)shape.LineWidth;
                btnLineColor.BackColor = shape.LineColor;
                // The color button keeps the full color, but its alpha is also shown in a separate
                // box, because ApplyChanges rebuilds the color from the box's alpha and the
                // button's RGB.
                nudLineTransparency.Value = shape.LineColor.A;
                btnHighLightColor.BackColor = shape.ColorHighlight;
                nudHighlightColorTrans.Value = shape.ColorHighlight.A;
                btnFillColor.BackColor = shape.FillColor;
                nudFillTransparency.Value = shape.FillColor.A;

                // Node
                Node node = (Node)shape;
                tbxCaption.Text = node.Caption;
                // Font is shown as "Family, Size", for example "Arial, 12"; ApplyChanges splits
                // this text at the first comma to rebuild the Font.
                btnFont.Text = node.Font.FontFamily.Name + ", " + node.Font.Size;
                cbxFontStyle.SelectedItem = node.FontStyle;
                cbxTextHorizAlign.SelectedItem = node.StringAlignmentHorizontal;
                cbxTextVertAlign.SelectedItem = node.StringAlignmentVertical;
                cbxGradientStyle.SelectedItem = node.GradientStyle;
                ckbAutoFont.Checked = node.AutoFontSize;
                nudRotation.Value = (decimal)node.Angle;
                btnFontColor.BackColor = node.FontColor;
                nudFontColorTrans.Value = node.FontColor.A;
                btnCenterColor.BackColor = node.ColorCenter;
                // The center color's alpha goes to nudColorEnd and the boundary color's alpha to
                // nudColorStart; ApplyChanges reads them back with the same pairing.
                nudColorEnd.Value = node.ColorCenter.A;
                btnOutColor.BackColor = node.ColorBoundary;
                nudColorStart.Value = node.ColorBoundary.A;
                // Focus and Scale are fractions on the node and percentages in the boxes, so 0.3
                // shows as 30 and ApplyChanges divides by 100 again.
                nudFocus.Value = (decimal)node.Focus * 100;
                nudScale.Value = (decimal)node.Scale * 100;
                cbxGradientDirection.SelectedItem = node.GradientMode;

            }
        }

        // To check whether the selected item can be added on properties listtable
        private void cbxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the blank entry added by updateItemsList, so combo index 1 maps to shape
            // 0 and the blank entry gives -1, meaning nothing is selected.
            selected = cbxItems.SelectedIndex - 1;
            if (selected != -1)
            {
                pnlProperty.Visible = true;
                // With multiSelection on, other shapes keep their current selection and only the
                // chosen one is added; otherwise the chosen shape becomes the only selected one.
                for (int i = 0; i < lListShapes.Count; i++)
                {
                    if (i == selected)
                        lListShapes[i].IsSelected = true;
                    else if (!multiSelection)
                        lListShapes[i].IsSelected = false;
                }
                LoadPropertyTable();
                ReDraw();
            }
            else
            {
                // Choosing the blank entry hides the panel and clears the selection on every
                // shape, whether or not multiSelection is on.
                pnlProperty.Visible = false;
                foreach (Shape shape in lListShapes)
                {
                    shape.IsSelected = false;
                }
                ReDraw();
            }
        }

        /// <summary>
        /// Rebuilds cbxItems only while the property tab is showing. Any shape with an empty name
        /// is given a default such as "Node 3" or "Connection 3" from its Order, and that name is
        /// written into the shape itself, not just the list.
        /// </summary>
        private void updateItemsList()
        {
            if (tbcLeft.SelectedTab == tpgProperty)
            {
                cbxItems.Items.Clear();
                cbxItems.Items.Add("");
                foreach (Shape s in lListShapes)
                {
                    if (s.Name == "")
                    {
                        if (s.IsConnector)
                            s.Name = "Connection " + s.Order;
                        else
                            s.Name = "Node " + s.Order;
                    }
                    cbxItems.Items.Add(s.Name);
                }

                // The +1 skips the blank entry; changing SelectedIndex raises
                // cbxItems_SelectedIndexChanged, which reselects the shape and redraws.
                if (selected != -1)

                    cbxItems.SelectedIndex = selected + 1;
                else
                    cbxItems.SelectedIndex = 0;
            }
        }
       
        /// <summary>
        /// Writes every editor control back to the selected shape, only while the property tab is
        /// active. Steps run in order, so if a cast, parse or Font constructor throws partway,
        /// fields assigned before it stay changed and the catch only shows a message; ReDraw and
        /// fileModified are skipped in that case.
        /// </summary>
        private void ApplyChanges()
        {
            try
            {
                if (selected > -1 && tbcLeft.SelectedTab == tpgProperty)
                {
                    Shape shape = lListShapes[selected];
                    shape.Name = tbxName.Text;
                    shape.Function = tbxFunction.Text;
                    shape.Location = new Point((int)nudX.Value, (int)nudY.Value);
                    shape.Size = new Size((int)nudW.Value, (int)nudH.Value);
                    shape.LineWidth = (float)nudLineWidth.Value;
                    // FromArgb takes the alpha from the box and the RGB from the button, so a red
                    // button with 128 in the box gives half-transparent red.
                    shape.LineColor = Color.FromArgb((byte)nudLineTransparency.Value, btnLineColor.BackColor);
                    shape.ColorHighlight = Color.FromArgb((byte)nudHighlightColorTrans.Value, btnHighLightColor.BackColor);
                    shape.FillColor = Color.FromArgb((byte)nudFillTransparency.Value, btnFillColor.BackColor);

                    Node node = (Node)shape;
                    node.Caption = tbxCaption.Text;
                    // The SelectedItem casts unbox the enum values InitProperty put in the combo
                    // boxes, so those lists must hold enum values, not strings.
                    node.FontStyle = (FontStyle)cbxFontStyle.SelectedItem;
                    node.StringAlignmentHorizontal = (StringAlignment)cbxTextHorizAlign.SelectedItem;
                    node.StringAlignmentVertical = (StringAlignment)cbxTextVertAlign.SelectedItem;
                    node.GradientStyle = (GradientCenterStyle)cbxGradientStyle.SelectedItem;
                    node.AutoFontSize = ckbAutoFont.Checked;
                    node.Angle = (float)nudRotation.Value;
                    node.FontColor = Color.FromArgb((byte)nudFontColorTrans.Value, btnFontColor.BackColor);
                    node.ColorCenter = Color.FromArgb((byte)nudColorEnd.Value, btnCenterColor.BackColor);
                    node.ColorBoundary = Color.FromArgb((byte)nudColorStart.Value, btnOutColor.BackColor);
                    // Parses the "Family, Size" text written by LoadPropertyTable or
                    // btnFont_Click: "Arial, 12" gives family "Arial" and size float.Parse(" 12")
                    // = 12. Text with no comma makes IndexOf return -1 and Substring throw, which
                    // the catch reports.
                    node.Font = new Font(btnFont.Text.Substring(0, btnFont.Text.IndexOf(',')), float.Parse(btnFont.Text.Substring(btnFont.Text.IndexOf(',') + 1)));
                    node.Focus = (float)nudFocus.Value / 100;
                    node.Scale = (float)nudScale.Value / 100;
                    node.GradientMode = (LinearGradientMode)cbxGradientDirection.SelectedItem;

                    // Derives LinearGradientAngle from the chosen direction so the two stay in
                    // step: BackwardDiagonal -45, ForwardDiagonal 45, Horizontal 0, Vertical 90.
                    // Any other mode leaves the angle unchanged.
                    switch (node.GradientMode)
                    {
                        case LinearGradientMode.BackwardDiagonal:
                            node.LinearGradientAngle = -45.0f;
                            break;
                        case LinearGradientMode.ForwardDiagonal:
                            node.LinearGradientAngle = 45.0f;
                            break;
                        case LinearGradientMode.Horizontal:
                            node.LinearGradientAngle = 0.0f;
                            break;
                        case LinearGradientMode.Vertical:
                            node.LinearGradientAngle = 90.0f;
                            break;
                    }
                    ReDraw();
                    // Runs only after every field was written without an exception.
                    fileModified();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error occured when writing values back to item: " + e.Message, "Error occured!");
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyChanges();
        }

        /// <summary>
        /// The direct call to the tab handler rebuilds the item list only if the property tab is
        /// already showing; otherwise the next line changes the tab, which raises the handler and
        /// rebuilds the list then.
        /// </summary>
        private void tsbProp_Click(object sender, EventArgs e)
        {
            LoadPropertyTable();
            tbcLeft_SelectedIndexChanged(sender, e);
            tbcLeft.SelectedTab = tpgProperty;
        }

        /// <summary>
        /// Runs on every tab change; updateItemsList itself ignores tabs other than the property
        /// tab.
        /// </summary>
        private void tbcLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateItemsList();
        }

        private void itemPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The color buttons all share colorD, which keeps the last color picked. Any result other
        /// than Cancel stores the new color on the button only; the shape changes when ApplyChanges
        /// runs.
        /// </summary>
        private void btnLineColor_Click(object sender, EventArgs e)
        {
            if (colorD.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                btnLineColor.BackColor = colorD.Color;
            }
            // Moving focus to the Apply button lets Enter or Space press it next.
            btnApply.Focus();
        }

        private void btnHighLightColor_Click(object sender, EventArgs e)
        {
            if (colorD.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                btnHighLightColor.BackColor = colorD.Color;
            }
            btnApply.Focus();
        }

        private void btnFillColor_Click(object sender, EventArgs e)
        {
            if (colorD.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                btnFillColor.BackColor = colorD.Color;
            }
            btnApply.Focus();
        }

        private void btnFontColor_Click(object sender, EventArgs e)
        {
            if (colorD.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                btnFontColor.BackColor = colorD.Color;
            }
            btnApply.Focus();
        }

        private void btnOutColor_Click(object sender, EventArgs e)
        {
            if (colorD.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                btnOutColor.BackColor = colorD.Color;
            }
            btnApply.Focus();
        }

        private void btnCenterColor_Click(object sender, EventArgs e)
        {
            if (colorD.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                btnCenterColor.BackColor = colorD.Color;
            }
            btnApply.Focus();
        }

        /// <summary>
        /// Unlike the other dialogs, a chosen font clears AutoFontSize on the selected node at
        /// once, before Apply, and unticks the box so ApplyChanges does not turn it back on.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            if (fontD.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                btnFont.Text = fontD.Font.FontFamily.Name + ", " + fontD.Font.Size;
                ((Node)lListShapes[selected]).AutoFontSize = false;
                ckbAutoFont.Checked = false;
            }
            btnApply.Focus();
        }

        /// <summary>
        /// Each KeyUp handler below commits the whole panel through ApplyChanges, not just its own
        /// field, and only on Return; other keys change the controls without touching the shape.
        /// </summary>
        private void tbxName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void tbxFunction_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void nudX_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void nudY_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void nudW_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void nudH_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void nudLineWidth_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void nudFillTransparency_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void tbxCaption_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void nudRotation_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void nudFocus_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void nudScale_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        /// <summary>
        /// Combo boxes follow the same rule: Return applies all fields, picking an item alone does
        /// not.
        /// </summary>
        private void cbxFontStyle_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void cbxTextHorizAlign_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void cbxTextVertAlign_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void cbxGradientStyle_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        private void cbxGradientDirection_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                ApplyChanges();
        }

        /// <summary>
        /// Fills the enum combo boxes, sets default control values and prepares the owner-drawn
        /// combo. The combo contents decide which values LoadPropertyTable can show and
        /// ApplyChanges can cast back.
        /// </summary>
        void InitProperty()
        {
            #region Special combobox
            // fontStyle
            cbxFontStyle.Items.Add(FontStyle.Bold);
            cbxFontStyle.Items.Add(FontStyle.Italic);
            cbxFontStyle.Items.Add(FontStyle.Regular);
            cbxFontStyle.Items.Add(FontStyle.Strikeout);
            cbxFontStyle.Items.Add(FontStyle.Underline);
            cbxFontStyle.SelectedItem = FontStyle.Regular;            

            //GradientStyle
            cbxGradientStyle.Items.Add(GradientCenterStyle.BorderE);
            cbxGradientStyle.Items.Add(GradientCenterStyle.BorderN);
            cbxGradientStyle.Items.Add(GradientCenterStyle.BorderNE);
            cbxGradientStyle.Items.Add(GradientCenterStyle.BorderNW);
            cbxGradientStyle.Items.Add(GradientCenterStyle.BorderS);
            cbxGradientStyle.Items.Add(GradientCenterStyle.BorderSE);
            cbxGradientStyle.Items.Add(GradientCenterStyle.BorderSW);
            cbxGradientStyle.Items.Add(GradientCenterStyle.BorderW);
            cbxGradientStyle.Items.Add(GradientCenterStyle.Center);
            cbxGradientStyle.Items.Add(GradientCenterStyle.EccenterNE);
            cbxGradientStyle.Items.Add(GradientCenterStyle.EccenterNW);
            cbxGradientStyle.Items.Add(GradientCenterStyle.EccenterSE);
            cbxGradientStyle.Items.Add(GradientCenterStyle.EccenterSW);
            cbxGradientStyle.Items.Add(GradientCenterStyle.Linear);
            cbxGradientStyle.Items.Add(GradientCenterStyle.Solid);
            cbxGradientStyle.Items.Add(GradientCenterStyle.None);

            // The default gradient style shown before any shape is loaded.
            cbxGradientStyle.SelectedItem = GradientCenterStyle.EccenterNW; 
            
            // Text Alignment
            cbxTextHorizAlign.Items.Add(StringAlignment.Center);
            cbxTextHorizAlign.Items.Add(StringAlignment.Far);
            cbxTextHorizAlign.Items.Add(StringAlignment.Near);
            cbxTextHorizAlign.SelectedItem = StringAlignment.Center;

            cbxTextVertAlign.Items.Add(StringAlignment.Center);
            cbxTextVertAlign.Items.Add(StringAlignment.Far);
            cbxTextVertAlign.Items.Add(StringAlignment.Near);
            cbxTextVertAlign.SelectedItem = StringAlignment.Center;

            // LineWidth
            nudLineWidth.Value = 1;

            // Opacity of FillColor
            nudFillTransparency.Value = 255;

            // Text Rotation
            nudRotation.Value = 0;

            // EccentricFocus & Scale
            nudFocus.Value = 30;
            // Defaults are percentages: 30 becomes a focus of 0.3 and 85 a scale of 0.85 once
            // applied.
            nudScale.Value = 85;

            // Gradientmode
            cbxGradientDirection.Items.Add(System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            cbxGradientDirection.Items.Add(System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
            cbxGradientDirection.Items.Add(System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            cbxGradientDirection.Items.Add(System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            cbxGradientDirection.SelectedItem = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // Colors
            btnOutColor.BackColor = ShapeFactory.OutColor;
            btnLineColor.BackColor = ShapeFactory.OutColor;
            btnCenterColor.BackColor = ShapeFactory.CenterColor;
            #endregion

            // OwnerDrawVariable makes the combo ask MeasureItem for each item's height and
            // DrawItem to paint it. The handlers are attached before DataSource is set.
            cbxLineCapStyle.DrawMode = DrawMode.OwnerDrawVariable;
            cbxLineCapStyle.DrawItem += new DrawItemEventHandler(cbxLineCapStyle_DrawItem);
            cbxLineCapStyle.MeasureItem += new MeasureItemEventHandler(cbxLineCapStyle_MeasureItem);

            // Only data is bound as the item source, one text per row; the DrawItem handler paints
            // a glyph from the row bounds and does not use the text.
            data = new String[] {"Open - Red", "Close - Azure", "Exit - Bisque","Security - BurlyWood","Network - Yellow","About - AntiqueWhite"};
            data2 = new String[] { "First", "Second", "Third", "Forth", "Fifth" };
            color = new Color[] { Color.Red, Color.Azure, Color.Bisque,Color.BurlyWood,Color.Yellow,Color.AntiqueWhite };
            cbxLineCapStyle.DataSource = data;

        }

        /// <summary>
        /// Every row is a fixed 16 pixels high; DrawItem sizes its glyph from this row height.
        /// </summary>
        void cbxLineCapStyle_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 16;
        }

        /// <summary>
        /// For each item it paints, the handler builds a line connector glyph with an arrow-anchor
        /// end cap at point (0,0). Its size is the item bounds less 5 by 3, so a 120 by 16 row
        /// gives 115 by 13. Each call appends a new glyph to lGlyphList before drawing it.
        /// </summary>
        void cbxLineCapStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;

            Point p = new Point(0, 0);
            Size s = new Size(e.Bounds.Width-5, e.Bounds.Height-3);
            Pen pen = new Pen(Color.BlueViolet, 1);
            Brush b = new SolidBrush(Color.White);
            pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            Shape temp = ShapeFactory.GlyphConnector(p, s, pen, b, ShapeGenre.Line);
            temp.Name = "Glyph " + temp.Order;
            lGlyphList.Add(temp);
            temp.Draw(g);
            // The pen and brush are disposed here after drawing, while the glyph stays in
            // lGlyphList.
            pen.Dispose();
            b.Dispose();
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when called from Dispose() with disposing
            // true, not from a finalizer; the base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
