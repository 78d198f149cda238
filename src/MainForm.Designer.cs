using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace BelnoTo
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Builds the form's controls; all layout is suspended until wiring finishes.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.dgvMain = new DataGridViewEx();
			this.stsMain = new System.Windows.Forms.StatusStrip();
			this.tssLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslBlank = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslOther = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslCapsLock = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslNumLock = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslScrollLock = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolMain = new System.Windows.Forms.ToolStrip();
			this.tsbNewFile = new System.Windows.Forms.ToolStripButton();
			this.tsbOpen = new System.Windows.Forms.ToolStripButton();
			this.tsbImport = new System.Windows.Forms.ToolStripButton();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.tsbSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbPersonal = new System.Windows.Forms.ToolStripButton();
			this.tsbUserGroup = new System.Windows.Forms.ToolStripButton();
			this.tsbGroup = new System.Windows.Forms.ToolStripButton();
			this.tsbNewAddress = new System.Windows.Forms.ToolStripButton();
			this.tsbSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.tsbDetail = new System.Windows.Forms.ToolStripButton();
			this.toolAddress = new System.Windows.Forms.ToolStrip();
			this.tslAddressNo = new System.Windows.Forms.ToolStripLabel();
			this.tscAddressNo = new System.Windows.Forms.ToolStripComboBox();
			this.tslKind = new System.Windows.Forms.ToolStripLabel();
			this.tscKind = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.mnuMain = new System.Windows.Forms.MenuStrip();
			this.mnuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemClose = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuItemImport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuItemSave = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuItemCsvExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuItemFile1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemFile2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemFile3 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemFile4 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemBack = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemTool = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemToolBar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemMainToolBar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemAddressToolBar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuItemPersonal = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemUserGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemAddress = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuItemCheck = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuDGV = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsCut = new System.Windows.Forms.ToolStripMenuItem();
			this.tsCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsNewPersonalGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNewUserGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.tsNewGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.tsAddressAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.tsEmail = new System.Windows.Forms.ToolStripMenuItem();
			this.tsIFax = new System.Windows.Forms.ToolStripMenuItem();
			this.tsFax = new System.Windows.Forms.ToolStripMenuItem();
			this.tsIPFax = new System.Windows.Forms.ToolStripMenuItem();
			this.tsFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsAddressDel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dgvMain).BeginInit();
			this.stsMain.SuspendLayout();
			this.toolMain.SuspendLayout();
			this.toolAddress.SuspendLayout();
			this.mnuMain.SuspendLayout();
			this.contextMenuDGV.SuspendLayout();
			this.SuspendLayout();
			// toolStripContainer1
			// toolStripContainer1.ContentPanel
			this.toolStripContainer1.ContentPanel.Controls.Add(this.dgvMain);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.stsMain);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(952, 598);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(952, 686);
			this.toolStripContainer1.TabIndex = 1;
			// toolStripContainer1.TopToolStripPanel
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolMain);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolAddress);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mnuMain);
			this.toolStripContainer1.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// dgvMain
			this.dgvMain.AllowDrop = true;
			this.dgvMain.AllowUserToResizeRows = false;
			this.dgvMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMain.Location = new System.Drawing.Point(3, 3);
			this.dgvMain.Name = "dgvMain";
			this.dgvMain.RowHeadersVisible = false;
			this.dgvMain.RowTemplate.Height = 21;
			this.dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvMain.Size = new System.Drawing.Size(946, 572);
			this.dgvMain.TabIndex = 1;
			this.dgvMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dgvMain_CellValueChanged);
			this.dgvMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dgvMain_CellMouseClick);
			this.dgvMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dgvMain_CellBeginEdit);
			this.dgvMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dgvMain_CellLeave);
			this.dgvMain.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(dgvMain_UserAddedRow);
			this.dgvMain.DoubleClick += new System.EventHandler(dgvMain_DoubleClick);
			this.dgvMain.SizeChanged += new System.EventHandler(dgvMain_SizeChanged);
			this.dgvMain.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(dgvMain_RowsAdded);
			this.dgvMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dgvMain_CellEndEdit);
			this.dgvMain.DragEnter += new System.Windows.Forms.DragEventHandler(dgvMain_DragEnter);
			this.dgvMain.Paint += new System.Windows.Forms.PaintEventHandler(dgvMain_Paint);
			this.dgvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(dgvMain_KeyDown);
			this.dgvMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dgvMain_CellEnter);
			this.dgvMain.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(dgvMain_RowsRemoved);
			this.dgvMain.SelectionChanged += new System.EventHandler(dgvMain_SelectionChanged);
			this.dgvMain.DragDrop += new System.Windows.Forms.DragEventHandler(dgvMain_DragDrop);
			// stsMain
			this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tssLabel, this.tsslBlank, this.tsslOther, this.tsslCapsLock, this.tsslNumLock, this.tsslScrollLock });
			this.stsMain.Location = new System.Drawing.Point(0, 575);
			this.stsMain.Name = "stsMain";
			this.stsMain.Size = new System.Drawing.Size(952, 23);
			this.stsMain.TabIndex = 0;
			this.stsMain.Text = "statusStrip1";
			// tssLabel
			this.tssLabel.Name = "tssLabel";
			this.tssLabel.Size = new System.Drawing.Size(44, 18);
			this.tssLabel.Text = "レディ";
			// tsslBlank
			this.tsslBlank.Margin = new System.Windows.Forms.Padding(150, 3, 0, 2);
			this.tsslBlank.Name = "tsslBlank";
			this.tsslBlank.Size = new System.Drawing.Size(610, 18);
			this.tsslBlank.Spring = true;
			// tsslOther
			this.tsslOther.AutoSize = false;
			this.tsslOther.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.tsslOther.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.tsslOther.Name = "tsslOther";
			this.tsslOther.Size = new System.Drawing.Size(25, 18);
			this.tsslOther.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// tsslCapsLock
			this.tsslCapsLock.AutoSize = false;
			this.tsslCapsLock.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.tsslCapsLock.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.tsslCapsLock.Name = "tsslCapsLock";
			this.tsslCapsLock.Size = new System.Drawing.Size(35, 18);
			this.tsslCapsLock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// tsslNumLock
			this.tsslNumLock.AutoSize = false;
			this.tsslNumLock.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.tsslNumLock.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.tsslNumLock.Name = "tsslNumLock";
			this.tsslNumLock.Size = new System.Drawing.Size(35, 18);
			this.tsslNumLock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// tsslScrollLock
			this.tsslScrollLock.AutoSize = false;
			this.tsslScrollLock.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.tsslScrollLock.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.tsslScrollLock.Name = "tsslScrollLock";
			this.tsslScrollLock.Size = new System.Drawing.Size(38, 18);
			this.tsslScrollLock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// toolMain
			this.toolMain.Dock = System.Windows.Forms.DockStyle.None;
			this.toolMain.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbNewFile, this.tsbOpen, this.tsbImport, this.tsbSave, this.tsbSeparator1, this.tsbPersonal, this.tsbUserGroup, this.tsbGroup, this.tsbNewAddress, this.tsbSeparator2, this.tsbDelete, this.tsbDetail });
			this.toolMain.Location = new System.Drawing.Point(3, 0);
			this.toolMain.Name = "toolMain";
			this.toolMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolMain.Size = new System.Drawing.Size(304, 31);
			this.toolMain.TabIndex = 1;
			// tsbNewFile
			this.tsbNewFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNewFile.Image = (System.Drawing.Image)resources.GetObject("tsbNewFile.Image");
			this.tsbNewFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNewFile.Name = "tsbNewFile";
			this.tsbNewFile.Size = new System.Drawing.Size(28, 28);
			this.tsbNewFile.Text = "新規ﾌｧｲﾙ";
			this.tsbNewFile.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsbNewFile.MouseEnter += new System.EventHandler(tsbNewFile_MouseEnter);
			this.tsbNewFile.Click += new System.EventHandler(mnuItemNew_Click);
			// tsbOpen
			this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpen.Image = (System.Drawing.Image)resources.GetObject("tsbOpen.Image");
			this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOpen.Name = "tsbOpen";
			this.tsbOpen.Size = new System.Drawing.Size(28, 28);
			this.tsbOpen.Text = "開く";
			this.tsbOpen.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsbOpen.MouseEnter += new System.EventHandler(tsbOpen_MouseEnter);
			this.tsbOpen.Click += new System.EventHandler(mnuItemOpen_Click);
			// tsbImport
			this.tsbImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbImport.Enabled = false;
			this.tsbImport.Image = (System.Drawing.Image)resources.GetObject("tsbImport.Image");
			this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbImport.Name = "tsbImport";
			this.tsbImport.Size = new System.Drawing.Size(28, 28);
			this.tsbImport.Text = "追加インポート";
			this.tsbImport.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsbImport.MouseEnter += new System.EventHandler(tsbImport_MouseEnter);
			this.tsbImport.Click += new System.EventHandler(mnuItemImport_Click);
			// tsbSave
			this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSave.Enabled = false;
			this.tsbSave.Image = (System.Drawing.Image)resources.GetObject("tsbSave.Image");
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(28, 28);
			this.tsbSave.Text = "保存";
			this.tsbSave.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsbSave.MouseEnter += new System.EventHandler(tsbSave_MouseEnter);
			this.tsbSave.Click += new System.EventHandler(mnuItemSave_Click);
			// tsbSeparator1
			this.tsbSeparator1.Name = "tsbSeparator1";
			this.tsbSeparator1.Size = new System.Drawing.Size(6, 31);
			// tsbPersonal
			this.tsbPersonal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPersonal.Enabled = false;
			this.tsbPersonal.Image = (System.Drawing.Image)resources.GetObject("tsbPersonal.Image");
			this.tsbPersonal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPersonal.Name = "tsbPersonal";
			this.tsbPersonal.Size = new System.Drawing.Size(28, 28);
			this.tsbPersonal.Text = "新規個人宛先";
			this.tsbPersonal.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsbPersonal.MouseEnter += new System.EventHandler(tsbPersonal_MouseEnter);
			this.tsbPersonal.Click += new System.EventHandler(mnuItemPersonal_Click);
			// tsbUserGroup
			this.tsbUserGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbUserGroup.Enabled = false;
			this.tsbUserGroup.Image = (System.Drawing.Image)resources.GetObject("tsbUserGroup.Image");
			this.tsbUserGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbUserGroup.Name = "tsbUserGroup";
			this.tsbUserGroup.Size = new System.Drawing.Size(28, 28);
			this.tsbUserGroup.Text = "新規ユーザーグループ宛先";
			this.tsbUserGroup.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsbUserGroup.MouseEnter += new System.EventHandler(tsbUserGroup_MouseEnter);
			this.tsbUserGroup.Click += new System.EventHandler(mnuItemUserGroup_Click);
			// tsbGroup
			this.tsbGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbGroup.Enabled = false;
			this.tsbGroup.Image = (System.Drawing.Image)resources.GetObject("tsbGroup.Image");
			this.tsbGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGroup.Name = "tsbGroup";
			this.tsbGroup.Size = new System.Drawing.Size(28, 28);
			this.tsbGroup.Text = "新規グループ";
			this.tsbGroup.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsbGroup.MouseEnter += new System.EventHandler(tsbGroup_MouseEnter);
			this.tsbGroup.Click += new System.EventHandler(mnuItemGroup_Click);
			// tsbNewAddress
			this.tsbNewAddress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNewAddress.Enabled = false;
			this.tsbNewAddress.Image = (System.Drawing.Image)resources.GetObject("tsbNewAddress.Image");
			this.tsbNewAddress.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNewAddress.Name = "tsbNewAddress";
			this.tsbNewAddress.Size = new System.Drawing.Size(28, 28);
			this.tsbNewAddress.Text = "新規宛先";
			this.tsbNewAddress.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsbNewAddress.MouseEnter += new System.EventHandler(tsbNewAddress_MouseEnter);
			this.tsbNewAddress.Click += new System.EventHandler(mnuItemAddress_Click);
			// tsbSeparator2
			this.tsbSeparator2.Name = "tsbSeparator2";
			this.tsbSeparator2.Size = new System.Drawing.Size(6, 31);
			// tsbDelete
			this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDelete.Enabled = false;
			this.tsbDelete.Image = (System.Drawing.Image)resources.GetObject("tsbDelete.Image");
			this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Size = new System.Drawing.Size(28, 28);
			this.tsbDelete.Text = "削除";
			this.tsbDelete.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsbDelete.MouseEnter += new System.EventHandler(tsbDelete_MouseEnter);
			this.tsbDelete.Click += new System.EventHandler(tsbDelete_Click);
			// tsbDetail
			this.tsbDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDetail.Enabled = false;
			this.tsbDetail.Image = (System.Drawing.Image)resources.GetObject("tsbDetail.Image");
			this.tsbDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDetail.Name = "tsbDetail";
			this.tsbDetail.Size = new System.Drawing.Size(28, 28);
			this.tsbDetail.Text = "詳細";
			this.tsbDetail.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsbDetail.MouseEnter += new System.EventHandler(tsbDetail_MouseEnter);
			this.tsbDetail.Click += new System.EventHandler(tsbDetail_Click);
			// toolAddress
			this.toolAddress.Dock = System.Windows.Forms.DockStyle.None;
			this.toolAddress.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolAddress.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tslAddressNo, this.tscAddressNo, this.tslKind, this.tscKind, this.toolStripButton1 });
			this.toolAddress.Location = new System.Drawing.Point(3, 31);
			this.toolAddress.Name = "toolAddress";
			this.toolAddress.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolAddress.Size = new System.Drawing.Size(391, 31);
			this.toolAddress.TabIndex = 2;
			// tslAddressNo
			this.tslAddressNo.Name = "tslAddressNo";
			this.tslAddressNo.Size = new System.Drawing.Size(73, 28);
			this.tslAddressNo.Text = "宛先表番号:";
			// tscAddressNo
			this.tscAddressNo.DropDownHeight = 250;
			this.tscAddressNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tscAddressNo.Enabled = false;
			this.tscAddressNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.tscAddressNo.IntegralHeight = false;
			this.tscAddressNo.Items.AddRange(new object[] { "すべて" });
			this.tscAddressNo.Name = "tscAddressNo";
			this.tscAddressNo.Size = new System.Drawing.Size(121, 31);
			this.tscAddressNo.ToolTipText = "宛先表番号を変更";
			this.tscAddressNo.SelectedIndexChanged += new System.EventHandler(tscAddressNo_SelectedIndexChanged);
			this.tscAddressNo.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tscAddressNo.Enter += new System.EventHandler(tscAddressNo_Enter);
			this.tscAddressNo.MouseEnter += new System.EventHandler(tscAddressNo_MouseEnter);
			// tslKind
			this.tslKind.Name = "tslKind";
			this.tslKind.Size = new System.Drawing.Size(37, 28);
			this.tslKind.Text = "種類:";
			// tscKind
			this.tscKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tscKind.Enabled = false;
			this.tscKind.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.tscKind.Items.AddRange(new object[] { "すべて", "Eメール", "Iファクス", "ファクス", "ファイル", "グループ" });
			this.tscKind.Name = "tscKind";
			this.tscKind.Size = new System.Drawing.Size(121, 31);
			this.tscKind.ToolTipText = "種類を変更";
			this.tscKind.SelectedIndexChanged += new System.EventHandler(tscKind_SelectedIndexChanged);
			this.tscKind.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tscKind.Enter += new System.EventHandler(tscKind_Enter);
			this.tscKind.MouseEnter += new System.EventHandler(tscKind_MouseEnter);
			// toolStripButton1
			this.toolStripButton1.AutoSize = false;
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Enabled = false;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 28);
			this.toolStripButton1.Paint += new System.Windows.Forms.PaintEventHandler(toolStripButton1_Paint);
			// mnuMain
			this.mnuMain.Dock = System.Windows.Forms.DockStyle.None;
			this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuItemFile, this.mnuItemEdit, this.mnuItemTool, this.mnuItemHelp });
			this.mnuMain.Location = new System.Drawing.Point(0, 62);
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.mnuMain.Size = new System.Drawing.Size(952, 26);
			this.mnuMain.TabIndex = 0;
			this.mnuMain.Text = "menuStrip1";
			this.mnuMain.MenuDeactivate += new System.EventHandler(mnuMain_MenuDeactivate);
			// mnuItemFile
			this.mnuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuItemNew, this.mnuItemOpen, this.mnuItemClose, this.mnuItemSeparator1, this.mnuItemImport, this.mnuItemSeparator2, this.mnuItemSave, this.mnuItemSaveAs, this.mnuItemSeparator3, this.mnuItemCsvExport, this.toolStripSeparator5, this.mnuItemFile1, this.mnuItemFile2, this.mnuItemFile3, this.mnuItemFile4, this.mnuItemSeparator4, this.mnuItemExit });
			this.mnuItemFile.Name = "mnuItemFile";
			this.mnuItemFile.Size = new System.Drawing.Size(85, 22);
			this.mnuItemFile.Text = "ファイル(&F)";
			// mnuItemNew
			this.mnuItemNew.Name = "mnuItemNew";
			this.mnuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
			this.mnuItemNew.Size = new System.Drawing.Size(283, 22);
			this.mnuItemNew.Text = "新規作成(&N)";
			this.mnuItemNew.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemNew_Paint);
			this.mnuItemNew.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemNew.MouseEnter += new System.EventHandler(tsbNewFile_MouseEnter);
			this.mnuItemNew.Click += new System.EventHandler(mnuItemNew_Click);
			// mnuItemOpen
			this.mnuItemOpen.Name = "mnuItemOpen";
			this.mnuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
			this.mnuItemOpen.Size = new System.Drawing.Size(283, 22);
			this.mnuItemOpen.Text = "開く(&O)";
			this.mnuItemOpen.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemOpen_Paint);
			this.mnuItemOpen.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemOpen.MouseEnter += new System.EventHandler(tsbOpen_MouseEnter);
			this.mnuItemOpen.Click += new System.EventHandler(mnuItemOpen_Click);
			// mnuItemClose
			this.mnuItemClose.Enabled = false;
			this.mnuItemClose.Name = "mnuItemClose";
			this.mnuItemClose.Size = new System.Drawing.Size(283, 22);
			this.mnuItemClose.Text = "閉じる(&C)";
			this.mnuItemClose.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemClose_Paint);
			this.mnuItemClose.MouseEnter += new System.EventHandler(mnuItemClose_MouseEnter);
			this.mnuItemClose.Click += new System.EventHandler(mnuItemClose_Click);
			// mnuItemSeparator1
			this.mnuItemSeparator1.Name = "mnuItemSeparator1";
			this.mnuItemSeparator1.Size = new System.Drawing.Size(280, 6);
			// mnuItemImport
			this.mnuItemImport.Name = "mnuItemImport";
			this.mnuItemImport.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control));
			this.mnuItemImport.Size = new System.Drawing.Size(283, 22);
			this.mnuItemImport.Text = "追加インポート(&I)";
			this.mnuItemImport.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemImport_Paint);
			this.mnuItemImport.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemImport.MouseEnter += new System.EventHandler(tsbImport_MouseEnter);
			this.mnuItemImport.Click += new System.EventHandler(mnuItemImport_Click);
			// mnuItemSeparator2
			this.mnuItemSeparator2.Name = "mnuItemSeparator2";
			this.mnuItemSeparator2.Size = new System.Drawing.Size(280, 6);
			// mnuItemSave
			this.mnuItemSave.Enabled = false;
			this.mnuItemSave.Name = "mnuItemSave";
			this.mnuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
			this.mnuItemSave.Size = new System.Drawing.Size(283, 22);
			this.mnuItemSave.Text = "上書き保存(&S)";
			this.mnuItemSave.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemSave_Paint);
			this.mnuItemSave.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemSave.MouseEnter += new System.EventHandler(tsbSave_MouseEnter);
			this.mnuItemSave.Click += new System.EventHandler(mnuItemSave_Click);
			// mnuItemSaveAs
			this.mnuItemSaveAs.Enabled = false;
			this.mnuItemSaveAs.Name = "mnuItemSaveAs";
			this.mnuItemSaveAs.Size = new System.Drawing.Size(283, 22);
			this.mnuItemSaveAs.Text = "名前を付けて保存(&A)";
			this.mnuItemSaveAs.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemSaveAs_Paint);
			this.mnuItemSaveAs.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemSaveAs.MouseEnter += new System.EventHandler(mnuItemSaveAs_MouseEnter);
			this.mnuItemSaveAs.Click += new System.EventHandler(mnuItemSaveAs_Click);
			// mnuItemSeparator3
			this.mnuItemSeparator3.Name = "mnuItemSeparator3";
			this.mnuItemSeparator3.Size = new System.Drawing.Size(280, 6);
			// mnuItemCsvExport
			this.mnuItemCsvExport.Name = "mnuItemCsvExport";
			this.mnuItemCsvExport.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control));
			this.mnuItemCsvExport.Size = new System.Drawing.Size(283, 22);
			this.mnuItemCsvExport.Text = "CSVファイルエクスポート(&E)";
			this.mnuItemCsvExport.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemCsvExport_Paint);
			this.mnuItemCsvExport.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemCsvExport.MouseEnter += new System.EventHandler(mnuItemCsvExport_MouseEnter);
			this.mnuItemCsvExport.Click += new System.EventHandler(mnuItemCsvExport_Click);
			// toolStripSeparator5
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(280, 6);
			// mnuItemFile1
			this.mnuItemFile1.Name = "mnuItemFile1";
			this.mnuItemFile1.Size = new System.Drawing.Size(283, 22);
			this.mnuItemFile1.Text = "&1 AAAAA.abk";
			this.mnuItemFile1.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemFile1_Paint);
			this.mnuItemFile1.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemFile1.MouseEnter += new System.EventHandler(mnuItemFile1_MouseEnter);
			this.mnuItemFile1.Click += new System.EventHandler(mnuItemFile1_Click);
			// mnuItemFile2
			this.mnuItemFile2.Name = "mnuItemFile2";
			this.mnuItemFile2.Size = new System.Drawing.Size(283, 22);
			this.mnuItemFile2.Text = "&2 BBBBB.abk";
			this.mnuItemFile2.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemFile1_Paint);
			this.mnuItemFile2.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemFile2.MouseEnter += new System.EventHandler(mnuItemFile1_MouseEnter);
			this.mnuItemFile2.Click += new System.EventHandler(mnuItemFile2_Click);
			// mnuItemFile3
			this.mnuItemFile3.Name = "mnuItemFile3";
			this.mnuItemFile3.Size = new System.Drawing.Size(283, 22);
			this.mnuItemFile3.Text = "&3 CCCCC.abk";
			this.mnuItemFile3.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemFile1_Paint);
			this.mnuItemFile3.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemFile3.MouseEnter += new System.EventHandler(mnuItemFile1_MouseEnter);
			this.mnuItemFile3.Click += new System.EventHandler(mnuItemFile3_Click);
			// mnuItemFile4
			this.mnuItemFile4.Name = "mnuItemFile4";
			this.mnuItemFile4.Size = new System.Drawing.Size(283, 22);
			this.mnuItemFile4.Text = "&4 DDDDD.csv";
			this.mnuItemFile4.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemFile1_Paint);
			this.mnuItemFile4.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemFile4.MouseEnter += new System.EventHandler(mnuItemFile1_MouseEnter);
			this.mnuItemFile4.Click += new System.EventHandler(mnuItemFile4_Click);
			// mnuItemSeparator4
			this.mnuItemSeparator4.Name = "mnuItemSeparator4";
			this.mnuItemSeparator4.Size = new System.Drawing.Size(280, 6);
			// mnuItemExit
			this.mnuItemExit.Name = "mnuItemExit";
			this.mnuItemExit.Size = new System.Drawing.Size(283, 22);
			this.mnuItemExit.Text = "終了(&X)";
			this.mnuItemExit.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemExit_Paint);
			this.mnuItemExit.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemExit.MouseEnter += new System.EventHandler(mnuItemExit_MouseEnter);
			this.mnuItemExit.Click += new System.EventHandler(mnuItemExit_Click);
			// mnuItemEdit
			this.mnuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuItemBack, this.mnuItemSeparator5, this.mnuItemCut, this.mnuItemCopy, this.mnuItemPaste, this.mnuItemSeparator6, this.mnuItemSearch, this.mnuItemReplace });
			this.mnuItemEdit.Name = "mnuItemEdit";
			this.mnuItemEdit.Size = new System.Drawing.Size(61, 22);
			this.mnuItemEdit.Text = "編集(&E)";
			// mnuItemBack
			this.mnuItemBack.Enabled = false;
			this.mnuItemBack.Name = "mnuItemBack";
			this.mnuItemBack.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control));
			this.mnuItemBack.Size = new System.Drawing.Size(190, 22);
			this.mnuItemBack.Text = "元に戻す(&U)";
			this.mnuItemBack.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemBack_Paint);
			this.mnuItemBack.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemBack.MouseEnter += new System.EventHandler(mnuItemBack_MouseEnter);
			this.mnuItemBack.Click += new System.EventHandler(mnuItemBack_Click);
			// mnuItemSeparator5
			this.mnuItemSeparator5.Name = "mnuItemSeparator5";
			this.mnuItemSeparator5.Size = new System.Drawing.Size(187, 6);
			// mnuItemCut
			this.mnuItemCut.Enabled = false;
			this.mnuItemCut.Name = "mnuItemCut";
			this.mnuItemCut.ShortcutKeyDisplayString = "";
			this.mnuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control));
			this.mnuItemCut.Size = new System.Drawing.Size(190, 22);
			this.mnuItemCut.Text = "切り取り(&T)";
			this.mnuItemCut.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemCut_Paint);
			this.mnuItemCut.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemCut.MouseEnter += new System.EventHandler(mnuItemCut_MouseEnter);
			this.mnuItemCut.Click += new System.EventHandler(mnuItemCut_Click);
			// mnuItemCopy
			this.mnuItemCopy.Enabled = false;
			this.mnuItemCopy.Name = "mnuItemCopy";
			this.mnuItemCopy.ShortcutKeyDisplayString = "Ctrl+C";
			this.mnuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control));
			this.mnuItemCopy.Size = new System.Drawing.Size(190, 22);
			this.mnuItemCopy.Text = "コピー(&C)";
			this.mnuItemCopy.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemCopy_Paint);
			this.mnuItemCopy.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemCopy.MouseEnter += new System.EventHandler(mnuItemCopy_MouseEnter);
			this.mnuItemCopy.Click += new System.EventHandler(mnuItemCopy_Click);
			// mnuItemPaste
			this.mnuItemPaste.Enabled = false;
			this.mnuItemPaste.Name = "mnuItemPaste";
			this.mnuItemPaste.ShortcutKeyDisplayString = "";
			this.mnuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control));
			this.mnuItemPaste.Size = new System.Drawing.Size(190, 22);
			this.mnuItemPaste.Text = "貼り付け(&P)";
			this.mnuItemPaste.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemPaste_Paint);
			this.mnuItemPaste.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemPaste.MouseEnter += new System.EventHandler(mnuItemPaste_MouseEnter);
			this.mnuItemPaste.Click += new System.EventHandler(mnuItemPaste_Click);
			// mnuItemSeparator6
			this.mnuItemSeparator6.Name = "mnuItemSeparator6";
			this.mnuItemSeparator6.Size = new System.Drawing.Size(187, 6);
			// mnuItemSearch
			this.mnuItemSearch.Enabled = false;
			this.mnuItemSearch.Name = "mnuItemSearch";
			this.mnuItemSearch.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control));
			this.mnuItemSearch.Size = new System.Drawing.Size(190, 22);
			this.mnuItemSearch.Text = "検索(&F)";
			this.mnuItemSearch.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemSearch_Paint);
			this.mnuItemSearch.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemSearch.MouseEnter += new System.EventHandler(mnuItemSearch_MouseEnter);
			this.mnuItemSearch.Click += new System.EventHandler(mnuItemSerach_Click);
			// mnuItemReplace
			this.mnuItemReplace.Enabled = false;
			this.mnuItemReplace.Name = "mnuItemReplace";
			this.mnuItemReplace.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control));
			this.mnuItemReplace.Size = new System.Drawing.Size(190, 22);
			this.mnuItemReplace.Text = "置換(&E)";
			this.mnuItemReplace.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemReplace_Paint);
			this.mnuItemReplace.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemReplace.MouseEnter += new System.EventHandler(mnuItemReplace_MouseEnter);
			this.mnuItemReplace.Click += new System.EventHandler(mnuItemReplace_Click);
			// mnuItemTool
			this.mnuItemTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuItemToolBar, this.mnuItemSeparator7, this.mnuItemPersonal, this.mnuItemUserGroup, this.mnuItemGroup, this.mnuItemAddress, this.mnuItemSeparator8, this.mnuItemCheck, this.mnuItemSetting });
			this.mnuItemTool.Name = "mnuItemTool";
			this.mnuItemTool.Size = new System.Drawing.Size(74, 22);
			this.mnuItemTool.Text = "ツール(&T)";
			// mnuItemToolBar
			this.mnuItemToolBar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuItemMainToolBar, this.mnuItemAddressToolBar });
			this.mnuItemToolBar.Name = "mnuItemToolBar";
			this.mnuItemToolBar.Size = new System.Drawing.Size(287, 22);
			this.mnuItemToolBar.Text = "ツールバー(&B)";
			this.mnuItemToolBar.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemToolBar_Paint);
			this.mnuItemToolBar.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemToolBar.MouseEnter += new System.EventHandler(mnuItemToolBar_MouseEnter);
			// mnuItemMainToolBar
			this.mnuItemMainToolBar.Checked = true;
			this.mnuItemMainToolBar.CheckOnClick = true;
			this.mnuItemMainToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuItemMainToolBar.Name = "mnuItemMainToolBar";
			this.mnuItemMainToolBar.Size = new System.Drawing.Size(178, 22);
			this.mnuItemMainToolBar.Text = "標準ツールバー(&T)";
			this.mnuItemMainToolBar.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemMainToolBar_Paint);
			this.mnuItemMainToolBar.CheckStateChanged += new System.EventHandler(mnuItemMainToolBar_CheckStateChanged);
			this.mnuItemMainToolBar.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemMainToolBar.MouseEnter += new System.EventHandler(mnuItemMainToolBar_MouseEnter);
			// mnuItemAddressToolBar
			this.mnuItemAddressToolBar.Checked = true;
			this.mnuItemAddressToolBar.CheckOnClick = true;
			this.mnuItemAddressToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuItemAddressToolBar.Name = "mnuItemAddressToolBar";
			this.mnuItemAddressToolBar.Size = new System.Drawing.Size(178, 22);
			this.mnuItemAddressToolBar.Text = "宛先ツールバー(&A)";
			this.mnuItemAddressToolBar.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemAddressToolBar_Paint);
			this.mnuItemAddressToolBar.CheckStateChanged += new System.EventHandler(mnuItemAddressToolBar_CheckStateChanged);
			this.mnuItemAddressToolBar.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemAddressToolBar.MouseEnter += new System.EventHandler(mnuItemAddressToolBar_MouseEnter);
			// mnuItemSeparator7
			this.mnuItemSeparator7.Name = "mnuItemSeparator7";
			this.mnuItemSeparator7.Size = new System.Drawing.Size(284, 6);
			// mnuItemPersonal
			this.mnuItemPersonal.Enabled = false;
			this.mnuItemPersonal.Name = "mnuItemPersonal";
			this.mnuItemPersonal.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
			this.mnuItemPersonal.Size = new System.Drawing.Size(287, 22);
			this.mnuItemPersonal.Text = "新規個人宛先(&P)";
			this.mnuItemPersonal.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemPersonal.MouseEnter += new System.EventHandler(tsbPersonal_MouseEnter);
			this.mnuItemPersonal.Click += new System.EventHandler(mnuItemPersonal_Click);
			// mnuItemUserGroup
			this.mnuItemUserGroup.Enabled = false;
			this.mnuItemUserGroup.Name = "mnuItemUserGroup";
			this.mnuItemUserGroup.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control));
			this.mnuItemUserGroup.Size = new System.Drawing.Size(287, 22);
			this.mnuItemUserGroup.Text = "新規ユーザーグループ宛先(&U)";
			this.mnuItemUserGroup.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemUserGroup.MouseEnter += new System.EventHandler(tsbUserGroup_MouseEnter);
			this.mnuItemUserGroup.Click += new System.EventHandler(mnuItemUserGroup_Click);
			// mnuItemGroup
			this.mnuItemGroup.Enabled = false;
			this.mnuItemGroup.Name = "mnuItemGroup";
			this.mnuItemGroup.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control));
			this.mnuItemGroup.Size = new System.Drawing.Size(287, 22);
			this.mnuItemGroup.Text = "新規グループ(&G)";
			this.mnuItemGroup.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemGroup_Paint);
			this.mnuItemGroup.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemGroup.MouseEnter += new System.EventHandler(tsbGroup_MouseEnter);
			this.mnuItemGroup.Click += new System.EventHandler(mnuItemGroup_Click);
			// mnuItemAddress
			this.mnuItemAddress.Enabled = false;
			this.mnuItemAddress.Name = "mnuItemAddress";
			this.mnuItemAddress.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
			this.mnuItemAddress.Size = new System.Drawing.Size(287, 22);
			this.mnuItemAddress.Text = "新規宛先(&A)";
			this.mnuItemAddress.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemAddress_Paint);
			this.mnuItemAddress.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemAddress.MouseEnter += new System.EventHandler(tsbNewAddress_MouseEnter);
			this.mnuItemAddress.Click += new System.EventHandler(mnuItemAddress_Click);
			// mnuItemSeparator8
			this.mnuItemSeparator8.Name = "mnuItemSeparator8";
			this.mnuItemSeparator8.Size = new System.Drawing.Size(284, 6);
			// mnuItemCheck
			this.mnuItemCheck.Enabled = false;
			this.mnuItemCheck.Name = "mnuItemCheck";
			this.mnuItemCheck.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control));
			this.mnuItemCheck.Size = new System.Drawing.Size(287, 22);
			this.mnuItemCheck.Text = "エラーチェック(&E)";
			this.mnuItemCheck.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemCheck_Paint);
			this.mnuItemCheck.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemCheck.MouseEnter += new System.EventHandler(mnuItemCheck_MouseEnter);
			this.mnuItemCheck.Click += new System.EventHandler(mnuItemCheck_Click);
			// mnuItemSetting
			this.mnuItemSetting.Name = "mnuItemSetting";
			this.mnuItemSetting.Size = new System.Drawing.Size(287, 22);
			this.mnuItemSetting.Text = "標準設定(&D)";
			this.mnuItemSetting.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemSetting_Paint);
			this.mnuItemSetting.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemSetting.MouseEnter += new System.EventHandler(mnuItemSetting_MouseEnter);
			this.mnuItemSetting.Click += new System.EventHandler(mnuItemSetting_Click);
			// mnuItemHelp
			this.mnuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuItemVersion });
			this.mnuItemHelp.Name = "mnuItemHelp";
			this.mnuItemHelp.Size = new System.Drawing.Size(75, 22);
			this.mnuItemHelp.Text = "ヘルプ(&H)";
			// mnuItemVersion
			this.mnuItemVersion.Name = "mnuItemVersion";
			this.mnuItemVersion.Size = new System.Drawing.Size(178, 22);
			this.mnuItemVersion.Text = "バージョン情報(&A)";
			this.mnuItemVersion.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemVersion_Paint);
			this.mnuItemVersion.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.mnuItemVersion.MouseEnter += new System.EventHandler(mnuItemVersion_MouseEnter);
			this.mnuItemVersion.Click += new System.EventHandler(mnuItemVersion_Click);
			// contextMenuDGV
			this.contextMenuDGV.AllowMerge = false;
			this.contextMenuDGV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsUndo, this.toolStripSeparator1, this.tsCut, this.tsCopy, this.tsPaste, this.toolStripSeparator2, this.tsNewPersonalGroup, this.tsNewUserGroup, this.tsNewGroup, this.tsAddressAdd, this.toolStripSeparator3, this.tsAddressDel, this.toolStripSeparator4, this.tsDetails });
			this.contextMenuDGV.Name = "contextMenuDGV";
			this.contextMenuDGV.Size = new System.Drawing.Size(240, 248);
			// tsUndo
			this.tsUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tsUndo.Enabled = false;
			this.tsUndo.Name = "tsUndo";
			this.tsUndo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tsUndo.ShortcutKeyDisplayString = "";
			this.tsUndo.Size = new System.Drawing.Size(239, 22);
			this.tsUndo.Text = "元に戻す(&U)";
			this.tsUndo.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemBack_Paint);
			this.tsUndo.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsUndo.MouseEnter += new System.EventHandler(mnuItemBack_MouseEnter);
			this.tsUndo.Click += new System.EventHandler(mnuItemBack_Click);
			// toolStripSeparator1
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(236, 6);
			// tsCut
			this.tsCut.Enabled = false;
			this.tsCut.Name = "tsCut";
			this.tsCut.ShortcutKeyDisplayString = "";
			this.tsCut.Size = new System.Drawing.Size(239, 22);
			this.tsCut.Text = "切り取り(&T)";
			this.tsCut.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemCut_Paint);
			this.tsCut.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsCut.MouseEnter += new System.EventHandler(mnuItemCut_MouseEnter);
			this.tsCut.Click += new System.EventHandler(mnuItemCut_Click);
			// tsCopy
			this.tsCopy.Enabled = false;
			this.tsCopy.Name = "tsCopy";
			this.tsCopy.ShortcutKeyDisplayString = "";
			this.tsCopy.Size = new System.Drawing.Size(239, 22);
			this.tsCopy.Text = "コピー(&C)";
			this.tsCopy.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemCopy_Paint);
			this.tsCopy.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsCopy.MouseEnter += new System.EventHandler(mnuItemCopy_MouseEnter);
			this.tsCopy.Click += new System.EventHandler(mnuItemCopy_Click);
			// tsPaste
			this.tsPaste.Enabled = false;
			this.tsPaste.Name = "tsPaste";
			this.tsPaste.ShortcutKeyDisplayString = "";
			this.tsPaste.Size = new System.Drawing.Size(239, 22);
			this.tsPaste.Text = "貼り付け(&P)";
			this.tsPaste.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemPaste_Paint);
			this.tsPaste.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsPaste.MouseEnter += new System.EventHandler(mnuItemPaste_MouseEnter);
			this.tsPaste.Click += new System.EventHandler(mnuItemPaste_Click);
			// toolStripSeparator2
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(236, 6);
			// tsNewPersonalGroup
			this.tsNewPersonalGroup.Name = "tsNewPersonalGroup";
			this.tsNewPersonalGroup.ShortcutKeyDisplayString = "";
			this.tsNewPersonalGroup.Size = new System.Drawing.Size(239, 22);
			this.tsNewPersonalGroup.Text = "新規個人宛先(&P)";
			this.tsNewPersonalGroup.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemPersonalGroup_Paint);
			this.tsNewPersonalGroup.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsNewPersonalGroup.MouseEnter += new System.EventHandler(tsbPersonal_MouseEnter);
			this.tsNewPersonalGroup.Click += new System.EventHandler(mnuItemPersonal_Click);
			// tsNewUserGroup
			this.tsNewUserGroup.Name = "tsNewUserGroup";
			this.tsNewUserGroup.ShortcutKeyDisplayString = "";
			this.tsNewUserGroup.Size = new System.Drawing.Size(239, 22);
			this.tsNewUserGroup.Text = "新規ユーザーグループ宛先(&U)";
			this.tsNewUserGroup.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemUserGroup_Paint);
			this.tsNewUserGroup.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsNewUserGroup.MouseEnter += new System.EventHandler(tsbUserGroup_MouseEnter);
			this.tsNewUserGroup.Click += new System.EventHandler(mnuItemUserGroup_Click);
			// tsNewGroup
			this.tsNewGroup.Name = "tsNewGroup";
			this.tsNewGroup.ShortcutKeyDisplayString = "";
			this.tsNewGroup.Size = new System.Drawing.Size(239, 22);
			this.tsNewGroup.Text = "新規グループ(&G)";
			this.tsNewGroup.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemGroup_Paint);
			this.tsNewGroup.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsNewGroup.MouseEnter += new System.EventHandler(tsbGroup_MouseEnter);
			this.tsNewGroup.Click += new System.EventHandler(mnuItemGroup_Click);
			// tsAddressAdd
			this.tsAddressAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsEmail, this.tsIFax, this.tsFax, this.tsIPFax, this.tsFile });
			this.tsAddressAdd.Name = "tsAddressAdd";
			this.tsAddressAdd.Size = new System.Drawing.Size(239, 22);
			this.tsAddressAdd.Text = "新規宛先(&A)";
			this.tsAddressAdd.Paint += new System.Windows.Forms.PaintEventHandler(mnuItemToolBar_Paint);
			this.tsAddressAdd.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsAddressAdd.MouseEnter += new System.EventHandler(mnuItemToolBar_MouseEnter);
			// tsEmail
			this.tsEmail.Name = "tsEmail";
			this.tsEmail.Size = new System.Drawing.Size(153, 22);
			this.tsEmail.Text = "Eメール(&E)";
			this.tsEmail.Paint += new System.Windows.Forms.PaintEventHandler(tsEmail_Paint);
			this.tsEmail.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsEmail.MouseEnter += new System.EventHandler(tsEmail_MouseEnter);
			this.tsEmail.Click += new System.EventHandler(tsAddress_Click);
			// tsIFax
			this.tsIFax.Name = "tsIFax";
			this.tsIFax.Size = new System.Drawing.Size(153, 22);
			this.tsIFax.Text = "Iファクス(&I)";
			this.tsIFax.Paint += new System.Windows.Forms.PaintEventHandler(tsIFax_Paint);
			this.tsIFax.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsIFax.MouseEnter += new System.EventHandler(tsIFax_MouseEnter);
			this.tsIFax.Click += new System.EventHandler(tsAddress_Click);
			// tsFax
			this.tsFax.Name = "tsFax";
			this.tsFax.Size = new System.Drawing.Size(153, 22);
			this.tsFax.Text = "ファクス(&F)";
			this.tsFax.Paint += new System.Windows.Forms.PaintEventHandler(tsFax_Paint);
			this.tsFax.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsFax.MouseEnter += new System.EventHandler(tsFax_MouseEnter);
			this.tsFax.Click += new System.EventHandler(tsAddress_Click);
			// tsIPFax
			this.tsIPFax.Name = "tsIPFax";
			this.tsIPFax.Size = new System.Drawing.Size(153, 22);
			this.tsIPFax.Text = "IPファクス(&P)";
			this.tsIPFax.Paint += new System.Windows.Forms.PaintEventHandler(tsIPFax_Paint);
			this.tsIPFax.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsIPFax.MouseEnter += new System.EventHandler(tsIPFax_MouseEnter);
			this.tsIPFax.Click += new System.EventHandler(tsAddress_Click);
			// tsFile
			this.tsFile.Name = "tsFile";
			this.tsFile.Size = new System.Drawing.Size(153, 22);
			this.tsFile.Text = "ファイル(&L)";
			this.tsFile.Paint += new System.Windows.Forms.PaintEventHandler(tsFile_Paint);
			this.tsFile.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsFile.MouseEnter += new System.EventHandler(tsFile_MouseEnter);
			this.tsFile.Click += new System.EventHandler(tsAddress_Click);
			// toolStripSeparator3
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(236, 6);
			// tsAddressDel
			this.tsAddressDel.Name = "tsAddressDel";
			this.tsAddressDel.Size = new System.Drawing.Size(239, 22);
			this.tsAddressDel.Text = "宛先を削除(&R)";
			this.tsAddressDel.Paint += new System.Windows.Forms.PaintEventHandler(tsAddressDel_Paint);
			this.tsAddressDel.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsAddressDel.MouseEnter += new System.EventHandler(tsbDelete_MouseEnter);
			this.tsAddressDel.Click += new System.EventHandler(tsbDelete_Click);
			// toolStripSeparator4
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(236, 6);
			// tsDetails
			this.tsDetails.Name = "tsDetails";
			this.tsDetails.Size = new System.Drawing.Size(239, 22);
			this.tsDetails.Text = "宛先の詳細(&D)";
			this.tsDetails.Paint += new System.Windows.Forms.PaintEventHandler(tsDetails_Paint);
			this.tsDetails.MouseLeave += new System.EventHandler(label_MouseLeave);
			this.tsDetails.MouseEnter += new System.EventHandler(tsbDetail_MouseEnter);
			this.tsDetails.Click += new System.EventHandler(tsbDetail_Click);
			// MainForm
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 11F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(952, 686);
			this.Controls.Add(this.toolStripContainer1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(128));
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MainMenuStrip = this.mnuMain;
			this.Name = "MainForm";
			this.Text = "iR-ADV/iR宛先表編集ツール";
			this.Deactivate += new System.EventHandler(MainForm_Deactivate);
			this.Load += new System.EventHandler(MainForm_Load);
			this.Activated += new System.EventHandler(MainForm_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(MainForm_FormClosing);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.PerformLayout();
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.dgvMain).EndInit();
			this.stsMain.ResumeLayout(false);
			this.stsMain.PerformLayout();
			this.toolMain.ResumeLayout(false);
			this.toolMain.PerformLayout();
			this.toolAddress.ResumeLayout(false);
			this.toolAddress.PerformLayout();
			this.mnuMain.ResumeLayout(false);
			this.mnuMain.PerformLayout();
			this.contextMenuDGV.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
