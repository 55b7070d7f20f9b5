namespace Diagramer {
	partial class Form1 {
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
				this.components = new System.ComponentModel.Container();
				this.menuStrip1 = new System.Windows.Forms.MenuStrip();
				this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
				this.newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
				this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
				this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
				this.saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
				this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.loadImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
				this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.printSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
				this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
				this.undoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
				this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
				this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
				this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.copyImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.largeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.smallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
				this.connectorMovesAlongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.connectorControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.straightenConnectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStrip1 = new System.Windows.Forms.ToolStrip();
				this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
				this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
				this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
				this.tsbSaveImage = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
				this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
				this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
				this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
				this.tsbDelete = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
				this.UndoButton = new System.Windows.Forms.ToolStripButton();
				this.RedoButton = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
				this.tsbInsNode = new System.Windows.Forms.ToolStripButton();
				this.tspInsConnection = new System.Windows.Forms.ToolStripButton();
				this.tsbInsText = new System.Windows.Forms.ToolStripButton();
				this.tsbProp = new System.Windows.Forms.ToolStripButton();
				this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
				this.statusStrip = new System.Windows.Forms.StatusStrip();
				this.statusX = new System.Windows.Forms.ToolStripStatusLabel();
				this.statusY = new System.Windows.Forms.ToolStripStatusLabel();
				this.statusSelected = new System.Windows.Forms.ToolStripStatusLabel();
				this.tbcLeft = new System.Windows.Forms.TabControl();
				this.tpgGlyph = new System.Windows.Forms.TabPage();
				this.panel1 = new System.Windows.Forms.Panel();
				this.pnlGlyph = new System.Windows.Forms.Panel();
				this.tpgImage = new System.Windows.Forms.TabPage();
				this.panel3 = new System.Windows.Forms.Panel();
				this.pnlCurrentTheme = new System.Windows.Forms.Panel();
				this.btnTheme = new System.Windows.Forms.Button();
				this.panel2 = new System.Windows.Forms.Panel();
				this.pnlTheme = new System.Windows.Forms.Panel();
				this.tpgProperty = new System.Windows.Forms.TabPage();
				this.cbxItems = new System.Windows.Forms.ComboBox();
				this.pnlHolder = new System.Windows.Forms.Panel();
				this.pnlProperty = new System.Windows.Forms.Panel();
				this.groupBox1 = new System.Windows.Forms.GroupBox();
				this.lblName = new System.Windows.Forms.Label();
				this.tbxName = new System.Windows.Forms.TextBox();
				this.lblFunction = new System.Windows.Forms.Label();
				this.tbxFunction = new System.Windows.Forms.TextBox();
				this.lblX = new System.Windows.Forms.Label();
				this.nudX = new System.Windows.Forms.NumericUpDown();
				this.lblY = new System.Windows.Forms.Label();
				this.nudY = new System.Windows.Forms.NumericUpDown();
				this.lblW = new System.Windows.Forms.Label();
				this.nudW = new System.Windows.Forms.NumericUpDown();
				this.label2 = new System.Windows.Forms.Label();
				this.nudH = new System.Windows.Forms.NumericUpDown();
				this.btnLock = new System.Windows.Forms.Button();
				this.gbxConnector = new System.Windows.Forms.GroupBox();
				this.lblLineWidth = new System.Windows.Forms.Label();
				this.nudLineWidth = new System.Windows.Forms.NumericUpDown();
				this.label4 = new System.Windows.Forms.Label();
				this.lblPenStyle = new System.Windows.Forms.Label();
				this.btnLineColor = new System.Windows.Forms.Button();
				this.nudLineTransparency = new System.Windows.Forms.NumericUpDown();
				this.lblLineCap = new System.Windows.Forms.Label();
				this.cbxLineCapStyle = new System.Windows.Forms.ComboBox();
				this.lblLineDash = new System.Windows.Forms.Label();
				this.lblFigLineCap = new System.Windows.Forms.Label();
				this.groupBox2 = new System.Windows.Forms.GroupBox();
				this.lblFillColor = new System.Windows.Forms.Label();
				this.btnFillColor = new System.Windows.Forms.Button();
				this.nudFillTransparency = new System.Windows.Forms.NumericUpDown();
				this.lblHighLightColor = new System.Windows.Forms.Label();
				this.btnHighLightColor = new System.Windows.Forms.Button();
				this.nudHighlightColorTrans = new System.Windows.Forms.NumericUpDown();
				this.lblFillTransparency = new System.Windows.Forms.Label();
				this.gbxRectangle = new System.Windows.Forms.GroupBox();
				this.lblGradientStyle = new System.Windows.Forms.Label();
				this.cbxGradientStyle = new System.Windows.Forms.ComboBox();
				this.lblOutColor = new System.Windows.Forms.Label();
				this.btnOutColor = new System.Windows.Forms.Button();
				this.nudColorStart = new System.Windows.Forms.NumericUpDown();
				this.lblCenterColor = new System.Windows.Forms.Label();
				this.btnCenterColor = new System.Windows.Forms.Button();
				this.nudColorEnd = new System.Windows.Forms.NumericUpDown();
				this.lblGradientFocus = new System.Windows.Forms.Label();
				this.nudFocus = new System.Windows.Forms.NumericUpDown();
				this.lblScale = new System.Windows.Forms.Label();
				this.nudScale = new System.Windows.Forms.NumericUpDown();
				this.lblGradientDirection = new System.Windows.Forms.Label();
				this.cbxGradientDirection = new System.Windows.Forms.ComboBox();
				this.label3 = new System.Windows.Forms.Label();
				this.gbxText = new System.Windows.Forms.GroupBox();
				this.lblCaption = new System.Windows.Forms.Label();
				this.tbxCaption = new System.Windows.Forms.TextBox();
				this.lblFont = new System.Windows.Forms.Label();
				this.btnFont = new System.Windows.Forms.Button();
				this.lblFontColor = new System.Windows.Forms.Label();
				this.btnFontColor = new System.Windows.Forms.Button();
				this.nudFontColorTrans = new System.Windows.Forms.NumericUpDown();
				this.label1 = new System.Windows.Forms.Label();
				this.lblFontStyle = new System.Windows.Forms.Label();
				this.cbxFontStyle = new System.Windows.Forms.ComboBox();
				this.lblHorizAlign = new System.Windows.Forms.Label();
				this.cbxTextHorizAlign = new System.Windows.Forms.ComboBox();
				this.lblTextVertAlign = new System.Windows.Forms.Label();
				this.cbxTextVertAlign = new System.Windows.Forms.ComboBox();
				this.lblRotation = new System.Windows.Forms.Label();
				this.nudRotation = new System.Windows.Forms.NumericUpDown();
				this.ckbAutoFont = new System.Windows.Forms.CheckBox();
				this.btnApply = new System.Windows.Forms.Button();
				this.splitter1 = new System.Windows.Forms.Splitter();
				this.trvGroup = new System.Windows.Forms.TreeView();
				this.splitter2 = new System.Windows.Forms.Splitter();
				this.tbcRight = new System.Windows.Forms.TabControl();
				this.tpgGraph = new System.Windows.Forms.TabPage();
				this.pbxMain = new System.Windows.Forms.PictureBox();
				this.tpgNode = new System.Windows.Forms.TabPage();
				this.tpgRelation = new System.Windows.Forms.TabPage();
				this.cmuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
				this.cmsBringtoFront = new System.Windows.Forms.ToolStripMenuItem();
				this.cmsBringForward = new System.Windows.Forms.ToolStripMenuItem();
				this.cmsSendBackward = new System.Windows.Forms.ToolStripMenuItem();
				this.cmsSendToBack = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
				this.groupCtxMnu = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
				this.lockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.unlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
				this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.insertTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
				this.cmuTreeGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
				this.addTreeNewGroup = new System.Windows.Forms.ToolStripMenuItem();
				this.addTreeThisGroup = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
				this.selectTreeGroup = new System.Windows.Forms.ToolStripMenuItem();
				this.deselectTreeGroup = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
				this.removeTreeGroup = new System.Windows.Forms.ToolStripMenuItem();
				this.fontD = new System.Windows.Forms.FontDialog();
				this.colorD = new System.Windows.Forms.ColorDialog();
				this.oFD = new System.Windows.Forms.OpenFileDialog();
				this.sFD = new System.Windows.Forms.SaveFileDialog();
				this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
				this.printDocument1 = new System.Drawing.Printing.PrintDocument();
				this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
				this.printDialog1 = new System.Windows.Forms.PrintDialog();
				((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudW)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudH)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudLineTransparency)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudFillTransparency)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudHighlightColorTrans)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudColorStart)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudColorEnd)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudFocus)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudScale)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudFontColorTrans)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.nudRotation)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.pbxMain)).BeginInit();
				this.menuStrip1.SuspendLayout();
				this.toolStrip1.SuspendLayout();
				this.statusStrip.SuspendLayout();
				this.tbcLeft.SuspendLayout();
				this.tpgGlyph.SuspendLayout();
				this.panel1.SuspendLayout();
				this.tpgImage.SuspendLayout();
				this.panel3.SuspendLayout();
				this.panel2.SuspendLayout();
				this.tpgProperty.SuspendLayout();
				this.pnlHolder.SuspendLayout();
				this.pnlProperty.SuspendLayout();
				this.groupBox1.SuspendLayout();
				this.gbxConnector.SuspendLayout();
				this.groupBox2.SuspendLayout();
				this.gbxRectangle.SuspendLayout();
				this.gbxText.SuspendLayout();
				this.tbcRight.SuspendLayout();
				this.tpgGraph.SuspendLayout();
				this.cmuMain.SuspendLayout();
				this.cmuTreeGroup.SuspendLayout();
				this.SuspendLayout();
				// 
				// menuStrip1
				// 
				this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.fileToolStripMenuItem1,
					this.editToolStripMenuItem1,
					this.viewToolStripMenuItem,
					this.helpToolStripMenuItem});
				this.menuStrip1.Location = new System.Drawing.Point(0, 0);
				this.menuStrip1.Name = "menuStrip1";
				this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
				this.menuStrip1.TabIndex = 0;
				// 
				// fileToolStripMenuItem1
				// 
				this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.newToolStripMenuItem1,
					this.openToolStripMenuItem1,
					this.toolStripSeparator3,
					this.saveToolStripMenuItem1,
					this.saveAsToolStripMenuItem1,
					this.saveImageToolStripMenuItem,
					this.loadImageToolStripMenuItem,
					this.toolStripSeparator4,
					this.printToolStripMenuItem,
					this.printPreviewToolStripMenuItem,
					this.printSetupToolStripMenuItem,
					this.toolStripSeparator5,
					this.exitToolStripMenuItem});
				this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
				this.fileToolStripMenuItem1.Text = "&File";
				// 
				// newToolStripMenuItem1
				// 
				this.newToolStripMenuItem1.Name = "newToolStripMenuItem1";
				this.newToolStripMenuItem1.Text = "&New";
				this.newToolStripMenuItem1.Click += new System.EventHandler(this.newToolStripButton_Click);
				// 
				// openToolStripMenuItem1
				// 
				this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
				this.openToolStripMenuItem1.Text = "&Open...";
				this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripButton_Click);
				// 
				// toolStripSeparator3
				// 
				this.toolStripSeparator3.Name = "toolStripSeparator3";
				// 
				// saveToolStripMenuItem1
				// 
				this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
				this.saveToolStripMenuItem1.Text = "&Save";
				this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripButton_Click);
				// 
				// saveAsToolStripMenuItem1
				// 
				this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
				this.saveAsToolStripMenuItem1.Text = "Save &As...";
				this.saveAsToolStripMenuItem1.Click += new System.EventHandler(this.saveAsToolStripMenuItem1_Click);
				// 
				// saveImageToolStripMenuItem
				// 
				this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
				this.saveImageToolStripMenuItem.Text = "Save &Image...";
				this.saveImageToolStripMenuItem.Click += new System.EventHandler(this.tsbSaveImage_Click);
				// 
				// loadImageToolStripMenuItem
				// 
				this.loadImageToolStripMenuItem.Name = "loadImageToolStripMenuItem";
				this.loadImageToolStripMenuItem.Text = "&Load Image...";
				this.loadImageToolStripMenuItem.Click += new System.EventHandler(this.loadImageToolStripMenuItem_Click);
				// 
				// toolStripSeparator4
				// 
				this.toolStripSeparator4.Name = "toolStripSeparator4";
				// 
				// printToolStripMenuItem
				// 
				this.printToolStripMenuItem.Name = "printToolStripMenuItem";
				this.printToolStripMenuItem.Text = "&Print...";
				this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
				// 
				// printPreviewToolStripMenuItem
				// 
				this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
				this.printPreviewToolStripMenuItem.Text = "Print Pre&view";
				this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
				// 
				// printSetupToolStripMenuItem
				// 
				this.printSetupToolStripMenuItem.Name = "printSetupToolStripMenuItem";
				this.printSetupToolStripMenuItem.Text = "Page Set&up...";
				this.printSetupToolStripMenuItem.Click += new System.EventHandler(this.printSetupToolStripMenuItem_Click);
				// 
				// toolStripSeparator5
				// 
				this.toolStripSeparator5.Name = "toolStripSeparator5";
				// 
				// exitToolStripMenuItem
				// 
				this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
				this.exitToolStripMenuItem.Text = "E&xit";
				this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
				// 
				// editToolStripMenuItem1
				// 
				this.editToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.undoToolStripMenuItem1,
					this.redoToolStripMenuItem,
					this.toolStripSeparator6,
					this.cutToolStripMenuItem,
					this.copyToolStripMenuItem,
					this.pasteToolStripMenuItem,
					this.toolStripSeparator7,
					this.selectAllToolStripMenuItem,
					this.copyImageToolStripMenuItem});
				this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
				this.editToolStripMenuItem1.Text = "&Edit";
				// 
				// undoToolStripMenuItem1
				// 
				this.undoToolStripMenuItem1.Name = "undoToolStripMenuItem1";
				this.undoToolStripMenuItem1.Text = "&Undo";
				this.undoToolStripMenuItem1.Click += new System.EventHandler(this.UndoButton_Click);
				// 
				// redoToolStripMenuItem
				// 
				this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
				this.redoToolStripMenuItem.Text = "&Redo";
				this.redoToolStripMenuItem.Click += new System.EventHandler(this.RedoButton_Click);
				// 
				// toolStripSeparator6
				// 
				this.toolStripSeparator6.Name = "toolStripSeparator6";
				// 
				// cutToolStripMenuItem
				// 
				this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
				this.cutToolStripMenuItem.Text = "Cu&t";
				this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripButton_Click);
				// 
				// copyToolStripMenuItem
				// 
				this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
				this.copyToolStripMenuItem.Text = "&Copy";
				this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripButton_Click_1);
				// 
				// pasteToolStripMenuItem
				// 
				this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
				this.pasteToolStripMenuItem.Text = "&Paste";
				this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripButton_Click);
				// 
				// toolStripSeparator7
				// 
				this.toolStripSeparator7.Name = "toolStripSeparator7";
				// 
				// selectAllToolStripMenuItem
				// 
				this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
				this.selectAllToolStripMenuItem.Text = "Select &All";
				this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
				// 
				// copyImageToolStripMenuItem
				// 
				this.copyImageToolStripMenuItem.Name = "copyImageToolStripMenuItem";
				this.copyImageToolStripMenuItem.Text = "Copy &Image";
				this.copyImageToolStripMenuItem.Click += new System.EventHandler(this.copyImageToolStripMenuItem_Click);
				// 
				// viewToolStripMenuItem
				// 
				this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.largeToolStripMenuItem,
					this.mediumToolStripMenuItem,
					this.smallToolStripMenuItem,
					this.noneToolStripMenuItem,
					this.toolStripSeparator8,
					this.connectorMovesAlongToolStripMenuItem,
					this.connectorControlsToolStripMenuItem});
				this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
				this.viewToolStripMenuItem.Text = "&View";
				// 
				// largeToolStripMenuItem
				// 
				this.largeToolStripMenuItem.Name = "largeToolStripMenuItem";
				this.largeToolStripMenuItem.Text = "&Large";
				this.largeToolStripMenuItem.Click += new System.EventHandler(this.largeToolStripMenuItem_Click);
				// 
				// mediumToolStripMenuItem
				// 
				this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
				this.mediumToolStripMenuItem.Text = "&Medium";
				this.mediumToolStripMenuItem.Click += new System.EventHandler(this.mediumToolStripMenuItem_Click);
				// 
				// smallToolStripMenuItem
				// 
				this.smallToolStripMenuItem.Name = "smallToolStripMenuItem";
				this.smallToolStripMenuItem.Text = "&Small";
				this.smallToolStripMenuItem.Click += new System.EventHandler(this.smallToolStripMenuItem_Click);
				// 
				// noneToolStripMenuItem
				// 
				this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
				this.noneToolStripMenuItem.Text = "&None";
				this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
				// 
				// toolStripSeparator8
				// 
				this.toolStripSeparator8.Name = "toolStripSeparator8";
				// 
				// connectorMovesAlongToolStripMenuItem
				// 
				this.connectorMovesAlongToolStripMenuItem.Name = "connectorMovesAlongToolStripMenuItem";
				this.connectorMovesAlongToolStripMenuItem.Text = "Connector Moves &Along";
				this.connectorMovesAlongToolStripMenuItem.Click += new System.EventHandler(this.connectorMovesAlongToolStripMenuItem_Click);
				// 
				// connectorControlsToolStripMenuItem
				// 
				this.connectorControlsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.straightenConnectionsToolStripMenuItem});
				this.connectorControlsToolStripMenuItem.Name = "connectorControlsToolStripMenuItem";
				this.connectorControlsToolStripMenuItem.Text = "&Connector Controls";
				// 
				// straightenConnectionsToolStripMenuItem
				// 
				this.straightenConnectionsToolStripMenuItem.Name = "straightenConnectionsToolStripMenuItem";
				this.straightenConnectionsToolStripMenuItem.Text = "S&traighten Connections";
				this.straightenConnectionsToolStripMenuItem.Click += new System.EventHandler(this.straightenConnectionsToolStripMenuItem_Click);
				// 
				// helpToolStripMenuItem
				// 
				this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.contentsToolStripMenuItem,
					this.aboutToolStripMenuItem});
				this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
				this.helpToolStripMenuItem.Text = "&Help";
				// 
				// contentsToolStripMenuItem
				// 
				this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
				this.contentsToolStripMenuItem.Text = "&Contents";
				this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
				// 
				// aboutToolStripMenuItem
				// 
				this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
				this.aboutToolStripMenuItem.Text = "&About...";
				this.aboutToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripButton_Click);
				// 
				// toolStrip1
				// 
				this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.newToolStripButton,
					this.openToolStripButton,
					this.saveToolStripButton,
					this.tsbSaveImage,
					this.toolStripSeparator,
					this.cutToolStripButton,
					this.copyToolStripButton,
					this.pasteToolStripButton,
					this.tsbDelete,
					this.toolStripSeparator1,
					this.UndoButton,
					this.RedoButton,
					this.toolStripSeparator2,
					this.tsbInsNode,
					this.tspInsConnection,
					this.tsbInsText,
					this.tsbProp,
					this.helpToolStripButton});
				this.toolStrip1.Location = new System.Drawing.Point(0, 24);
				this.toolStrip1.Name = "toolStrip1";
				this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
				this.toolStrip1.TabIndex = 1;
				// 
				// newToolStripButton
				// 
				this.newToolStripButton.Name = "newToolStripButton";
				this.newToolStripButton.Text = "New";
				this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
				// 
				// openToolStripButton
				// 
				this.openToolStripButton.Name = "openToolStripButton";
				this.openToolStripButton.Text = "Open";
				this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
				// 
				// saveToolStripButton
				// 
				this.saveToolStripButton.Name = "saveToolStripButton";
				this.saveToolStripButton.Text = "Save";
				this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
				// 
				// tsbSaveImage
				// 
				this.tsbSaveImage.Name = "tsbSaveImage";
				this.tsbSaveImage.Text = "Save Image";
				this.tsbSaveImage.Click += new System.EventHandler(this.tsbSaveImage_Click);
				// 
				// toolStripSeparator
				// 
				this.toolStripSeparator.Name = "toolStripSeparator";
				// 
				// cutToolStripButton
				// 
				this.cutToolStripButton.Name = "cutToolStripButton";
				this.cutToolStripButton.Text = "Cut";
				this.cutToolStripButton.Click += new System.EventHandler(this.cutToolStripButton_Click);
				// 
				// copyToolStripButton
				// 
				this.copyToolStripButton.Name = "copyToolStripButton";
				this.copyToolStripButton.Text = "Copy";
				this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click_1);
				// 
				// pasteToolStripButton
				// 
				this.pasteToolStripButton.Name = "pasteToolStripButton";
				this.pasteToolStripButton.Text = "Paste";
				this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripButton_Click);
				// 
				// tsbDelete
				// 
				this.tsbDelete.Name = "tsbDelete";
				this.tsbDelete.Text = "Delete";
				this.tsbDelete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
				// 
				// toolStripSeparator1
				// 
				this.toolStripSeparator1.Name = "toolStripSeparator1";
				// 
				// UndoButton
				// 
				this.UndoButton.Name = "UndoButton";
				this.UndoButton.Text = "Undo";
				this.UndoButton.Click += new System.EventHandler(this.UndoButton_Click);
				// 
				// RedoButton
				// 
				this.RedoButton.Name = "RedoButton";
				this.RedoButton.Text = "Redo";
				this.RedoButton.Click += new System.EventHandler(this.RedoButton_Click);
				this.RedoButton.Image = global::Diagramer.Properties.Resources.Edit_redoHL;
				// 
				// toolStripSeparator2
				// 
				this.toolStripSeparator2.Name = "toolStripSeparator2";
				// 
				// tsbInsNode
				// 
				this.tsbInsNode.Name = "tsbInsNode";
				this.tsbInsNode.Text = "Node";
				this.tsbInsNode.Click += new System.EventHandler(this.nodeToolStripMenuItem_Click);
				// 
				// tspInsConnection
				// 
				this.tspInsConnection.Name = "tspInsConnection";
				this.tspInsConnection.Text = "Connection";
				this.tspInsConnection.Click += new System.EventHandler(this.connectionToolStripMenuItem_Click);
				// 
				// tsbInsText
				// 
				this.tsbInsText.Name = "tsbInsText";
				this.tsbInsText.Text = "Text";
				this.tsbInsText.Click += new System.EventHandler(this.tsbInsText_Click);
				// 
				// tsbProp
				// 
				this.tsbProp.Name = "tsbProp";
				this.tsbProp.Text = "Properties";
				this.tsbProp.Click += new System.EventHandler(this.tsbProp_Click);
				this.tsbProp.Image = global::Diagramer.Properties.Resources.EditInformation;
				// 
				// helpToolStripButton
				// 
				this.helpToolStripButton.Name = "helpToolStripButton";
				this.helpToolStripButton.Text = "Help";
				this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
				// 
				// statusStrip
				// 
				this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.statusX,
					this.statusY,
					this.statusSelected});
				this.statusStrip.Location = new System.Drawing.Point(0, 678);
				this.statusStrip.Name = "statusStrip";
				this.statusStrip.Size = new System.Drawing.Size(1000, 22);
				this.statusStrip.TabIndex = 2;
				// 
				// statusX
				// 
				this.statusX.Name = "statusX";
				this.statusX.Size = new System.Drawing.Size(80, 17);
				this.statusX.Text = "X: 0";
				// 
				// statusY
				// 
				this.statusY.Name = "statusY";
				this.statusY.Size = new System.Drawing.Size(80, 17);
				this.statusY.Text = "Y: 0";
				// 
				// statusSelected
				// 
				this.statusSelected.Name = "statusSelected";
				this.statusSelected.Size = new System.Drawing.Size(80, 17);
				this.statusSelected.Text = "Selected: -1";
				// 
				// tbcLeft
				// 
				this.tbcLeft.Controls.Add(this.tpgGlyph);
				this.tbcLeft.Controls.Add(this.tpgImage);
				this.tbcLeft.Controls.Add(this.tpgProperty);
				this.tbcLeft.Dock = System.Windows.Forms.DockStyle.Left;
				this.tbcLeft.Location = new System.Drawing.Point(0, 49);
				this.tbcLeft.Name = "tbcLeft";
				this.tbcLeft.Size = new System.Drawing.Size(240, 629);
				this.tbcLeft.TabIndex = 3;
				this.tbcLeft.SelectedIndex = 0;
				this.tbcLeft.SelectedIndexChanged += new System.EventHandler(this.tbcLeft_SelectedIndexChanged);
				// 
				// tpgGlyph
				// 
				this.tpgGlyph.Controls.Add(this.panel1);
				this.tpgGlyph.Location = new System.Drawing.Point(4, 22);
				this.tpgGlyph.Name = "tpgGlyph";
				this.tpgGlyph.Size = new System.Drawing.Size(232, 603);
				this.tpgGlyph.TabIndex = 0;
				this.tpgGlyph.Text = "Glyph";
				this.tpgGlyph.UseVisualStyleBackColor = true;
				// 
				// panel1
				// 
				this.panel1.AutoScroll = true;
				this.panel1.Controls.Add(this.pnlGlyph);
				this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
				this.panel1.Location = new System.Drawing.Point(0, 0);
				this.panel1.Name = "panel1";
				this.panel1.Size = new System.Drawing.Size(232, 603);
				this.panel1.TabIndex = 0;
				// 
				// pnlGlyph
				// 
				this.pnlGlyph.BackColor = System.Drawing.Color.White;
				this.pnlGlyph.Location = new System.Drawing.Point(0, 0);
				this.pnlGlyph.Name = "pnlGlyph";
				this.pnlGlyph.Size = new System.Drawing.Size(200, 1220);
				this.pnlGlyph.TabIndex = 0;
				this.pnlGlyph.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlGlyph_Paint);
				this.pnlGlyph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlGlyph_MouseClick);
				this.pnlGlyph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlGlyph_MouseMove);
				// 
				// tpgImage
				// 
				this.tpgImage.Controls.Add(this.panel2);
				this.tpgImage.Controls.Add(this.panel3);
				this.tpgImage.Location = new System.Drawing.Point(4, 22);
				this.tpgImage.Name = "tpgImage";
				this.tpgImage.Size = new System.Drawing.Size(232, 603);
				this.tpgImage.TabIndex = 1;
				this.tpgImage.Text = "Theme";
				this.tpgImage.UseVisualStyleBackColor = true;
				// 
				// panel3
				// 
				this.panel3.Controls.Add(this.btnTheme);
				this.panel3.Controls.Add(this.pnlCurrentTheme);
				this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
				this.panel3.Location = new System.Drawing.Point(0, 0);
				this.panel3.Name = "panel3";
				this.panel3.Size = new System.Drawing.Size(232, 32);
				this.panel3.TabIndex = 0;
				// 
				// pnlCurrentTheme
				// 
				this.pnlCurrentTheme.Location = new System.Drawing.Point(3, 3);
				this.pnlCurrentTheme.Name = "pnlCurrentTheme";
				this.pnlCurrentTheme.Size = new System.Drawing.Size(46, 26);
				this.pnlCurrentTheme.TabIndex = 0;
				this.pnlCurrentTheme.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCurrentTheme_Paint);
				// 
				// btnTheme
				// 
				this.btnTheme.Location = new System.Drawing.Point(55, 4);
				this.btnTheme.Name = "btnTheme";
				this.btnTheme.Size = new System.Drawing.Size(100, 23);
				this.btnTheme.TabIndex = 1;
				this.btnTheme.Text = "Copy Style";
				this.btnTheme.UseVisualStyleBackColor = true;
				this.btnTheme.Click += new System.EventHandler(this.btnTheme_Click);
				// 
				// panel2
				// 
				this.panel2.AutoScroll = true;
				this.panel2.Controls.Add(this.pnlTheme);
				this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
				this.panel2.Location = new System.Drawing.Point(0, 32);
				this.panel2.Name = "panel2";
				this.panel2.Size = new System.Drawing.Size(232, 571);
				this.panel2.TabIndex = 1;
				// 
				// pnlTheme
				// 
				this.pnlTheme.BackColor = System.Drawing.Color.White;
				this.pnlTheme.Location = new System.Drawing.Point(0, 0);
				this.pnlTheme.Name = "pnlTheme";
				this.pnlTheme.Size = new System.Drawing.Size(200, 1600);
				this.pnlTheme.TabIndex = 0;
				this.pnlTheme.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTheme_Paint);
				this.pnlTheme.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTheme_MouseMove);
				this.pnlTheme.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTheme_MouseUp);
				// 
				// tpgProperty
				// 
				this.tpgProperty.Controls.Add(this.pnlHolder);
				this.tpgProperty.Controls.Add(this.cbxItems);
				this.tpgProperty.Location = new System.Drawing.Point(4, 22);
				this.tpgProperty.Name = "tpgProperty";
				this.tpgProperty.Size = new System.Drawing.Size(232, 603);
				this.tpgProperty.TabIndex = 2;
				this.tpgProperty.Text = "Property";
				this.tpgProperty.UseVisualStyleBackColor = true;
				// 
				// cbxItems
				// 
				this.cbxItems.Dock = System.Windows.Forms.DockStyle.Top;
				this.cbxItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cbxItems.Location = new System.Drawing.Point(0, 0);
				this.cbxItems.Name = "cbxItems";
				this.cbxItems.Size = new System.Drawing.Size(232, 21);
				this.cbxItems.TabIndex = 0;
				this.cbxItems.SelectedIndexChanged += new System.EventHandler(this.cbxItems_SelectedIndexChanged);
				// 
				// pnlHolder
				// 
				this.pnlHolder.AutoScroll = true;
				this.pnlHolder.Controls.Add(this.pnlProperty);
				this.pnlHolder.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnlHolder.Location = new System.Drawing.Point(0, 21);
				this.pnlHolder.Name = "pnlHolder";
				this.pnlHolder.Size = new System.Drawing.Size(232, 582);
				this.pnlHolder.TabIndex = 1;
				// 
				// pnlProperty
				// 
				this.pnlProperty.Controls.Add(this.groupBox1);
				this.pnlProperty.Controls.Add(this.gbxConnector);
				this.pnlProperty.Controls.Add(this.groupBox2);
				this.pnlProperty.Controls.Add(this.gbxRectangle);
				this.pnlProperty.Controls.Add(this.gbxText);
				this.pnlProperty.Controls.Add(this.btnApply);
				this.pnlProperty.Location = new System.Drawing.Point(0, 0);
				this.pnlProperty.Name = "pnlProperty";
				this.pnlProperty.Size = new System.Drawing.Size(206, 820);
				this.pnlProperty.TabIndex = 0;
				this.pnlProperty.Visible = false;
				// 
				// groupBox1
				// 
				this.groupBox1.Controls.Add(this.lblName);
				this.groupBox1.Controls.Add(this.tbxName);
				this.groupBox1.Controls.Add(this.lblFunction);
				this.groupBox1.Controls.Add(this.tbxFunction);
				this.groupBox1.Controls.Add(this.lblX);
				this.groupBox1.Controls.Add(this.nudX);
				this.groupBox1.Controls.Add(this.lblY);
				this.groupBox1.Controls.Add(this.nudY);
				this.groupBox1.Controls.Add(this.lblW);
				this.groupBox1.Controls.Add(this.nudW);
				this.groupBox1.Controls.Add(this.label2);
				this.groupBox1.Controls.Add(this.nudH);
				this.groupBox1.Controls.Add(this.btnLock);
				this.groupBox1.Location = new System.Drawing.Point(3, 0);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Size = new System.Drawing.Size(200, 150);
				this.groupBox1.TabIndex = 0;
				this.groupBox1.TabStop = false;
				this.groupBox1.Text = "General";
				// 
				// lblName
				// 
				this.lblName.AutoSize = true;
				this.lblName.Location = new System.Drawing.Point(6, 22);
				this.lblName.Name = "lblName";
				this.lblName.Size = new System.Drawing.Size(60, 13);
				this.lblName.TabIndex = 0;
				this.lblName.Text = "Name";
				// 
				// tbxName
				// 
				this.tbxName.Location = new System.Drawing.Point(70, 19);
				this.tbxName.Name = "tbxName";
				this.tbxName.Size = new System.Drawing.Size(120, 20);
				this.tbxName.TabIndex = 1;
				this.tbxName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbxName_KeyUp);
				this.tbxName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbxName_MouseClick);
				// 
				// lblFunction
				// 
				this.lblFunction.AutoSize = true;
				this.lblFunction.Location = new System.Drawing.Point(6, 48);
				this.lblFunction.Name = "lblFunction";
				this.lblFunction.Size = new System.Drawing.Size(60, 13);
				this.lblFunction.TabIndex = 2;
				this.lblFunction.Text = "Function";
				// 
				// tbxFunction
				// 
				this.tbxFunction.Location = new System.Drawing.Point(70, 45);
				this.tbxFunction.Name = "tbxFunction";
				this.tbxFunction.Size = new System.Drawing.Size(120, 20);
				this.tbxFunction.TabIndex = 3;
				this.tbxFunction.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbxFunction_KeyUp);
				this.tbxFunction.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbxFunction_MouseClick);
				// 
				// lblX
				// 
				this.lblX.AutoSize = true;
				this.lblX.Location = new System.Drawing.Point(6, 74);
				this.lblX.Name = "lblX";
				this.lblX.Size = new System.Drawing.Size(20, 13);
				this.lblX.TabIndex = 4;
				this.lblX.Text = "X";
				// 
				// nudX
				// 
				this.nudX.Location = new System.Drawing.Point(26, 71);
				this.nudX.Name = "nudX";
				this.nudX.Size = new System.Drawing.Size(68, 20);
				this.nudX.TabIndex = 5;
				this.nudX.Maximum = new decimal(new int[] {
					100000,
					0,
					0,
					0});
				this.nudX.Minimum = new decimal(new int[] {
					100000,
					0,
					0,
					-2147483648});
				this.nudX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudX_KeyUp);
				// 
				// lblY
				// 
				this.lblY.AutoSize = true;
				this.lblY.Location = new System.Drawing.Point(100, 74);
				this.lblY.Name = "lblY";
				this.lblY.Size = new System.Drawing.Size(20, 13);
				this.lblY.TabIndex = 6;
				this.lblY.Text = "Y";
				// 
				// nudY
				// 
				this.nudY.Location = new System.Drawing.Point(122, 71);
				this.nudY.Name = "nudY";
				this.nudY.Size = new System.Drawing.Size(68, 20);
				this.nudY.TabIndex = 7;
				this.nudY.Maximum = new decimal(new int[] {
					100000,
					0,
					0,
					0});
				this.nudY.Minimum = new decimal(new int[] {
					100000,
					0,
					0,
					-2147483648});
				this.nudY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudY_KeyUp);
				// 
				// lblW
				// 
				this.lblW.AutoSize = true;
				this.lblW.Location = new System.Drawing.Point(6, 100);
				this.lblW.Name = "lblW";
				this.lblW.Size = new System.Drawing.Size(20, 13);
				this.lblW.TabIndex = 8;
				this.lblW.Text = "W";
				// 
				// nudW
				// 
				this.nudW.Location = new System.Drawing.Point(26, 97);
				this.nudW.Name = "nudW";
				this.nudW.Size = new System.Drawing.Size(68, 20);
				this.nudW.TabIndex = 9;
				this.nudW.Maximum = new decimal(new int[] {
					100000,
					0,
					0,
					0});
				this.nudW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudW_KeyUp);
				// 
				// label2
				// 
				this.label2.AutoSize = true;
				this.label2.Location = new System.Drawing.Point(100, 100);
				this.label2.Name = "label2";
				this.label2.Size = new System.Drawing.Size(20, 13);
				this.label2.TabIndex = 10;
				this.label2.Text = "H";
				// 
				// nudH
				// 
				this.nudH.Location = new System.Drawing.Point(122, 97);
				this.nudH.Name = "nudH";
				this.nudH.Size = new System.Drawing.Size(68, 20);
				this.nudH.TabIndex = 11;
				this.nudH.Maximum = new decimal(new int[] {
					100000,
					0,
					0,
					0});
				this.nudH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudH_KeyUp);
				// 
				// btnLock
				// 
				this.btnLock.Location = new System.Drawing.Point(6, 122);
				this.btnLock.Name = "btnLock";
				this.btnLock.Size = new System.Drawing.Size(30, 23);
				this.btnLock.TabIndex = 12;
				this.btnLock.Text = "U";
				this.btnLock.UseVisualStyleBackColor = false;
				this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
				// 
				// gbxConnector
				// 
				this.gbxConnector.Controls.Add(this.lblLineWidth);
				this.gbxConnector.Controls.Add(this.nudLineWidth);
				this.gbxConnector.Controls.Add(this.label4);
				this.gbxConnector.Controls.Add(this.lblPenStyle);
				this.gbxConnector.Controls.Add(this.btnLineColor);
				this.gbxConnector.Controls.Add(this.nudLineTransparency);
				this.gbxConnector.Controls.Add(this.lblLineCap);
				this.gbxConnector.Controls.Add(this.cbxLineCapStyle);
				this.gbxConnector.Controls.Add(this.lblLineDash);
				this.gbxConnector.Controls.Add(this.lblFigLineCap);
				this.gbxConnector.Location = new System.Drawing.Point(3, 154);
				this.gbxConnector.Name = "gbxConnector";
				this.gbxConnector.Size = new System.Drawing.Size(200, 130);
				this.gbxConnector.TabIndex = 0;
				this.gbxConnector.TabStop = false;
				this.gbxConnector.Text = "Line";
				// 
				// lblLineWidth
				// 
				this.lblLineWidth.AutoSize = true;
				this.lblLineWidth.Location = new System.Drawing.Point(6, 22);
				this.lblLineWidth.Name = "lblLineWidth";
				this.lblLineWidth.Size = new System.Drawing.Size(60, 13);
				this.lblLineWidth.TabIndex = 0;
				this.lblLineWidth.Text = "Width";
				// 
				// nudLineWidth
				// 
				this.nudLineWidth.DecimalPlaces = 1;
				this.nudLineWidth.Increment = new decimal(new int[] {
					5,
					0,
					0,
					65536});
				this.nudLineWidth.Location = new System.Drawing.Point(70, 19);
				this.nudLineWidth.Name = "nudLineWidth";
				this.nudLineWidth.Size = new System.Drawing.Size(60, 20);
				this.nudLineWidth.TabIndex = 1;
				this.nudLineWidth.Maximum = new decimal(new int[] {
					100,
					0,
					0,
					0});
				this.nudLineWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudLineWidth_KeyUp);
				// 
				// label4
				// 
				this.label4.AutoSize = true;
				this.label4.Location = new System.Drawing.Point(136, 22);
				this.label4.Name = "label4";
				this.label4.Size = new System.Drawing.Size(50, 13);
				this.label4.TabIndex = 2;
				this.label4.Text = "Alpha";
				// 
				// lblPenStyle
				// 
				this.lblPenStyle.AutoSize = true;
				this.lblPenStyle.Location = new System.Drawing.Point(6, 48);
				this.lblPenStyle.Name = "lblPenStyle";
				this.lblPenStyle.Size = new System.Drawing.Size(60, 13);
				this.lblPenStyle.TabIndex = 3;
				this.lblPenStyle.Text = "Colour";
				// 
				// btnLineColor
				// 
				this.btnLineColor.Location = new System.Drawing.Point(70, 45);
				this.btnLineColor.Name = "btnLineColor";
				this.btnLineColor.Size = new System.Drawing.Size(60, 23);
				this.btnLineColor.TabIndex = 4;
				this.btnLineColor.Text = "";
				this.btnLineColor.UseVisualStyleBackColor = false;
				this.btnLineColor.Click += new System.EventHandler(this.btnLineColor_Click);
				// 
				// nudLineTransparency
				// 
				this.nudLineTransparency.Location = new System.Drawing.Point(136, 45);
				this.nudLineTransparency.Name = "nudLineTransparency";
				this.nudLineTransparency.Size = new System.Drawing.Size(54, 20);
				this.nudLineTransparency.TabIndex = 5;
				this.nudLineTransparency.Maximum = new decimal(new int[] {
					255,
					0,
					0,
					0});
				// 
				// lblLineCap
				// 
				this.lblLineCap.AutoSize = true;
				this.lblLineCap.Location = new System.Drawing.Point(6, 74);
				this.lblLineCap.Name = "lblLineCap";
				this.lblLineCap.Size = new System.Drawing.Size(60, 13);
				this.lblLineCap.TabIndex = 6;
				this.lblLineCap.Text = "Line cap";
				// 
				// cbxLineCapStyle
				// 
				this.cbxLineCapStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cbxLineCapStyle.Location = new System.Drawing.Point(70, 71);
				this.cbxLineCapStyle.Name = "cbxLineCapStyle";
				this.cbxLineCapStyle.Size = new System.Drawing.Size(120, 21);
				this.cbxLineCapStyle.TabIndex = 7;
				// 
				// lblLineDash
				// 
				this.lblLineDash.AutoSize = true;
				this.lblLineDash.Location = new System.Drawing.Point(6, 100);
				this.lblLineDash.Name = "lblLineDash";
				this.lblLineDash.Size = new System.Drawing.Size(60, 13);
				this.lblLineDash.TabIndex = 8;
				this.lblLineDash.Text = "Dash";
				// 
				// lblFigLineCap
				// 
				this.lblFigLineCap.AutoSize = true;
				this.lblFigLineCap.Location = new System.Drawing.Point(70, 100);
				this.lblFigLineCap.Name = "lblFigLineCap";
				this.lblFigLineCap.Size = new System.Drawing.Size(120, 13);
				this.lblFigLineCap.TabIndex = 9;
				this.lblFigLineCap.Text = "Dotted arrow";
				// 
				// groupBox2
				// 
				this.groupBox2.Controls.Add(this.lblFillColor);
				this.groupBox2.Controls.Add(this.btnFillColor);
				this.groupBox2.Controls.Add(this.nudFillTransparency);
				this.groupBox2.Controls.Add(this.lblHighLightColor);
				this.groupBox2.Controls.Add(this.btnHighLightColor);
				this.groupBox2.Controls.Add(this.nudHighlightColorTrans);
				this.groupBox2.Controls.Add(this.lblFillTransparency);
				this.groupBox2.Location = new System.Drawing.Point(3, 288);
				this.groupBox2.Name = "groupBox2";
				this.groupBox2.Size = new System.Drawing.Size(200, 80);
				this.groupBox2.TabIndex = 0;
				this.groupBox2.TabStop = false;
				this.groupBox2.Text = "Colours";
				// 
				// lblFillColor
				// 
				this.lblFillColor.AutoSize = true;
				this.lblFillColor.Location = new System.Drawing.Point(6, 22);
				this.lblFillColor.Name = "lblFillColor";
				this.lblFillColor.Size = new System.Drawing.Size(60, 13);
				this.lblFillColor.TabIndex = 0;
				this.lblFillColor.Text = "Fill";
				// 
				// btnFillColor
				// 
				this.btnFillColor.Location = new System.Drawing.Point(70, 19);
				this.btnFillColor.Name = "btnFillColor";
				this.btnFillColor.Size = new System.Drawing.Size(60, 23);
				this.btnFillColor.TabIndex = 1;
				this.btnFillColor.Text = "";
				this.btnFillColor.UseVisualStyleBackColor = false;
				this.btnFillColor.Click += new System.EventHandler(this.btnFillColor_Click);
				// 
				// nudFillTransparency
				// 
				this.nudFillTransparency.Location = new System.Drawing.Point(136, 19);
				this.nudFillTransparency.Name = "nudFillTransparency";
				this.nudFillTransparency.Size = new System.Drawing.Size(54, 20);
				this.nudFillTransparency.TabIndex = 2;
				this.nudFillTransparency.Maximum = new decimal(new int[] {
					255,
					0,
					0,
					0});
				this.nudFillTransparency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudFillTransparency_KeyUp);
				// 
				// lblHighLightColor
				// 
				this.lblHighLightColor.AutoSize = true;
				this.lblHighLightColor.Location = new System.Drawing.Point(6, 48);
				this.lblHighLightColor.Name = "lblHighLightColor";
				this.lblHighLightColor.Size = new System.Drawing.Size(60, 13);
				this.lblHighLightColor.TabIndex = 3;
				this.lblHighLightColor.Text = "Highlight";
				// 
				// btnHighLightColor
				// 
				this.btnHighLightColor.Location = new System.Drawing.Point(70, 45);
				this.btnHighLightColor.Name = "btnHighLightColor";
				this.btnHighLightColor.Size = new System.Drawing.Size(60, 23);
				this.btnHighLightColor.TabIndex = 4;
				this.btnHighLightColor.Text = "";
				this.btnHighLightColor.UseVisualStyleBackColor = false;
				this.btnHighLightColor.Click += new System.EventHandler(this.btnHighLightColor_Click);
				// 
				// nudHighlightColorTrans
				// 
				this.nudHighlightColorTrans.Location = new System.Drawing.Point(136, 45);
				this.nudHighlightColorTrans.Name = "nudHighlightColorTrans";
				this.nudHighlightColorTrans.Size = new System.Drawing.Size(54, 20);
				this.nudHighlightColorTrans.TabIndex = 5;
				this.nudHighlightColorTrans.Maximum = new decimal(new int[] {
					255,
					0,
					0,
					0});
				// 
				// lblFillTransparency
				// 
				this.lblFillTransparency.AutoSize = true;
				this.lblFillTransparency.Location = new System.Drawing.Point(136, 4);
				this.lblFillTransparency.Name = "lblFillTransparency";
				this.lblFillTransparency.Size = new System.Drawing.Size(50, 13);
				this.lblFillTransparency.TabIndex = 6;
				this.lblFillTransparency.Text = "Alpha";
				// 
				// gbxRectangle
				// 
				this.gbxRectangle.Controls.Add(this.lblGradientStyle);
				this.gbxRectangle.Controls.Add(this.cbxGradientStyle);
				this.gbxRectangle.Controls.Add(this.lblOutColor);
				this.gbxRectangle.Controls.Add(this.btnOutColor);
				this.gbxRectangle.Controls.Add(this.nudColorStart);
				this.gbxRectangle.Controls.Add(this.lblCenterColor);
				this.gbxRectangle.Controls.Add(this.btnCenterColor);
				this.gbxRectangle.Controls.Add(this.nudColorEnd);
				this.gbxRectangle.Controls.Add(this.lblGradientFocus);
				this.gbxRectangle.Controls.Add(this.nudFocus);
				this.gbxRectangle.Controls.Add(this.lblScale);
				this.gbxRectangle.Controls.Add(this.nudScale);
				this.gbxRectangle.Controls.Add(this.lblGradientDirection);
				this.gbxRectangle.Controls.Add(this.cbxGradientDirection);
				this.gbxRectangle.Controls.Add(this.label3);
				this.gbxRectangle.Location = new System.Drawing.Point(3, 372);
				this.gbxRectangle.Name = "gbxRectangle";
				this.gbxRectangle.Size = new System.Drawing.Size(200, 180);
				this.gbxRectangle.TabIndex = 0;
				this.gbxRectangle.TabStop = false;
				this.gbxRectangle.Text = "Gradient";
				// 
				// lblGradientStyle
				// 
				this.lblGradientStyle.AutoSize = true;
				this.lblGradientStyle.Location = new System.Drawing.Point(6, 22);
				this.lblGradientStyle.Name = "lblGradientStyle";
				this.lblGradientStyle.Size = new System.Drawing.Size(60, 13);
				this.lblGradientStyle.TabIndex = 0;
				this.lblGradientStyle.Text = "Style";
				// 
				// cbxGradientStyle
				// 
				this.cbxGradientStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cbxGradientStyle.Location = new System.Drawing.Point(70, 19);
				this.cbxGradientStyle.Name = "cbxGradientStyle";
				this.cbxGradientStyle.Size = new System.Drawing.Size(120, 21);
				this.cbxGradientStyle.TabIndex = 1;
				this.cbxGradientStyle.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbxGradientStyle_KeyUp);
				// 
				// lblOutColor
				// 
				this.lblOutColor.AutoSize = true;
				this.lblOutColor.Location = new System.Drawing.Point(6, 48);
				this.lblOutColor.Name = "lblOutColor";
				this.lblOutColor.Size = new System.Drawing.Size(60, 13);
				this.lblOutColor.TabIndex = 2;
				this.lblOutColor.Text = "Boundary";
				// 
				// btnOutColor
				// 
				this.btnOutColor.Location = new System.Drawing.Point(70, 45);
				this.btnOutColor.Name = "btnOutColor";
				this.btnOutColor.Size = new System.Drawing.Size(60, 23);
				this.btnOutColor.TabIndex = 3;
				this.btnOutColor.Text = "";
				this.btnOutColor.UseVisualStyleBackColor = false;
				this.btnOutColor.Click += new System.EventHandler(this.btnOutColor_Click);
				// 
				// nudColorStart
				// 
				this.nudColorStart.Location = new System.Drawing.Point(136, 45);
				this.nudColorStart.Name = "nudColorStart";
				this.nudColorStart.Size = new System.Drawing.Size(54, 20);
				this.nudColorStart.TabIndex = 4;
				this.nudColorStart.Maximum = new decimal(new int[] {
					255,
					0,
					0,
					0});
				// 
				// lblCenterColor
				// 
				this.lblCenterColor.AutoSize = true;
				this.lblCenterColor.Location = new System.Drawing.Point(6, 74);
				this.lblCenterColor.Name = "lblCenterColor";
				this.lblCenterColor.Size = new System.Drawing.Size(60, 13);
				this.lblCenterColor.TabIndex = 5;
				this.lblCenterColor.Text = "Centre";
				// 
				// btnCenterColor
				// 
				this.btnCenterColor.Location = new System.Drawing.Point(70, 71);
				this.btnCenterColor.Name = "btnCenterColor";
				this.btnCenterColor.Size = new System.Drawing.Size(60, 23);
				this.btnCenterColor.TabIndex = 6;
				this.btnCenterColor.Text = "";
				this.btnCenterColor.UseVisualStyleBackColor = false;
				this.btnCenterColor.Click += new System.EventHandler(this.btnCenterColor_Click);
				// 
				// nudColorEnd
				// 
				this.nudColorEnd.Location = new System.Drawing.Point(136, 71);
				this.nudColorEnd.Name = "nudColorEnd";
				this.nudColorEnd.Size = new System.Drawing.Size(54, 20);
				this.nudColorEnd.TabIndex = 7;
				this.nudColorEnd.Maximum = new decimal(new int[] {
					255,
					0,
					0,
					0});
				// 
				// lblGradientFocus
				// 
				this.lblGradientFocus.AutoSize = true;
				this.lblGradientFocus.Location = new System.Drawing.Point(6, 100);
				this.lblGradientFocus.Name = "lblGradientFocus";
				this.lblGradientFocus.Size = new System.Drawing.Size(60, 13);
				this.lblGradientFocus.TabIndex = 8;
				this.lblGradientFocus.Text = "Focus %";
				// 
				// nudFocus
				// 
				this.nudFocus.Location = new System.Drawing.Point(70, 97);
				this.nudFocus.Name = "nudFocus";
				this.nudFocus.Size = new System.Drawing.Size(60, 20);
				this.nudFocus.TabIndex = 9;
				this.nudFocus.Maximum = new decimal(new int[] {
					100,
					0,
					0,
					0});
				this.nudFocus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudFocus_KeyUp);
				// 
				// lblScale
				// 
				this.lblScale.AutoSize = true;
				this.lblScale.Location = new System.Drawing.Point(6, 126);
				this.lblScale.Name = "lblScale";
				this.lblScale.Size = new System.Drawing.Size(60, 13);
				this.lblScale.TabIndex = 10;
				this.lblScale.Text = "Scale %";
				// 
				// nudScale
				// 
				this.nudScale.Location = new System.Drawing.Point(70, 123);
				this.nudScale.Name = "nudScale";
				this.nudScale.Size = new System.Drawing.Size(60, 20);
				this.nudScale.TabIndex = 11;
				this.nudScale.Maximum = new decimal(new int[] {
					100,
					0,
					0,
					0});
				this.nudScale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudScale_KeyUp);
				// 
				// lblGradientDirection
				// 
				this.lblGradientDirection.AutoSize = true;
				this.lblGradientDirection.Location = new System.Drawing.Point(6, 152);
				this.lblGradientDirection.Name = "lblGradientDirection";
				this.lblGradientDirection.Size = new System.Drawing.Size(60, 13);
				this.lblGradientDirection.TabIndex = 12;
				this.lblGradientDirection.Text = "Direction";
				// 
				// cbxGradientDirection
				// 
				this.cbxGradientDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cbxGradientDirection.Location = new System.Drawing.Point(70, 149);
				this.cbxGradientDirection.Name = "cbxGradientDirection";
				this.cbxGradientDirection.Size = new System.Drawing.Size(120, 21);
				this.cbxGradientDirection.TabIndex = 13;
				this.cbxGradientDirection.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbxGradientDirection_KeyUp);
				// 
				// label3
				// 
				this.label3.AutoSize = true;
				this.label3.Location = new System.Drawing.Point(136, 4);
				this.label3.Name = "label3";
				this.label3.Size = new System.Drawing.Size(50, 13);
				this.label3.TabIndex = 14;
				this.label3.Text = "Alpha";
				// 
				// gbxText
				// 
				this.gbxText.Controls.Add(this.lblCaption);
				this.gbxText.Controls.Add(this.tbxCaption);
				this.gbxText.Controls.Add(this.lblFont);
				this.gbxText.Controls.Add(this.btnFont);
				this.gbxText.Controls.Add(this.lblFontColor);
				this.gbxText.Controls.Add(this.btnFontColor);
				this.gbxText.Controls.Add(this.nudFontColorTrans);
				this.gbxText.Controls.Add(this.label1);
				this.gbxText.Controls.Add(this.lblFontStyle);
				this.gbxText.Controls.Add(this.cbxFontStyle);
				this.gbxText.Controls.Add(this.lblHorizAlign);
				this.gbxText.Controls.Add(this.cbxTextHorizAlign);
				this.gbxText.Controls.Add(this.lblTextVertAlign);
				this.gbxText.Controls.Add(this.cbxTextVertAlign);
				this.gbxText.Controls.Add(this.lblRotation);
				this.gbxText.Controls.Add(this.nudRotation);
				this.gbxText.Controls.Add(this.ckbAutoFont);
				this.gbxText.Location = new System.Drawing.Point(3, 556);
				this.gbxText.Name = "gbxText";
				this.gbxText.Size = new System.Drawing.Size(200, 230);
				this.gbxText.TabIndex = 0;
				this.gbxText.TabStop = false;
				this.gbxText.Text = "Text";
				// 
				// lblCaption
				// 
				this.lblCaption.AutoSize = true;
				this.lblCaption.Location = new System.Drawing.Point(6, 22);
				this.lblCaption.Name = "lblCaption";
				this.lblCaption.Size = new System.Drawing.Size(60, 13);
				this.lblCaption.TabIndex = 0;
				this.lblCaption.Text = "Caption";
				// 
				// tbxCaption
				// 
				this.tbxCaption.Location = new System.Drawing.Point(70, 19);
				this.tbxCaption.Name = "tbxCaption";
				this.tbxCaption.Size = new System.Drawing.Size(120, 20);
				this.tbxCaption.TabIndex = 1;
				this.tbxCaption.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbxCaption_KeyUp);
				this.tbxCaption.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbxCaption_MouseClick);
				// 
				// lblFont
				// 
				this.lblFont.AutoSize = true;
				this.lblFont.Location = new System.Drawing.Point(6, 48);
				this.lblFont.Name = "lblFont";
				this.lblFont.Size = new System.Drawing.Size(60, 13);
				this.lblFont.TabIndex = 2;
				this.lblFont.Text = "Font";
				// 
				// btnFont
				// 
				this.btnFont.Location = new System.Drawing.Point(70, 45);
				this.btnFont.Name = "btnFont";
				this.btnFont.Size = new System.Drawing.Size(120, 23);
				this.btnFont.TabIndex = 3;
				this.btnFont.Text = "";
				this.btnFont.UseVisualStyleBackColor = false;
				this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
				// 
				// lblFontColor
				// 
				this.lblFontColor.AutoSize = true;
				this.lblFontColor.Location = new System.Drawing.Point(6, 74);
				this.lblFontColor.Name = "lblFontColor";
				this.lblFontColor.Size = new System.Drawing.Size(60, 13);
				this.lblFontColor.TabIndex = 4;
				this.lblFontColor.Text = "Colour";
				// 
				// btnFontColor
				// 
				this.btnFontColor.Location = new System.Drawing.Point(70, 71);
				this.btnFontColor.Name = "btnFontColor";
				this.btnFontColor.Size = new System.Drawing.Size(60, 23);
				this.btnFontColor.TabIndex = 5;
				this.btnFontColor.Text = "";
				this.btnFontColor.UseVisualStyleBackColor = false;
				this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
				// 
				// nudFontColorTrans
				// 
				this.nudFontColorTrans.Location = new System.Drawing.Point(136, 71);
				this.nudFontColorTrans.Name = "nudFontColorTrans";
				this.nudFontColorTrans.Size = new System.Drawing.Size(54, 20);
				this.nudFontColorTrans.TabIndex = 6;
				this.nudFontColorTrans.Maximum = new decimal(new int[] {
					255,
					0,
					0,
					0});
				// 
				// label1
				// 
				this.label1.AutoSize = true;
				this.label1.Location = new System.Drawing.Point(136, 4);
				this.label1.Name = "label1";
				this.label1.Size = new System.Drawing.Size(50, 13);
				this.label1.TabIndex = 7;
				this.label1.Text = "Alpha";
				// 
				// lblFontStyle
				// 
				this.lblFontStyle.AutoSize = true;
				this.lblFontStyle.Location = new System.Drawing.Point(6, 100);
				this.lblFontStyle.Name = "lblFontStyle";
				this.lblFontStyle.Size = new System.Drawing.Size(60, 13);
				this.lblFontStyle.TabIndex = 8;
				this.lblFontStyle.Text = "Style";
				// 
				// cbxFontStyle
				// 
				this.cbxFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cbxFontStyle.Location = new System.Drawing.Point(70, 97);
				this.cbxFontStyle.Name = "cbxFontStyle";
				this.cbxFontStyle.Size = new System.Drawing.Size(120, 21);
				this.cbxFontStyle.TabIndex = 9;
				this.cbxFontStyle.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbxFontStyle_KeyUp);
				// 
				// lblHorizAlign
				// 
				this.lblHorizAlign.AutoSize = true;
				this.lblHorizAlign.Location = new System.Drawing.Point(6, 126);
				this.lblHorizAlign.Name = "lblHorizAlign";
				this.lblHorizAlign.Size = new System.Drawing.Size(60, 13);
				this.lblHorizAlign.TabIndex = 10;
				this.lblHorizAlign.Text = "Horizontal";
				// 
				// cbxTextHorizAlign
				// 
				this.cbxTextHorizAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cbxTextHorizAlign.Location = new System.Drawing.Point(70, 123);
				this.cbxTextHorizAlign.Name = "cbxTextHorizAlign";
				this.cbxTextHorizAlign.Size = new System.Drawing.Size(120, 21);
				this.cbxTextHorizAlign.TabIndex = 11;
				this.cbxTextHorizAlign.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbxTextHorizAlign_KeyUp);
				// 
				// lblTextVertAlign
				// 
				this.lblTextVertAlign.AutoSize = true;
				this.lblTextVertAlign.Location = new System.Drawing.Point(6, 152);
				this.lblTextVertAlign.Name = "lblTextVertAlign";
				this.lblTextVertAlign.Size = new System.Drawing.Size(60, 13);
				this.lblTextVertAlign.TabIndex = 12;
				this.lblTextVertAlign.Text = "Vertical";
				// 
				// cbxTextVertAlign
				// 
				this.cbxTextVertAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cbxTextVertAlign.Location = new System.Drawing.Point(70, 149);
				this.cbxTextVertAlign.Name = "cbxTextVertAlign";
				this.cbxTextVertAlign.Size = new System.Drawing.Size(120, 21);
				this.cbxTextVertAlign.TabIndex = 13;
				this.cbxTextVertAlign.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbxTextVertAlign_KeyUp);
				// 
				// lblRotation
				// 
				this.lblRotation.AutoSize = true;
				this.lblRotation.Location = new System.Drawing.Point(6, 178);
				this.lblRotation.Name = "lblRotation";
				this.lblRotation.Size = new System.Drawing.Size(60, 13);
				this.lblRotation.TabIndex = 14;
				this.lblRotation.Text = "Rotation";
				// 
				// nudRotation
				// 
				this.nudRotation.Location = new System.Drawing.Point(70, 175);
				this.nudRotation.Name = "nudRotation";
				this.nudRotation.Size = new System.Drawing.Size(60, 20);
				this.nudRotation.TabIndex = 15;
				this.nudRotation.Maximum = new decimal(new int[] {
					360,
					0,
					0,
					0});
				this.nudRotation.Minimum = new decimal(new int[] {
					360,
					0,
					0,
					-2147483648});
				this.nudRotation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudRotation_KeyUp);
				// 
				// ckbAutoFont
				// 
				this.ckbAutoFont.AutoSize = true;
				this.ckbAutoFont.Location = new System.Drawing.Point(70, 201);
				this.ckbAutoFont.Name = "ckbAutoFont";
				this.ckbAutoFont.Size = new System.Drawing.Size(120, 17);
				this.ckbAutoFont.TabIndex = 16;
				this.ckbAutoFont.Text = "Auto font size";
				this.ckbAutoFont.UseVisualStyleBackColor = true;
				// 
				// btnApply
				// 
				this.btnApply.Location = new System.Drawing.Point(128, 793);
				this.btnApply.Name = "btnApply";
				this.btnApply.Size = new System.Drawing.Size(75, 23);
				this.btnApply.TabIndex = 5;
				this.btnApply.Text = "Apply";
				this.btnApply.UseVisualStyleBackColor = true;
				this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
				// 
				// splitter1
				// 
				this.splitter1.Location = new System.Drawing.Point(240, 49);
				this.splitter1.Name = "splitter1";
				this.splitter1.Size = new System.Drawing.Size(3, 629);
				this.splitter1.TabIndex = 4;
				// 
				// trvGroup
				// 
				this.trvGroup.ContextMenuStrip = this.cmuTreeGroup;
				this.trvGroup.Dock = System.Windows.Forms.DockStyle.Right;
				this.trvGroup.Location = new System.Drawing.Point(850, 49);
				this.trvGroup.Name = "trvGroup";
				this.trvGroup.Size = new System.Drawing.Size(150, 629);
				this.trvGroup.TabIndex = 6;
				this.trvGroup.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.trvGroup_AfterLabelEdit);
				this.trvGroup.DoubleClick += new System.EventHandler(this.trvGroup_DoubleClick);
				this.trvGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trvGroup_MouseUp);
				// 
				// splitter2
				// 
				this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
				this.splitter2.Location = new System.Drawing.Point(847, 49);
				this.splitter2.Name = "splitter2";
				this.splitter2.Size = new System.Drawing.Size(3, 629);
				this.splitter2.TabIndex = 5;
				// 
				// tbcRight
				// 
				this.tbcRight.Controls.Add(this.tpgGraph);
				this.tbcRight.Controls.Add(this.tpgNode);
				this.tbcRight.Controls.Add(this.tpgRelation);
				this.tbcRight.Dock = System.Windows.Forms.DockStyle.Fill;
				this.tbcRight.Location = new System.Drawing.Point(243, 49);
				this.tbcRight.Name = "tbcRight";
				this.tbcRight.Size = new System.Drawing.Size(604, 629);
				this.tbcRight.TabIndex = 7;
				this.tbcRight.SelectedIndex = 0;
				// 
				// tpgGraph
				// 
				this.tpgGraph.Controls.Add(this.pbxMain);
				this.tpgGraph.Location = new System.Drawing.Point(4, 22);
				this.tpgGraph.Name = "tpgGraph";
				this.tpgGraph.Size = new System.Drawing.Size(596, 603);
				this.tpgGraph.TabIndex = 0;
				this.tpgGraph.Text = "Diagram";
				this.tpgGraph.UseVisualStyleBackColor = true;
				// 
				// pbxMain
				// 
				this.pbxMain.BackColor = System.Drawing.Color.White;
				this.pbxMain.ContextMenuStrip = this.cmuMain;
				this.pbxMain.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pbxMain.Location = new System.Drawing.Point(0, 0);
				this.pbxMain.Name = "pbxMain";
				this.pbxMain.Size = new System.Drawing.Size(596, 603);
				this.pbxMain.TabIndex = 0;
				this.pbxMain.TabStop = false;
				this.pbxMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.pbxMain_DragDrop);
				this.pbxMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.pbxMain_DragEnter);
				this.pbxMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxMain_MouseDown);
				this.pbxMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbxMain_MouseMove);
				this.pbxMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxMain_MouseUp);
				// 
				// tpgNode
				// 
				this.tpgNode.Location = new System.Drawing.Point(4, 22);
				this.tpgNode.Name = "tpgNode";
				this.tpgNode.Size = new System.Drawing.Size(596, 603);
				this.tpgNode.TabIndex = 1;
				this.tpgNode.Text = "Node";
				this.tpgNode.UseVisualStyleBackColor = true;
				// 
				// tpgRelation
				// 
				this.tpgRelation.Location = new System.Drawing.Point(4, 22);
				this.tpgRelation.Name = "tpgRelation";
				this.tpgRelation.Size = new System.Drawing.Size(596, 603);
				this.tpgRelation.TabIndex = 2;
				this.tpgRelation.Text = "Relation";
				this.tpgRelation.UseVisualStyleBackColor = true;
				// 
				// cmuMain
				// 
				this.cmuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.cmsBringtoFront,
					this.cmsBringForward,
					this.cmsSendBackward,
					this.cmsSendToBack,
					this.toolStripMenuItem1,
					this.groupCtxMnu,
					this.toolStripMenuItem4,
					this.lockToolStripMenuItem,
					this.unlockToolStripMenuItem,
					this.toolStripMenuItem5,
					this.propertiesToolStripMenuItem,
					this.insertTextToolStripMenuItem,
					this.toolStripMenuItem6});
				this.cmuMain.Name = "cmuMain";
				this.cmuMain.Size = new System.Drawing.Size(170, 220);
				this.cmuMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
				// 
				// cmsBringtoFront
				// 
				this.cmsBringtoFront.Name = "cmsBringtoFront";
				this.cmsBringtoFront.Text = "Bring to &Front";
				// 
				// cmsBringForward
				// 
				this.cmsBringForward.Name = "cmsBringForward";
				this.cmsBringForward.Text = "Bring &Forward";
				// 
				// cmsSendBackward
				// 
				this.cmsSendBackward.Name = "cmsSendBackward";
				this.cmsSendBackward.Text = "Send &Backward";
				// 
				// cmsSendToBack
				// 
				this.cmsSendToBack.Name = "cmsSendToBack";
				this.cmsSendToBack.Text = "Send to Bac&k";
				// 
				// toolStripMenuItem1
				// 
				this.toolStripMenuItem1.Name = "toolStripMenuItem1";
				// 
				// groupCtxMnu
				// 
				this.groupCtxMnu.Name = "groupCtxMnu";
				this.groupCtxMnu.Text = "&Group";
				this.groupCtxMnu.Click += new System.EventHandler(this.groupCtxMnu_Click);
				// 
				// toolStripMenuItem4
				// 
				this.toolStripMenuItem4.Name = "toolStripMenuItem4";
				// 
				// lockToolStripMenuItem
				// 
				this.lockToolStripMenuItem.Name = "lockToolStripMenuItem";
				this.lockToolStripMenuItem.Text = "&Lock";
				this.lockToolStripMenuItem.Click += new System.EventHandler(this.lockToolStripMenuItem_Click);
				// 
				// unlockToolStripMenuItem
				// 
				this.unlockToolStripMenuItem.Name = "unlockToolStripMenuItem";
				this.unlockToolStripMenuItem.Text = "&Unlock";
				this.unlockToolStripMenuItem.Click += new System.EventHandler(this.unlockToolStripMenuItem_Click);
				// 
				// toolStripMenuItem5
				// 
				this.toolStripMenuItem5.Name = "toolStripMenuItem5";
				// 
				// propertiesToolStripMenuItem
				// 
				this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
				this.propertiesToolStripMenuItem.Text = "&Properties";
				this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.tsbProp_Click);
				// 
				// insertTextToolStripMenuItem
				// 
				this.insertTextToolStripMenuItem.Name = "insertTextToolStripMenuItem";
				this.insertTextToolStripMenuItem.Text = "Insert &Text";
				this.insertTextToolStripMenuItem.Click += new System.EventHandler(this.tsbInsText_Click);
				// 
				// toolStripMenuItem6
				// 
				this.toolStripMenuItem6.Name = "toolStripMenuItem6";
				// 
				// cmuTreeGroup
				// 
				this.cmuTreeGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
					this.addTreeNewGroup,
					this.addTreeThisGroup,
					this.toolStripMenuItem2,
					this.selectTreeGroup,
					this.deselectTreeGroup,
					this.toolStripMenuItem3,
					this.removeTreeGroup});
				this.cmuTreeGroup.Name = "cmuTreeGroup";
				this.cmuTreeGroup.Size = new System.Drawing.Size(220, 126);
				// 
				// addTreeNewGroup
				// 
				this.addTreeNewGroup.Name = "addTreeNewGroup";
				this.addTreeNewGroup.Text = "&New Group";
				this.addTreeNewGroup.Click += new System.EventHandler(this.addTreeNewGroup_Click);
				// 
				// addTreeThisGroup
				// 
				this.addTreeThisGroup.Name = "addTreeThisGroup";
				this.addTreeThisGroup.Text = "&Add Selected to This Group";
				this.addTreeThisGroup.Click += new System.EventHandler(this.addTreeThisGroup_Click);
				// 
				// toolStripMenuItem2
				// 
				this.toolStripMenuItem2.Name = "toolStripMenuItem2";
				// 
				// selectTreeGroup
				// 
				this.selectTreeGroup.Name = "selectTreeGroup";
				this.selectTreeGroup.Text = "&Select";
				this.selectTreeGroup.Click += new System.EventHandler(this.selectTreeGroup_Click);
				// 
				// deselectTreeGroup
				// 
				this.deselectTreeGroup.Name = "deselectTreeGroup";
				this.deselectTreeGroup.Text = "&Deselect";
				this.deselectTreeGroup.Click += new System.EventHandler(this.deselectTreeGroup_Click);
				// 
				// toolStripMenuItem3
				// 
				this.toolStripMenuItem3.Name = "toolStripMenuItem3";
				// 
				// removeTreeGroup
				// 
				this.removeTreeGroup.Name = "removeTreeGroup";
				this.removeTreeGroup.Text = "&Remove";
				this.removeTreeGroup.Click += new System.EventHandler(this.removeTreeGroup_Click);
				// 
				// oFD
				// 
				this.oFD.FileName = "";
				// 
				// pageSetupDialog1
				// 
				this.pageSetupDialog1.Document = this.printDocument1;
				// 
				// printDocument1
				// 
				this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
				// 
				// printPreviewDialog1
				// 
				this.printPreviewDialog1.Document = this.printDocument1;
				this.printPreviewDialog1.Name = "printPreviewDialog1";
				// 
				// printDialog1
				// 
				this.printDialog1.Document = this.printDocument1;
				// 
				// Form1
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(1000, 700);
				this.Controls.Add(this.tbcRight);
				this.Controls.Add(this.splitter2);
				this.Controls.Add(this.trvGroup);
				this.Controls.Add(this.splitter1);
				this.Controls.Add(this.tbcLeft);
				this.Controls.Add(this.statusStrip);
				this.Controls.Add(this.toolStrip1);
				this.Controls.Add(this.menuStrip1);
				this.MainMenuStrip = this.menuStrip1;
				this.Name = "Form1";
				this.Text = "Pathway Diagrammer";
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
				this.Resize += new System.EventHandler(this.Form1_Resize);
				((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudW)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudH)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudLineTransparency)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudFillTransparency)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudHighlightColorTrans)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudColorStart)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudColorEnd)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudFocus)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudScale)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudFontColorTrans)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.nudRotation)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.pbxMain)).EndInit();
				this.cmuTreeGroup.ResumeLayout(false);
				this.cmuMain.ResumeLayout(false);
				this.tpgGraph.ResumeLayout(false);
				this.tbcRight.ResumeLayout(false);
				this.gbxText.ResumeLayout(false);
				this.gbxText.PerformLayout();
				this.gbxRectangle.ResumeLayout(false);
				this.gbxRectangle.PerformLayout();
				this.groupBox2.ResumeLayout(false);
				this.groupBox2.PerformLayout();
				this.gbxConnector.ResumeLayout(false);
				this.gbxConnector.PerformLayout();
				this.groupBox1.ResumeLayout(false);
				this.groupBox1.PerformLayout();
				this.pnlProperty.ResumeLayout(false);
				this.pnlProperty.PerformLayout();
				this.pnlHolder.ResumeLayout(false);
				this.tpgProperty.ResumeLayout(false);
				this.panel2.ResumeLayout(false);
				this.panel3.ResumeLayout(false);
				this.panel3.PerformLayout();
				this.tpgImage.ResumeLayout(false);
				this.panel1.ResumeLayout(false);
				this.tpgGlyph.ResumeLayout(false);
				this.tbcLeft.ResumeLayout(false);
				this.statusStrip.ResumeLayout(false);
				this.statusStrip.PerformLayout();
				this.toolStrip1.ResumeLayout(false);
				this.toolStrip1.PerformLayout();
				this.menuStrip1.ResumeLayout(false);
				this.menuStrip1.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();
		}
		#endregion
	}
}
