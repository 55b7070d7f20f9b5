/*
 * Main editor window for a diagram: shapes live in lListShapes in drawing order and are painted
 * onto a copy of a blank white bitmap sized to pbxMain, so a repaint always starts from a clean
 * background. Mouse handling on pbxMain is a small state machine held in lAction. MouseDown
 * records the press point and every shape's location in lOriShapeLocation and picks the action;
 * MouseMove draws previews for move, resize, box selection or a pending connection; MouseUp
 * commits the move or the box selection. Drag and resize positions are computed from the
 * press-time snapshot plus total mouse travel, and lOriShapeLocation is indexed by the same
 * positions as lListShapes. refresh must have built lBitmapOriginalDrawingArea before any redraw
 * clones it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Diagramer {
	public partial class Form1 : System.Windows.Forms.Form {
		#region private members
		private string SoftWareName = "Pathway Diagrammer 1.0";
		/// <summary>
		/// Bitmap currently holding the drawn shapes; previews clone it and draw on the copy so
		/// temporary lines never stay in it.
		/// </summary>
		private Bitmap lBitmapdrawingArea;
		/// <summary>
		/// Blank white background at pbxMain's size, rebuilt by refresh and cloned at the start of
		/// each full repaint.
		/// </summary>
		private Bitmap lBitmapOriginalDrawingArea;
		private Bitmap lBitmapGlyph;
		private Bitmap lBitmapTheme;
		/// <summary>
		/// Drawing order: a higher index is painted later and so appears on top, which is why
		/// SelectShapes scans from the end.
		/// </summary>
		private List<Shape> lListShapes = new List<Shape>();
		private List<Shape> lGlyphList = new List<Shape>();
		private List<Shape> lThemeList = new List<Shape>();
		/// <summary>
		/// The current-theme sample that btnTheme_Click copies a shape's style into.
		/// </summary>
		private Node lThemeSample;
		private List<Shape> lCopyList = new List<Shape>();
		/// <summary>
		/// Shared step counter: Connect uses it to tell the first picked shape from the second, and
		/// DrawSelectionBoxSet reuses it to count shapes caught by the box.
		/// </summary>
		private int counter;
		private int GlyphSelected = 0;
		/// <summary>
		/// Indices into lListShapes of the two shapes picked for a new connection; MouseMove treats
		/// -1 in the first slot as no start shape picked yet.
		/// </summary>
		private int[] pBLine;
		/// <summary>
		/// Index of the current shape in lListShapes, or -1 when nothing is current.
		/// </summary>
		private int selected;
		/// <summary>
		/// True after a box selection caught more than one shape; SelectShapes then keeps the group
		/// instead of deselecting the others.
		/// </summary>
		private bool multiSelection = false;
		/// <summary>
		/// Press point of the current mouse gesture; all drag, resize and preview math measures
		/// from it.
		/// </summary>
		private Point lMouseDown;
		/// <summary>
		/// Location of each shape at press time, in the same order as lListShapes, so entry a
		/// belongs to lListShapes[a].
		/// </summary>
		private List<Point> lOriShapeLocation = new List<Point>();
		private Action lAction = Action.None;
		private ShapeGenre lShapeGenre;
		/// <summary>
		/// Which part of the shape was hit on press (center, an edge or a corner); DrawResize uses
		/// it to decide which sides move.
		/// </summary>
		private CollisionType lCollisionType;
		private string[] data;
		private string[] data2;
		private Color[] color;
		private UndoRedo lUnDo = new UndoRedo();
		/// <summary>
		/// Size of the selected shape at press time; resize adds mouse travel to it rather than to
		/// the live size.
		/// </summary>
		private Size lOriShapeSize;
		private string fileName = "No Title";
		private System.Drawing.Printing.PageSettings pgSettings = new System.Drawing.Printing.PageSettings();
		private int ThemeSelected = -1;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem saveImageToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem largeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem smallToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mediumToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem connectorControlsToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton newToolStripButton;
		private System.Windows.Forms.ToolStripButton openToolStripButton;
		private System.Windows.Forms.ToolStripButton saveToolStripButton;
		private System.Windows.Forms.ToolStripButton tsbSaveImage;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripButton tsbDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton helpToolStripButton;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusX;
		private System.Windows.Forms.ToolStripStatusLabel statusY;
		private System.Windows.Forms.ToolStripStatusLabel statusSelected;
		private System.Windows.Forms.FontDialog fontD;
		private System.Windows.Forms.ColorDialog colorD;
		private System.Windows.Forms.OpenFileDialog oFD;
		private System.Windows.Forms.SaveFileDialog sFD;
		private System.Windows.Forms.TabControl tbcLeft;
		private System.Windows.Forms.TabPage tpgGlyph;
		private System.Windows.Forms.TabPage tpgImage;
		private System.Windows.Forms.TabPage tpgProperty;
		private System.Windows.Forms.TabControl tbcRight;
		private System.Windows.Forms.TabPage tpgGraph;
		private System.Windows.Forms.PictureBox pbxMain;
		private System.Windows.Forms.TabPage tpgNode;
		private System.Windows.Forms.TabPage tpgRelation;
		private System.Windows.Forms.ToolStripButton tspInsConnection;
		private System.Windows.Forms.ToolStripButton tsbInsNode;
		private System.Windows.Forms.ToolStripMenuItem straightenConnectionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton tsbInsText;
		private System.Windows.Forms.ToolStripButton tsbProp;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox cbxItems;
		private System.Windows.Forms.Panel pnlGlyph;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStripButton UndoButton;
		private System.Windows.Forms.ToolStripButton RedoButton;
		private System.Windows.Forms.ToolStripButton cutToolStripButton;
		private System.Windows.Forms.ToolStripButton copyToolStripButton;
		private System.Windows.Forms.ToolStripButton pasteToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem loadImageToolStripMenuItem;
		private System.Windows.Forms.Panel pnlTheme;
		private System.Windows.Forms.ContextMenuStrip cmuMain;
		private System.Windows.Forms.ToolStripMenuItem cmsSendBackward;
		private System.Windows.Forms.ToolStripMenuItem cmsBringForward;
		private System.Windows.Forms.ToolStripMenuItem cmsSendToBack;
		private System.Windows.Forms.ToolStripMenuItem cmsBringtoFront;
		private System.Windows.Forms.TextBox tbxFunction;
		private System.Windows.Forms.TextBox tbxName;
		private System.Windows.Forms.Label lblFunction;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Button btnLineColor;
		private System.Windows.Forms.Label lblLineWidth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.NumericUpDown nudLineWidth;
		private System.Windows.Forms.NumericUpDown nudH;
		private System.Windows.Forms.NumericUpDown nudY;
		private System.Windows.Forms.NumericUpDown nudW;
		private System.Windows.Forms.NumericUpDown nudX;
		private System.Windows.Forms.Label lblW;
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.Button btnFillColor;
		private System.Windows.Forms.Label lblFillColor;
		private System.Windows.Forms.Label lblFillTransparency;
		private System.Windows.Forms.NumericUpDown nudFillTransparency;
		private System.Windows.Forms.GroupBox gbxConnector;
		private System.Windows.Forms.Button btnFontColor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnHighLightColor;
		private System.Windows.Forms.Label lblHighLightColor;
		private System.Windows.Forms.GroupBox gbxRectangle;
		private System.Windows.Forms.Label lblScale;
		private System.Windows.Forms.Label lblGradientFocus;
		private System.Windows.Forms.NumericUpDown nudFocus;
		private System.Windows.Forms.NumericUpDown nudScale;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblGradientDirection;
		private System.Windows.Forms.ComboBox cbxGradientDirection;
		private System.Windows.Forms.GroupBox gbxText;
		private System.Windows.Forms.Button btnCenterColor;
		private System.Windows.Forms.Label lblCenterColor;
		private System.Windows.Forms.Button btnOutColor;
		private System.Windows.Forms.Label lblOutColor;
		private System.Windows.Forms.TextBox tbxCaption;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.ComboBox cbxTextHorizAlign;
		private System.Windows.Forms.Label lblHorizAlign;
		private System.Windows.Forms.Label lblGradientStyle;
		private System.Windows.Forms.Label lblRotation;
		private System.Windows.Forms.NumericUpDown nudRotation;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.Label lblFontColor;
		private System.Windows.Forms.Label lblFontStyle;
		private System.Windows.Forms.ComboBox cbxFontStyle;
		private System.Windows.Forms.ComboBox cbxTextVertAlign;
		private System.Windows.Forms.Label lblTextVertAlign;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.ComboBox cbxGradientStyle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel pnlProperty;
		private System.Windows.Forms.Label lblLineCap;
		private System.Windows.Forms.Label lblPenStyle;
		private System.Windows.Forms.Label lblLineDash;
		private System.Windows.Forms.Panel pnlHolder;
		private System.Windows.Forms.CheckBox ckbAutoFont;

		private System.Windows.Forms.Label lblFigLineCap;
		private System.Windows.Forms.ComboBox cbxLineCapStyle;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ToolStripMenuItem connectorMovesAlongToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.NumericUpDown nudColorStart;
		private System.Windows.Forms.NumericUpDown nudColorEnd;
		private System.Windows.Forms.NumericUpDown nudLineTransparency;
		private System.Windows.Forms.NumericUpDown nudHighlightColorTrans;
		private System.Windows.Forms.NumericUpDown nudFontColorTrans;
		private System.Windows.Forms.Panel pnlCurrentTheme;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnTheme;
		private ToolStripMenuItem printSetupToolStripMenuItem;
		private PageSetupDialog pageSetupDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private PrintPreviewDialog printPreviewDialog1;
		private PrintDialog printDialog1;
		private Splitter splitter1;
		private TreeView trvGroup;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem groupCtxMnu;
		private Splitter splitter2;
		private ContextMenuStrip cmuTreeGroup;
		private ToolStripMenuItem addTreeNewGroup;
		private ToolStripMenuItem addTreeThisGroup;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem selectTreeGroup;
		private ToolStripMenuItem deselectTreeGroup;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem removeTreeGroup;
		private ToolStripMenuItem copyImageToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem lockToolStripMenuItem;
		private ToolStripMenuItem unlockToolStripMenuItem;
		private Button btnLock;
		private ToolStripSeparator toolStripMenuItem5;
		private ToolStripMenuItem propertiesToolStripMenuItem;
		private ToolStripMenuItem insertTextToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem6;
		#endregion

		/// <summary>
		/// Builds the controls first, because refresh reads pbxMain's size and the setup calls
		/// below use the designer-created panels.
		/// </summary>
		public Form1() {
				InitializeComponent();

				this.Text = SoftWareName + " - " + fileName;
				// Creates the blank background before any redraw can clone it.
				refresh();
				// -1 means nothing is selected yet.
				selected = -1;

				// add glyph here
				pnlGlyph.Top = 0;
				pnlGlyph.Left = 0;
				pnlGlyph.Width = 100;
				pnlGlyph.Height = 200;
				SetupGlyph();

				pbxMain.AllowDrop = true;
				// Starts in select mode; MouseDown may switch to move, resize or box selection on
				// the first press.
				lAction = Action.Select;

				InitTheme();
				InitProperty();
		}

		private void Form1_Resize(object sender, EventArgs e) {
				// Rebuilds the background at the new size, which also drops the shapes from the
				// image, so ReDraw must follow to paint them back.
				refresh();
				ReDraw();
		}

		private void refresh() {
				// A new blank bitmap matching the current size of pbxMain; the old one is simply
				// replaced.
				lBitmapOriginalDrawingArea = new Bitmap(pbxMain.Width, pbxMain.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

				#region set Background color
				Graphics graphics = Graphics.FromImage(lBitmapOriginalDrawingArea);
				graphics.Clear(Color.White);
				graphics.Dispose();
				#endregion

				// The shown bitmap is a clone so later drawing never touches the blank background.
				lBitmapdrawingArea = (Bitmap)lBitmapOriginalDrawingArea.Clone();
				pbxMain.Image = lBitmapdrawingArea;
				pbxMain.Invalidate();
		}
		/// <summary>
		/// clear bitmap and draw all shapes in lListShapes.
		/// </summary>
		private void ReDraw() {
				// Starts from a clean copy of the background so moved or deleted shapes leave no
				// trace.
				lBitmapdrawingArea = (Bitmap)lBitmapOriginalDrawingArea.Clone();
				Graphics g = Graphics.FromImage(lBitmapdrawingArea);
				g.SmoothingMode = SmoothingMode.AntiAlias;
				// Draws in list order, so later shapes overlap earlier ones.
				for (int i = 0; i < lListShapes.Count; i++) {
						lListShapes[i].Draw(g);
				}
				pbxMain.Image = lBitmapdrawingArea;
				pbxMain.Invalidate();
				g.Dispose();
		}

		private void pbxMain_MouseDown(object sender, MouseEventArgs e) {
				// Stored for the whole gesture; MouseMove and MouseUp compute travel from this
				// point.
				lMouseDown = new Point(e.X, e.Y);
				// The status shows the selection as it was before this press is handled.
				setStatus(e);

				bool foundShape = false;
				// Snapshot of every shape's location is taken afresh on each press, keeping it in
				// step with lListShapes.
				lOriShapeLocation.Clear();
				// The loop does not stop at the first hit, so when shapes overlap the last hit in
				// the list, the topmost one, decides the cursor, collision type and selected
				// index.
				for (int a = 0; a < lListShapes.Count; a++) {
						Shape lShape = lListShapes[a];
						lOriShapeLocation.Add(lShape.Location);

						if (lShape.IsCollision(lMouseDown)) {
								this.Cursor = lShape.GetCursor();
								foundShape = true;
								lCollisionType = lShape.CollisionPosition;

								// Pressing an already selected shape keeps the current selection,
								// so a group can be dragged or resized; the center starts a move,
								// any other hit area starts a resize.
								if (lShape.IsSelected) {
										selected = a;
										if (lAction != Action.Connect) {
												if (lShape.CollisionPosition == CollisionType.Center)
														lAction = Action.Move;
												else {
														lAction = Action.ReSize;
												}
										}
								} else if (lAction != Action.Connect) {
										ClearSelection();
										lShape.IsSelected = true;
										selected = a;
										lAction = Action.Move;
										// The combo's first entry is the one ClearSelection picks,
										// so shape a sits at position a + 1.
										if (tbcLeft.SelectedTab == tpgProperty)
												cbxItems.SelectedIndex = a + 1;
								}
						}
				}
				// A press on empty canvas clears the selection and starts a rubber-band selection.
				if (!foundShape) {
						ClearSelection();
						selected = -1;
						lAction = Action.MultipleSelect;
				}

				switch (lAction) {
						case Action.None: break;
						case Action.Select: SelectShapes(); break;
						case Action.Move: break;
						case Action.MultipleSelect: break;
						case Action.Connect: Connect(lMouseDown); break;
						// Saves the size to resize from; DrawResize adds mouse travel to it on
						// every move.
						case Action.ReSize: lOriShapeSize = lListShapes[selected].Size; break;
						case Action.Rotate: break;
						default: break;
				}
		}

		private void ClearSelection() {
				foreach (Shape s in lListShapes) {
						s.IsSelected = false;
				}
				// The item list is only rebuilt when the property tab is showing.
				if (tbcLeft.SelectedTab == tpgProperty) {
						updateItemsList();
						cbxItems.SelectedIndex = 0;
				}
		}

		/// <summary>
		/// Each shape hit by the point advances counter: the first hit becomes the start shape, the
		/// second becomes the end, a line is drawn between them and the mode returns to select.
		/// Further hits only increase counter. counter has to be 0 when a new connection begins for
		/// the first hit to be taken as the start.
		/// </summary>
		private void Connect(Point pPoint) {
				for (int a = 0; a < lListShapes.Count; a++) {
						Shape lShapeNow = lListShapes[a];
						if (lShapeNow.IsCollision(pPoint)) {
								switch (counter) {
										case 0:
												pBLine[0] = a;
												break;
										case 1:
												pBLine[1] = a;
												DrawNewBLine(lListShapes[pBLine[0]], lListShapes[pBLine[1]]);
												lAction = Action.Select;
												break;
								}
								counter++;
						}
				}
		}
		/// <summary>
		/// Select the shapes, start from the last shape in the lListShapes.
		/// </summary>
		private void SelectShapes() {
				bool foundShape = false;
				selected = -1;
				int tmpSelect = -1;
				lOriShapeLocation.Clear();
				for (int a = lListShapes.Count - 1; a >= 0; a--) {
						Shape lShape = lListShapes[a];
						lOriShapeLocation.Insert(0, lShape.Location);
						if (lShape.IsCollision(lMouseDown)) {
								// Overwritten for every hit, so after the loop it holds the lowest
								// hit; tmpSelect keeps the topmost one and restores it below.
								selected = a;
								if (!foundShape) {
										// Clicking a shape that was not already selected ends any
										// group selection.
										if (!lShape.IsSelected)
												multiSelection = false;
										lShape.IsSelected = true;
										foundShape = true;
										// Offset from press point to shape corner; for a shape at
										// (100, 60) pressed at (130, 75) this is (-30, -15).
										Point offset = new Point(lShape.Location.X - lMouseDown.X, lShape.Location.Y - lMouseDown.Y);
										lShape.MouseOffset = offset;
										tmpSelect = a;
								}
						}
				}
				// Example: shapes 0 and 2 both under the point; the loop hits 2 first (tmpSelect
				// 2), then 0 sets selected to 0, and this restores 2.
				if (foundShape == true) {
						selected = tmpSelect;
				}

				// Unless a group is being kept, every shape other than the selected one is
				// deselected; with nothing hit, all are deselected.
				if (selected == -1 || multiSelection == false) {
						multiSelection = false;
						for (int a = 0; a < lListShapes.Count; a++) {
								Shape lShape = lListShapes[a];
								if (selected != a)
										lShape.IsSelected = false;
						}
				}

				updateItemsList();
		}

		private void pbxMain_MouseMove(object sender, MouseEventArgs e) {
				Point lMouseNow = new Point(e.X, e.Y);
				setStatus(e);
				// While connecting, a dotted line follows the mouse once a start shape has been
				// picked.
				if ((lAction == Action.Connect) && (pBLine[0] != -1)) {
						DrawTmpLine(lMouseNow);
				}

				// Drag, resize and box previews only run with the left button held.
				if (e.Button == MouseButtons.Left) {
						switch (lAction) {
								case Action.None: break;
								case Action.Select: break;
								// Each move step marks the file as modified, since the shapes'
								// locations change live during the drag.
								case Action.Move: DragShapes(lMouseNow); fileModified(); break;
								case Action.MultipleSelect: DrawSelectionBox(lMouseNow); break;
								case Action.Connect: break;
								case Action.ReSize: DrawResize(lMouseNow); fileModified(); break;
								case Action.Rotate: break;
								default: break;
						}
				}
		}

		/// <summary>
		/// New size is press-time size plus mouse travel; dragging a left or top edge also moves
		/// the location so the opposite edge stays put. Example, left edge: shape at X 100, width
		/// 50, pressed at X 100, mouse now at 80 gives width 100 - 80 + 50 = 70 and X 100 - 70 + 50
		/// = 80, so the right edge stays at 150.
		/// </summary>
		private void DrawResize(Point lMouseNow) {
				int nowWidth = lOriShapeSize.Width;
				int nowHeight = lOriShapeSize.Height;

				// A locked shape is neither resized nor redrawn.
				if (!lListShapes[selected].IsLocked) {
						switch (lCollisionType) {
								case CollisionType.Missed: break;
								case CollisionType.Center: break;
								case CollisionType.LeftEdge:
										nowWidth = lMouseDown.X - lMouseNow.X + lOriShapeSize.Width;
										if (nowWidth > 0)
												lListShapes[selected].Location = new Point(lOriShapeLocation[selected].X - nowWidth + lOriShapeSize.Width, lOriShapeLocation[selected].Y);
										break;
								case CollisionType.RightEdge:
										nowWidth = lMouseNow.X - lMouseDown.X + lOriShapeSize.Width;
										break;
								case CollisionType.TopEdge:
										nowHeight = lMouseDown.Y - lMouseNow.Y + lOriShapeSize.Height;
										if (nowHeight > 0)
												lListShapes[selected].Location = new Point(lOriShapeLocation[selected].X - nowWidth + lOriShapeSize.Width, lOriShapeLocation[selected].Y - nowHeight + lOriShapeSize.Height);
										break;
								case CollisionType.BottomEdge:
										nowHeight = lMouseNow.Y - lMouseDown.Y + lOriShapeSize.Height;
										break;
								case CollisionType.TopLeftCorner:
										nowWidth = lMouseDown.X - lMouseNow.X + lOriShapeSize.Width;
										nowHeight = lMouseDown.Y - lMouseNow.Y + lOriShapeSize.Height;
										if (nowWidth > 0 && nowHeight > 0)
												lListShapes[selected].Location = new Point(lOriShapeLocation[selected].X - nowWidth + lOriShapeSize.Width, lOriShapeLocation[selected].Y - nowHeight + lOriShapeSize.Height);
										break;
								case CollisionType.TopRightCorner:
										nowWidth = lMouseNow.X - lMouseDown.X + lOriShapeSize.Width;
										nowHeight = lMouseDown.Y - lMouseNow.Y + lOriShapeSize.Height;
										if (nowWidth > 0 && nowHeight > 0)
												lListShapes[selected].Location = new Point(lOriShapeLocation[selected].X, lOriShapeLocation[selected].Y - nowHeight + lOriShapeSize.Height);
										break;
								case CollisionType.BottomLeftCorner:
										nowWidth = -lMouseNow.X + lMouseDown.X + lOriShapeSize.Width;
										nowHeight = lMouseNow.Y - lMouseDown.Y + lOriShapeSize.Height;
										if (nowWidth > 0 && nowHeight > 0)
												lListShapes[selected].Location = new Point(lOriShapeLocation[selected].X - nowWidth + lOriShapeSize.Width, lOriShapeLocation[selected].Y);
										break;
								case CollisionType.BottomRightCorner:
										nowWidth = lMouseNow.X - lMouseDown.X + lOriShapeSize.Width;
										nowHeight = lMouseNow.Y - lMouseDown.Y + lOriShapeSize.Height;
										break;
						}
						// A width or height of zero or less is ignored, so dragging an edge past
						// the opposite one leaves the last valid size in place.
						if (nowWidth > 0 && nowHeight > 0)
								lListShapes[selected].Size = new Size(nowWidth, nowHeight);

						ReDraw();
				}
		}

		/// <summary>
		/// Draws on a clone of the current image so each frame shows only one dotted line;
		/// lBitmapdrawingArea itself is not marked.
		/// </summary>
		private void DrawTmpLine(Point lMouseNow) {
				Bitmap lBitmapDrawingArea = (Bitmap)lBitmapdrawingArea.Clone();
				Graphics g = Graphics.FromImage(lBitmapDrawingArea);

				g.SmoothingMode = SmoothingMode.HighSpeed;
				Pen p = new System.Drawing.Pen(Color.Black);
				p.DashStyle = DashStyle.Dot;
				g.DrawLine(p, lMouseNow, lMouseDown);
				p.Dispose();

				g.Dispose();
				pbxMain.Image = lBitmapDrawingArea;
				pbxMain.Invalidate();
		}
		/// <summary>
		/// Same clone-per-frame approach as DrawTmpLine, so the dotted box never builds up on the
		/// image.
		/// </summary>
		private void DrawSelectionBox(Point lMouseNow) {
				Bitmap lBitmapDrawingArea = (Bitmap)lBitmapdrawingArea.Clone();
				Graphics g = Graphics.FromImage(lBitmapDrawingArea);

				g.SmoothingMode = SmoothingMode.HighSpeed;
				Pen p = new System.Drawing.Pen(Color.Black);
				p.DashStyle = DashStyle.Dot;
				g.DrawRectangle(p, RectangleFromPoints(lMouseNow, lMouseDown));
				p.Dispose();

				g.Dispose();
				pbxMain.Image = lBitmapDrawingArea;
				pbxMain.Invalidate();
		}

		/// <summary>
		/// Each frame places every selected, unlocked shape at its press-time location plus the
		/// total mouse travel, clamps it to pbxMain, and redraws all shapes from a clean
		/// background. Working from the snapshot instead of the previous frame means small mouse
		/// steps do not add up errors.
		/// </summary>
		private void DragShapes(Point lMouseNow) {
				// The background is reset here, and this frame's drawing goes into a separate
				// clone that becomes the shown image.
				lBitmapdrawingArea = (Bitmap)lBitmapOriginalDrawingArea.Clone();
				Bitmap lBitmapDrawingArea = (Bitmap)lBitmapdrawingArea.Clone();
				Graphics g = Graphics.FromImage(lBitmapDrawingArea);

				g.SmoothingMode = SmoothingMode.HighSpeed;
				int xPos = 0;
				int yPos = 0;
				for (int a = 0; a < lListShapes.Count; a++) {
						Shape lShape = lListShapes[a];
						if (lShape.IsSelected && !lShape.IsLocked) {
								xPos = lOriShapeLocation[a].X + lMouseNow.X - lMouseDown.X;
								yPos = lOriShapeLocation[a].Y + lMouseNow.Y - lMouseDown.Y;
								// Clamps keep the whole shape on the canvas: with pbxMain 500 wide
								// and a shape 100 wide, an xPos of 450 becomes 400.
								if (xPos < 0)
										xPos = 0;
								if (yPos < 0)
										yPos = 0;
								if (xPos > pbxMain.Width - lShape.Size.Width)
										xPos = pbxMain.Width - lShape.Size.Width;
								if (yPos > pbxMain.Height - lShape.Size.Height)
										yPos = pbxMain.Height - lShape.Size.Height;
								lShape.Location = new Point(xPos, yPos);

								// Connectors joined by UID to a moved shape are told to follow,
								// with the same travel and their own press-time location.
								// Connectors with neither end selected are set not to follow.
								if (connectorMovesAlongToolStripMenuItem.Checked && !lShape.IsConnector) {
										for (int i = 0; i < lListShapes.Count; i++) {
												Shape s = lListShapes[i];
												if (s.IsConnector) {
														Connector s1 = (Connector)s;
														if (lListShapes[a].UID == s1.ShapeStart.UID || lListShapes[a].UID == s1.ShapeEnd.UID) {
																s1.Follow = true;
																s1.MouseDelta = new Point(lMouseNow.X - lMouseDown.X, lMouseNow.Y - lMouseDown.Y);
																s1.ArtBoardSize = pbxMain.Size;
																s1.OriLocation = lOriShapeLocation[i];
														} else if (!s1.ShapeStart.IsSelected && !s1.ShapeEnd.IsSelected)
																s1.Follow = false;
												}
										}
								}
						}
						// Every shape is drawn, selected or not, so the frame is complete.
						lShape.Draw(g);
				}
				g.Dispose();
				pbxMain.Image = lBitmapDrawingArea;
				pbxMain.Invalidate();
		}

		/// <summary>
		/// Normalizes two corners given in any order, for example (50, 80) and (10, 20) give a
		/// rectangle at (10, 20) with size 40 by 60.
		/// </summary>
		private Rectangle RectangleFromPoints(Point p1, Point p2) {
				int x1 = Math.Min(p1.X, p2.X);
				int y1 = Math.Min(p1.Y, p2.Y);
				int w = Math.Abs(p1.X - p2.X);
				int h = Math.Abs(p1.Y - p2.Y);
				return new Rectangle(x1, y1, w, h);
		}

		#region util function
		private void setStatus(MouseEventArgs e) {
				statusX.Text = "X: " + e.X;
				statusY.Text = "Y: " + e.Y;
				statusSelected.Text = "Selected: " + selected;
		}

		#endregion

		/// <summary>
		/// The resize was already applied during MouseMove, so on release ReSize only refreshes the
		/// item list; Move needs DragShapesSet to place shapes at the release point.
		/// </summary>
		private void pbxMain_MouseUp(object sender, MouseEventArgs e) {
				Point lMouseUp = new Point(e.X, e.Y);
				this.Cursor = DefaultCursor;
				switch (lAction) {
						case Action.None: break;
						case Action.Select: break;
						case Action.Move: DragShapesSet(lMouseUp); updateItemsList(); break;
						case Action.MultipleSelect: DrawSelectionBoxSet(lMouseUp); break;
						case Action.Connect: break;
						case Action.ReSize: updateItemsList(); break;
						case Action.Rotate: break;
						default: break;
				}
		}
		/// <summary>
		/// Adds every shape that IsCollision reports for the dragged rectangle to the selection;
		/// earlier selections were already cleared at press. counter is reset to count the hits,
		/// and more than one hit turns on multiSelection so the next press on one of them keeps the
		/// group. selected ends up as the last hit in list order, or keeps -1 when nothing was
		/// caught.
		/// </summary>
		private void DrawSelectionBoxSet(Point lMouseUp) {
				// This repaint goes into lBitmapdrawingArea itself, so the dotted box preview is
				// dropped and the image is left clean.
				lBitmapdrawingArea = (Bitmap)lBitmapOriginalDrawingArea.Clone();
				Graphics gr = Graphics.FromImage(lBitmapdrawingArea);
				gr.SmoothingMode = SmoothingMode.AntiAlias;
				Rectangle rect = RectangleFromPoints(lMouseUp, lMouseDown);

				counter = 0;
				for (int a = 0; a < lListShapes.Count; a++) {
						Shape lShape = lListShapes[a];
						if (lShape.IsCollision(rect)) {
								lShape.IsSelected = true;
								counter++;
								selected = a;
						}
						lShape.Draw(gr);
				}
				if (counter > 1) {
						multiSelection = true;
				}
				gr.Dispose();
				pbxMain.Image = lBitmapdrawingArea;
				pbxMain.Invalidate();
		}

		/// <summary>
		/// Commits the move at the release point using the same clamping as DragShapes, then writes
		/// each shape's final location back into lOriShapeLocation so the snapshot matches the
		/// shapes until the next press.
		/// </summary>
		private void DragShapesSet(Point lMouseUp) {
				lBitmapdrawingArea = (Bitmap)lBitmapOriginalDrawingArea.Clone();
				Graphics gr = Graphics.FromImage(lBitmapdrawingArea);
				gr.SmoothingMode = SmoothingMode.AntiAlias;
				int xPos = 0;
				int yPos = 0;
				for (int a = 0; a < lListShapes.Count; a++) {
						Shape lShape = lListShapes[a];
						if (lShape.IsSelected && !lShape.IsLocked) {
								xPos = lOriShapeLocation[a].X + lMouseUp.X - lMouseDown.X;
								yPos = lOriShapeLocation[a].Y + lMouseUp.Y - lMouseDown.Y;
								if (xPos < 0)
										xPos = 0;
								if (yPos < 0)
										yPos = 0;
								if (xPos > pbxMain.Width - lShape.Size.Width)
										xPos = pbxMain.Width - lShape.Size.Width;
								if (yPos > pbxMain.Height - lShape.Size.Height)
										yPos = pbxMain.Height - lShape.Size.Height;
								lShape.Location = new Point(xPos, yPos);
						}
						// Connectors are drawn before Follow is switched off, so this final frame
						// still places them with the drag.
						lShape.Draw(gr);
						// Connectors follow only while a drag goes on.
						if (lShape.IsConnector)
								((Connector)lShape).Follow = false;

						lOriShapeLocation[a] = lShape.Location;
				}
				gr.Dispose();
				pbxMain.Image = lBitmapdrawingArea;
				pbxMain.Invalidate();
		}
	}
}
