namespace MeshManip
{
	using System;
	using System.Windows.Forms;
	
	public partial class MeshForm : Form
	{
		private void InitializeComponent()
		{
			this.mshTree = new System.Windows.Forms.TreeView();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveBonesdatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.compareTwoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.compareVsMarkedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.basicPanel = new System.Windows.Forms.Panel();
			this.basicHasBlueprint = new System.Windows.Forms.CheckBox();
			this.basicHideHead = new System.Windows.Forms.CheckBox();
			this.basicAnchorCount = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.transformCount = new System.Windows.Forms.TextBox();
			this.roomCount = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.submeshCount = new System.Windows.Forms.TextBox();
			this.basicUpdate = new System.Windows.Forms.Button();
			this.basicHasMesh2 = new System.Windows.Forms.CheckBox();
			this.basicHasNames2 = new System.Windows.Forms.CheckBox();
			this.basicHasFloor = new System.Windows.Forms.CheckBox();
			this.basicHasTransform = new System.Windows.Forms.CheckBox();
			this.basicHasMesh1 = new System.Windows.Forms.CheckBox();
			this.basicHasWall = new System.Windows.Forms.CheckBox();
			this.basicHasRooms = new System.Windows.Forms.CheckBox();
			this.basicHasSubmesh = new System.Windows.Forms.CheckBox();
			this.basicHasLand = new System.Windows.Forms.CheckBox();
			this.basicHasFoundation = new System.Windows.Forms.CheckBox();
			this.basicHideHair = new System.Windows.Forms.CheckBox();
			this.basicAutoAnimated = new System.Windows.Forms.CheckBox();
			this.basicTexturedMod = new System.Windows.Forms.CheckBox();
			this.basicHasDeformGroup = new System.Windows.Forms.CheckBox();
			this.basicHasBinding = new System.Windows.Forms.CheckBox();
			this.basicHasMorphAnim = new System.Windows.Forms.CheckBox();
			this.basicHasBones = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.scalePanel = new System.Windows.Forms.Panel();
			this.scaleUpdate = new System.Windows.Forms.Button();
			this.scaleZ = new System.Windows.Forms.TextBox();
			this.scaleY = new System.Windows.Forms.TextBox();
			this.scaleX = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.materialPanel = new System.Windows.Forms.Panel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.materialFlatMapAlpha = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.materialColorA = new System.Windows.Forms.NumericUpDown();
			this.materialColorR = new System.Windows.Forms.NumericUpDown();
			this.materialColorG = new System.Windows.Forms.NumericUpDown();
			this.materialColorB = new System.Windows.Forms.NumericUpDown();
			this.materialU4a = new System.Windows.Forms.NumericUpDown();
			this.materialU5 = new System.Windows.Forms.NumericUpDown();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.materialUpdate = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.materialRotate = new System.Windows.Forms.NumericUpDown();
			this.materialScrollUp = new System.Windows.Forms.NumericUpDown();
			this.materialScrollLeft = new System.Windows.Forms.NumericUpDown();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.materialAlphaNotCombined = new System.Windows.Forms.CheckBox();
			this.materialUnkAlphaMode = new System.Windows.Forms.CheckBox();
			this.materialTranslucent = new System.Windows.Forms.CheckBox();
			this.materialDepthCue = new System.Windows.Forms.CheckBox();
			this.materialUnkClipMode = new System.Windows.Forms.CheckBox();
			this.materialUnkDrawMode = new System.Windows.Forms.CheckBox();
			this.materialHasUVMap = new System.Windows.Forms.CheckBox();
			this.materialNoShadow = new System.Windows.Forms.CheckBox();
			this.materialNoLightmap = new System.Windows.Forms.CheckBox();
			this.materialHide = new System.Windows.Forms.CheckBox();
			this.materialSpecialAlpha = new System.Windows.Forms.CheckBox();
			this.materialWaterMode2 = new System.Windows.Forms.CheckBox();
			this.materialWaterMode = new System.Windows.Forms.CheckBox();
			this.materialHasClear = new System.Windows.Forms.CheckBox();
			this.materialAlpha = new System.Windows.Forms.CheckBox();
			this.materialContinuousV = new System.Windows.Forms.CheckBox();
			this.materialContinuousU = new System.Windows.Forms.CheckBox();
			this.materialTextureForShadow = new System.Windows.Forms.CheckBox();
			this.materialVisibleBothSides = new System.Windows.Forms.CheckBox();
			this.groupbox1 = new System.Windows.Forms.GroupBox();
			this.diffuseCombo = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.lightmapCombo = new System.Windows.Forms.ComboBox();
			this.specularCombo = new System.Windows.Forms.ComboBox();
			this.environmentCombo = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.materialList = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.meshPanel = new System.Windows.Forms.Panel();
			this.meshCalculateWeightsGroup = new System.Windows.Forms.GroupBox();
			this.meshPickDonorGroup = new System.Windows.Forms.GroupBox();
			this.meshDonorMesh = new System.Windows.Forms.NumericUpDown();
			this.label44 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.meshDonorGroup = new System.Windows.Forms.NumericUpDown();
			this.meshDonorPickFile = new System.Windows.Forms.Button();
			this.meshDonorFile = new System.Windows.Forms.TextBox();
			this.meshBoneStrategy = new System.Windows.Forms.ListBox();
			this.label30 = new System.Windows.Forms.Label();
			this.meshAllSameGroup = new System.Windows.Forms.GroupBox();
			this.meshStrength4 = new System.Windows.Forms.TextBox();
			this.meshBone4 = new System.Windows.Forms.ListBox();
			this.meshStrength3 = new System.Windows.Forms.TextBox();
			this.meshBone3 = new System.Windows.Forms.ListBox();
			this.meshStrength2 = new System.Windows.Forms.TextBox();
			this.meshBone2 = new System.Windows.Forms.ListBox();
			this.meshStrength1 = new System.Windows.Forms.TextBox();
			this.meshBone1 = new System.Windows.Forms.ListBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.meshFormulaGroup = new System.Windows.Forms.GroupBox();
			this.meshAsymBones = new System.Windows.Forms.CheckBox();
			this.meshDropOffRatio = new System.Windows.Forms.TextBox();
			this.meshMaxDistMult = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.meshMaxBones = new System.Windows.Forms.NumericUpDown();
			this.label26 = new System.Windows.Forms.Label();
			this.meshUpdate = new System.Windows.Forms.Button();
			this.meshHasWeights = new System.Windows.Forms.CheckBox();
			this.meshMaterial = new System.Windows.Forms.NumericUpDown();
			this.label25 = new System.Windows.Forms.Label();
			this.meshInfoLabel = new System.Windows.Forms.Label();
			this.vertexPanel = new System.Windows.Forms.Panel();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.vertexStrengthSum = new System.Windows.Forms.TextBox();
			this.vertexStrength4 = new System.Windows.Forms.TextBox();
			this.vertexCalcStrengths = new System.Windows.Forms.Button();
			this.vertexBone4 = new System.Windows.Forms.ListBox();
			this.vertexUpdate = new System.Windows.Forms.Button();
			this.vertexStrength3 = new System.Windows.Forms.TextBox();
			this.vertexBone3 = new System.Windows.Forms.ListBox();
			this.vertexStrength2 = new System.Windows.Forms.TextBox();
			this.vertexBone2 = new System.Windows.Forms.ListBox();
			this.vertexStrength1 = new System.Windows.Forms.TextBox();
			this.vertexBone1 = new System.Windows.Forms.ListBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label42 = new System.Windows.Forms.Label();
			this.vertexFindNearest = new System.Windows.Forms.Button();
			this.label41 = new System.Windows.Forms.Label();
			this.vertexPosZ = new System.Windows.Forms.TextBox();
			this.vertexPosY = new System.Windows.Forms.TextBox();
			this.vertexPosX = new System.Windows.Forms.TextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.vertexVertexID = new System.Windows.Forms.NumericUpDown();
			this.vertexInfoLabel = new System.Windows.Forms.Label();
			this.imagePanel = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.imageUpdate = new System.Windows.Forms.Button();
			this.imageName = new System.Windows.Forms.TextBox();
			this.imageList = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupNamePanel = new System.Windows.Forms.Panel();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.groupNameUpdate = new System.Windows.Forms.Button();
			this.groupNameName = new System.Windows.Forms.TextBox();
			this.groupNameList = new System.Windows.Forms.ListBox();
			this.label23 = new System.Windows.Forms.Label();
			this.anchorPanel = new System.Windows.Forms.Panel();
			this.anchorPos32 = new System.Windows.Forms.TextBox();
			this.anchorPos31 = new System.Windows.Forms.TextBox();
			this.anchorPos30 = new System.Windows.Forms.TextBox();
			this.anchorPos22 = new System.Windows.Forms.TextBox();
			this.anchorPos21 = new System.Windows.Forms.TextBox();
			this.anchorPos20 = new System.Windows.Forms.TextBox();
			this.anchorPos12 = new System.Windows.Forms.TextBox();
			this.anchorPos11 = new System.Windows.Forms.TextBox();
			this.anchorPos10 = new System.Windows.Forms.TextBox();
			this.anchorPos02 = new System.Windows.Forms.TextBox();
			this.anchorPos01 = new System.Windows.Forms.TextBox();
			this.anchorPos00 = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.anchorName = new System.Windows.Forms.TextBox();
			this.anchorUpdate = new System.Windows.Forms.Button();
			this.label36 = new System.Windows.Forms.Label();
			this.anchorList = new System.Windows.Forms.ListBox();
			this.label37 = new System.Windows.Forms.Label();
			menuStrip1.SuspendLayout();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			basicPanel.SuspendLayout();
			scalePanel.SuspendLayout();
			materialPanel.SuspendLayout();
			groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.materialFlatMapAlpha)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.materialColorA)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.materialColorR)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.materialColorG)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.materialColorB)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.materialU4a)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.materialU5)).BeginInit();
			groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.materialRotate)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.materialScrollUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.materialScrollLeft)).BeginInit();
			groupBox2.SuspendLayout();
			groupbox1.SuspendLayout();
			meshPanel.SuspendLayout();
			meshCalculateWeightsGroup.SuspendLayout();
			meshPickDonorGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.meshDonorMesh)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.meshDonorGroup)).BeginInit();
			meshAllSameGroup.SuspendLayout();
			meshFormulaGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.meshMaxBones)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.meshMaterial)).BeginInit();
			vertexPanel.SuspendLayout();
			groupBox6.SuspendLayout();
			groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.vertexVertexID)).BeginInit();
			imagePanel.SuspendLayout();
			groupNamePanel.SuspendLayout();
			anchorPanel.SuspendLayout();
			this.SuspendLayout();
			// mshTree
			this.mshTree.AllowDrop = true;
			this.mshTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mshTree.Location = new System.Drawing.Point(0, 0);
			this.mshTree.Name = "mshTree";
			this.mshTree.Size = new System.Drawing.Size(410, 542);
			this.mshTree.TabIndex = 0;
			this.mshTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.mshTree_DragDrop);
			this.mshTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mshTree_AfterSelect);
			this.mshTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.mshTree_DragEnter);
			// openFileDialog1
			this.openFileDialog1.DefaultExt = "msh";
			this.openFileDialog1.Filter = "(*.msh)|*.msh";
			this.openFileDialog1.Title = "Choose MSH file";
			// saveFileDialog1
			this.saveFileDialog1.Filter = "(*.msh)|*.msh";
			// menuStrip1
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.editToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(710, 24);
			this.menuStrip1.TabIndex = 3;
			this.menuStrip1.Text = "menuStrip1";
			// fileToolStripMenuItem
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openToolStripMenuItem,
			this.saveAsToolStripMenuItem,
			this.closeToolStripMenuItem,
			this.saveBonesdatToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem.Text = "File";
			// openToolStripMenuItem
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.openToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.openToolStripMenuItem.Text = "Open...";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// saveAsToolStripMenuItem
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.saveAsToolStripMenuItem.Text = "Save As...";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// closeToolStripMenuItem
			this.closeToolStripMenuItem.Enabled = false;
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.closeToolStripMenuItem.Text = "Close";
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
			// saveBonesdatToolStripMenuItem
			this.saveBonesdatToolStripMenuItem.Enabled = false;
			this.saveBonesdatToolStripMenuItem.Name = "saveBonesdatToolStripMenuItem";
			this.saveBonesdatToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.saveBonesdatToolStripMenuItem.Text = "Save Bones.dat";
			this.saveBonesdatToolStripMenuItem.Visible = false;
			this.saveBonesdatToolStripMenuItem.Click += new System.EventHandler(this.saveBonesdatToolStripMenuItem_Click);
			// editToolStripMenuItem
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.modifyToolStripMenuItem,
			this.copyToolStripMenuItem,
			this.pasteToolStripMenuItem,
			this.compareTwoToolStripMenuItem,
			this.compareVsMarkedToolStripMenuItem,
			this.scaleToolStripMenuItem});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.editToolStripMenuItem.Text = "Edit";
			// modifyToolStripMenuItem
			this.modifyToolStripMenuItem.Enabled = false;
			this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
			this.modifyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
			this.modifyToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.modifyToolStripMenuItem.Text = "Modify";
			this.modifyToolStripMenuItem.Click += new System.EventHandler(this.modifyToolStripMenuItem_Click);
			// copyToolStripMenuItem
			this.copyToolStripMenuItem.Enabled = false;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// pasteToolStripMenuItem
			this.pasteToolStripMenuItem.Enabled = false;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.pasteToolStripMenuItem.Text = "Paste";
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// compareTwoToolStripMenuItem
			this.compareTwoToolStripMenuItem.Enabled = false;
			this.compareTwoToolStripMenuItem.Name = "compareTwoToolStripMenuItem";
			this.compareTwoToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.compareTwoToolStripMenuItem.Text = "Mark for Compare";
			this.compareTwoToolStripMenuItem.Visible = false;
			this.compareTwoToolStripMenuItem.Click += new System.EventHandler(this.compareTwoToolStripMenuItem_Click);
			// compareVsMarkedToolStripMenuItem
			this.compareVsMarkedToolStripMenuItem.Enabled = false;
			this.compareVsMarkedToolStripMenuItem.Name = "compareVsMarkedToolStripMenuItem";
			this.compareVsMarkedToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.compareVsMarkedToolStripMenuItem.Text = "Compare vs. Marked";
			this.compareVsMarkedToolStripMenuItem.Visible = false;
			this.compareVsMarkedToolStripMenuItem.Click += new System.EventHandler(this.compareVsMarkedToolStripMenuItem_Click);
			// scaleToolStripMenuItem
			this.scaleToolStripMenuItem.Enabled = false;
			this.scaleToolStripMenuItem.Name = "scaleToolStripMenuItem";
			this.scaleToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.scaleToolStripMenuItem.Text = "Scale";
			this.scaleToolStripMenuItem.Visible = false;
			this.scaleToolStripMenuItem.Click += new System.EventHandler(this.scaleToolStripMenuItem_Click);
			// helpToolStripMenuItem
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// aboutToolStripMenuItem
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// splitContainer1
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 24);
			this.splitContainer1.Name = "splitContainer1";
			// splitContainer1.Panel1
			this.splitContainer1.Panel1.Controls.Add(this.mshTree);
			this.splitContainer1.Panel1MinSize = 125;
			// splitContainer1.Panel2
			this.splitContainer1.Panel2.Controls.Add(this.materialPanel);
			this.splitContainer1.Panel2.Controls.Add(this.basicPanel);
			this.splitContainer1.Panel2.Controls.Add(this.scalePanel);
			this.splitContainer1.Panel2.Controls.Add(this.meshPanel);
			this.splitContainer1.Panel2.Controls.Add(this.vertexPanel);
			this.splitContainer1.Panel2.Controls.Add(this.imagePanel);
			this.splitContainer1.Panel2.Controls.Add(this.groupNamePanel);
			this.splitContainer1.Panel2.Controls.Add(this.anchorPanel);
			this.splitContainer1.Size = new System.Drawing.Size(710, 542);
			this.splitContainer1.SplitterDistance = 410;
			this.splitContainer1.TabIndex = 4;
			// basicPanel
			this.basicPanel.Controls.Add(this.basicHasBlueprint);
			this.basicPanel.Controls.Add(this.basicHideHead);
			this.basicPanel.Controls.Add(this.basicAnchorCount);
			this.basicPanel.Controls.Add(this.label24);
			this.basicPanel.Controls.Add(this.transformCount);
			this.basicPanel.Controls.Add(this.roomCount);
			this.basicPanel.Controls.Add(this.label6);
			this.basicPanel.Controls.Add(this.label5);
			this.basicPanel.Controls.Add(this.label4);
			this.basicPanel.Controls.Add(this.submeshCount);
			this.basicPanel.Controls.Add(this.basicUpdate);
			this.basicPanel.Controls.Add(this.basicHasMesh2);
			this.basicPanel.Controls.Add(this.basicHasNames2);
			this.basicPanel.Controls.Add(this.basicHasFloor);
			this.basicPanel.Controls.Add(this.basicHasTransform);
			this.basicPanel.Controls.Add(this.basicHasMesh1);
			this.basicPanel.Controls.Add(this.basicHasWall);
			this.basicPanel.Controls.Add(this.basicHasRooms);
			this.basicPanel.Controls.Add(this.basicHasSubmesh);
			this.basicPanel.Controls.Add(this.basicHasLand);
			this.basicPanel.Controls.Add(this.basicHasFoundation);
			this.basicPanel.Controls.Add(this.basicHideHair);
			this.basicPanel.Controls.Add(this.basicAutoAnimated);
			this.basicPanel.Controls.Add(this.basicTexturedMod);
			this.basicPanel.Controls.Add(this.basicHasDeformGroup);
			this.basicPanel.Controls.Add(this.basicHasBinding);
			this.basicPanel.Controls.Add(this.basicHasMorphAnim);
			this.basicPanel.Controls.Add(this.basicHasBones);
			this.basicPanel.Controls.Add(this.label1);
			this.basicPanel.Location = new System.Drawing.Point(8, 383);
			this.basicPanel.Name = "basicPanel";
			this.basicPanel.Size = new System.Drawing.Size(273, 531);
			this.basicPanel.TabIndex = 0;
			this.basicPanel.Visible = false;
			// basicHasBlueprint
			this.basicHasBlueprint.AutoSize = true;
			this.basicHasBlueprint.Location = new System.Drawing.Point(12, 303);
			this.basicHasBlueprint.Name = "basicHasBlueprint";
			this.basicHasBlueprint.Size = new System.Drawing.Size(84, 17);
			this.basicHasBlueprint.TabIndex = 28;
			this.basicHasBlueprint.Text = "hasBlueprint";
			this.basicHasBlueprint.UseVisualStyleBackColor = true;
			// basicHideHead
			this.basicHideHead.AutoSize = true;
			this.basicHideHead.Location = new System.Drawing.Point(12, 198);
			this.basicHideHead.Name = "basicHideHead";
			this.basicHideHead.Size = new System.Drawing.Size(74, 17);
			this.basicHideHead.TabIndex = 27;
			this.basicHideHead.Text = "HideHead";
			this.basicHideHead.UseVisualStyleBackColor = true;
			// basicAnchorCount
			this.basicAnchorCount.Location = new System.Drawing.Point(119, 73);
			this.basicAnchorCount.Name = "basicAnchorCount";
			this.basicAnchorCount.Size = new System.Drawing.Size(61, 20);
			this.basicAnchorCount.TabIndex = 26;
			// label24
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(31, 76);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(75, 13);
			this.label24.TabIndex = 25;
			this.label24.Text = "Anchor Count:";
			// transformCount
			this.transformCount.Location = new System.Drawing.Point(153, 386);
			this.transformCount.Name = "transformCount";
			this.transformCount.Size = new System.Drawing.Size(61, 20);
			this.transformCount.TabIndex = 24;
			// roomCount
			this.roomCount.Location = new System.Drawing.Point(153, 281);
			this.roomCount.Name = "roomCount";
			this.roomCount.Size = new System.Drawing.Size(61, 20);
			this.roomCount.TabIndex = 23;
			// label6
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(113, 389);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(38, 13);
			this.label6.TabIndex = 22;
			this.label6.Text = "Count:";
			// label5
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(113, 283);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(38, 13);
			this.label5.TabIndex = 21;
			this.label5.Text = "Count:";
			// label4
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(113, 262);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 13);
			this.label4.TabIndex = 20;
			this.label4.Text = "Count:";
			// submeshCount
			this.submeshCount.Location = new System.Drawing.Point(153, 258);
			this.submeshCount.Name = "submeshCount";
			this.submeshCount.Size = new System.Drawing.Size(61, 20);
			this.submeshCount.TabIndex = 19;
			// basicUpdate
			this.basicUpdate.Location = new System.Drawing.Point(76, 473);
			this.basicUpdate.Name = "basicUpdate";
			this.basicUpdate.Size = new System.Drawing.Size(75, 23);
			this.basicUpdate.TabIndex = 18;
			this.basicUpdate.Text = "Update";
			this.basicUpdate.UseVisualStyleBackColor = true;
			this.basicUpdate.Click += new System.EventHandler(this.basicUpdate_Click);
			// basicHasMesh2
			this.basicHasMesh2.AutoSize = true;
			this.basicHasMesh2.Location = new System.Drawing.Point(12, 324);
			this.basicHasMesh2.Name = "basicHasMesh2";
			this.basicHasMesh2.Size = new System.Drawing.Size(84, 17);
			this.basicHasMesh2.TabIndex = 17;
			this.basicHasMesh2.Text = "hasMesh2 ?";
			this.basicHasMesh2.UseVisualStyleBackColor = true;
			// basicHasNames2
			this.basicHasNames2.AutoSize = true;
			this.basicHasNames2.Location = new System.Drawing.Point(12, 429);
			this.basicHasNames2.Name = "basicHasNames2";
			this.basicHasNames2.Size = new System.Drawing.Size(91, 17);
			this.basicHasNames2.TabIndex = 16;
			this.basicHasNames2.Text = "hasNames2 ?";
			this.basicHasNames2.UseVisualStyleBackColor = true;
			// basicHasFloor
			this.basicHasFloor.AutoSize = true;
			this.basicHasFloor.Location = new System.Drawing.Point(12, 408);
			this.basicHasFloor.Name = "basicHasFloor";
			this.basicHasFloor.Size = new System.Drawing.Size(75, 17);
			this.basicHasFloor.TabIndex = 15;
			this.basicHasFloor.Text = "hasFloor ?";
			this.basicHasFloor.UseVisualStyleBackColor = true;
			// basicHasTransform
			this.basicHasTransform.AutoSize = true;
			this.basicHasTransform.Location = new System.Drawing.Point(12, 387);
			this.basicHasTransform.Name = "basicHasTransform";
			this.basicHasTransform.Size = new System.Drawing.Size(99, 17);
			this.basicHasTransform.TabIndex = 14;
			this.basicHasTransform.Text = "hasTransform ?";
			this.basicHasTransform.UseVisualStyleBackColor = true;
			// basicHasMesh1
			this.basicHasMesh1.AutoSize = true;
			this.basicHasMesh1.Location = new System.Drawing.Point(12, 366);
			this.basicHasMesh1.Name = "basicHasMesh1";
			this.basicHasMesh1.Size = new System.Drawing.Size(84, 17);
			this.basicHasMesh1.TabIndex = 13;
			this.basicHasMesh1.Text = "hasMesh1 ?";
			this.basicHasMesh1.UseVisualStyleBackColor = true;
			// basicHasWall
			this.basicHasWall.AutoSize = true;
			this.basicHasWall.Location = new System.Drawing.Point(12, 345);
			this.basicHasWall.Name = "basicHasWall";
			this.basicHasWall.Size = new System.Drawing.Size(73, 17);
			this.basicHasWall.TabIndex = 12;
			this.basicHasWall.Text = "hasWall ?";
			this.basicHasWall.UseVisualStyleBackColor = true;
			// basicHasRooms
			this.basicHasRooms.AutoSize = true;
			this.basicHasRooms.Location = new System.Drawing.Point(12, 282);
			this.basicHasRooms.Name = "basicHasRooms";
			this.basicHasRooms.Size = new System.Drawing.Size(85, 17);
			this.basicHasRooms.TabIndex = 11;
			this.basicHasRooms.Text = "hasRooms ?";
			this.basicHasRooms.UseVisualStyleBackColor = true;
			// basicHasSubmesh
			this.basicHasSubmesh.AutoSize = true;
			this.basicHasSubmesh.Location = new System.Drawing.Point(12, 261);
			this.basicHasSubmesh.Name = "basicHasSubmesh";
			this.basicHasSubmesh.Size = new System.Drawing.Size(96, 17);
			this.basicHasSubmesh.TabIndex = 10;
			this.basicHasSubmesh.Text = "hasSubmesh ?";
			this.basicHasSubmesh.UseVisualStyleBackColor = true;
			// basicHasLand
			this.basicHasLand.AutoSize = true;
			this.basicHasLand.Location = new System.Drawing.Point(12, 240);
			this.basicHasLand.Name = "basicHasLand";
			this.basicHasLand.Size = new System.Drawing.Size(76, 17);
			this.basicHasLand.TabIndex = 9;
			this.basicHasLand.Text = "hasLand ?";
			this.basicHasLand.UseVisualStyleBackColor = true;
			// basicHasFoundation
			this.basicHasFoundation.AutoSize = true;
			this.basicHasFoundation.Location = new System.Drawing.Point(12, 219);
			this.basicHasFoundation.Name = "basicHasFoundation";
			this.basicHasFoundation.Size = new System.Drawing.Size(105, 17);
			this.basicHasFoundation.TabIndex = 8;
			this.basicHasFoundation.Text = "hasFoundation ?";
			this.basicHasFoundation.UseVisualStyleBackColor = true;
			// basicHideHair
			this.basicHideHair.AutoSize = true;
			this.basicHideHair.Location = new System.Drawing.Point(12, 177);
			this.basicHideHair.Name = "basicHideHair";
			this.basicHideHair.Size = new System.Drawing.Size(67, 17);
			this.basicHideHair.TabIndex = 7;
			this.basicHideHair.Text = "HideHair";
			this.basicHideHair.UseVisualStyleBackColor = true;
			// basicAutoAnimated
			this.basicAutoAnimated.AutoSize = true;
			this.basicAutoAnimated.Location = new System.Drawing.Point(13, 156);
			this.basicAutoAnimated.Name = "basicAutoAnimated";
			this.basicAutoAnimated.Size = new System.Drawing.Size(92, 17);
			this.basicAutoAnimated.TabIndex = 6;
			this.basicAutoAnimated.Text = "AutoAnimated";
			this.basicAutoAnimated.UseVisualStyleBackColor = true;
			// basicTexturedMod
			this.basicTexturedMod.AutoSize = true;
			this.basicTexturedMod.Location = new System.Drawing.Point(13, 135);
			this.basicTexturedMod.Name = "basicTexturedMod";
			this.basicTexturedMod.Size = new System.Drawing.Size(89, 17);
			this.basicTexturedMod.TabIndex = 5;
			this.basicTexturedMod.Text = "TexturedMod";
			this.basicTexturedMod.UseVisualStyleBackColor = true;
			// basicHasDeformGroup
			this.basicHasDeformGroup.AutoSize = true;
			this.basicHasDeformGroup.Location = new System.Drawing.Point(13, 114);
			this.basicHasDeformGroup.Name = "basicHasDeformGroup";
			this.basicHasDeformGroup.Size = new System.Drawing.Size(106, 17);
			this.basicHasDeformGroup.TabIndex = 4;
			this.basicHasDeformGroup.Text = "hasDeformGroup";
			this.basicHasDeformGroup.UseVisualStyleBackColor = true;
			// basicHasBinding
			this.basicHasBinding.AutoSize = true;
			this.basicHasBinding.Location = new System.Drawing.Point(13, 93);
			this.basicHasBinding.Name = "basicHasBinding";
			this.basicHasBinding.Size = new System.Drawing.Size(87, 17);
			this.basicHasBinding.TabIndex = 3;
			this.basicHasBinding.Text = "hasBinding ?";
			this.basicHasBinding.UseVisualStyleBackColor = true;
			// basicHasMorphAnim
			this.basicHasMorphAnim.AutoSize = true;
			this.basicHasMorphAnim.Location = new System.Drawing.Point(13, 55);
			this.basicHasMorphAnim.Name = "basicHasMorphAnim";
			this.basicHasMorphAnim.Size = new System.Drawing.Size(96, 17);
			this.basicHasMorphAnim.TabIndex = 2;
			this.basicHasMorphAnim.Text = "hasMorphAnim";
			this.basicHasMorphAnim.UseVisualStyleBackColor = true;
			// basicHasBones
			this.basicHasBones.AutoSize = true;
			this.basicHasBones.Location = new System.Drawing.Point(13, 34);
			this.basicHasBones.Name = "basicHasBones";
			this.basicHasBones.Size = new System.Drawing.Size(82, 17);
			this.basicHasBones.TabIndex = 1;
			this.basicHasBones.Text = "hasBones ?";
			this.basicHasBones.UseVisualStyleBackColor = true;
			// label1
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label1.Location = new System.Drawing.Point(3, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Basic Info";
			// scalePanel
			this.scalePanel.Controls.Add(this.scaleUpdate);
			this.scalePanel.Controls.Add(this.scaleZ);
			this.scalePanel.Controls.Add(this.scaleY);
			this.scalePanel.Controls.Add(this.scaleX);
			this.scalePanel.Controls.Add(this.label49);
			this.scalePanel.Controls.Add(this.label48);
			this.scalePanel.Controls.Add(this.label47);
			this.scalePanel.Controls.Add(this.label46);
			this.scalePanel.Controls.Add(this.label45);
			this.scalePanel.Location = new System.Drawing.Point(5, 412);
			this.scalePanel.Name = "scalePanel";
			this.scalePanel.Size = new System.Drawing.Size(271, 296);
			this.scalePanel.TabIndex = 6;
			this.scalePanel.Visible = false;
			// scaleUpdate
			this.scaleUpdate.Location = new System.Drawing.Point(69, 182);
			this.scaleUpdate.Name = "scaleUpdate";
			this.scaleUpdate.Size = new System.Drawing.Size(75, 23);
			this.scaleUpdate.TabIndex = 8;
			this.scaleUpdate.Text = "Update";
			this.scaleUpdate.UseVisualStyleBackColor = true;
			this.scaleUpdate.Click += new System.EventHandler(this.scaleUpdate_Click);
			// scaleZ
			this.scaleZ.Location = new System.Drawing.Point(71, 141);
			this.scaleZ.Name = "scaleZ";
			this.scaleZ.Size = new System.Drawing.Size(100, 20);
			this.scaleZ.TabIndex = 7;
			this.scaleZ.Text = "1.0";
			this.scaleZ.Leave += new System.EventHandler(this.ValidateFloatingText);
			// scaleY
			this.scaleY.Location = new System.Drawing.Point(71, 113);
			this.scaleY.Name = "scaleY";
			this.scaleY.Size = new System.Drawing.Size(100, 20);
			this.scaleY.TabIndex = 6;
			this.scaleY.Text = "1.0";
			this.scaleY.Leave += new System.EventHandler(this.ValidateFloatingText);
			// scaleX
			this.scaleX.Location = new System.Drawing.Point(71, 85);
			this.scaleX.Name = "scaleX";
			this.scaleX.Size = new System.Drawing.Size(100, 20);
			this.scaleX.TabIndex = 5;
			this.scaleX.Text = "1.0";
			this.scaleX.Leave += new System.EventHandler(this.ValidateFloatingText);
			// label49
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(18, 144);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(47, 13);
			this.label49.TabIndex = 4;
			this.label49.Text = "Z Scale:";
			// label48
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(18, 116);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(47, 13);
			this.label48.TabIndex = 3;
			this.label48.Text = "Y Scale:";
			// label47
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(18, 88);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(47, 13);
			this.label47.TabIndex = 2;
			this.label47.Text = "X Scale:";
			// label46
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(24, 38);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(150, 26);
			this.label46.TabIndex = 1;
			this.label46.Text = "All bones and all verticies in all\r\nmeshes will be scaled.";
			// label45
			this.label45.AutoSize = true;
			this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label45.Location = new System.Drawing.Point(10, 13);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(85, 16);
			this.label45.TabIndex = 0;
			this.label45.Text = "Msh Scaler";
			// materialPanel
			this.materialPanel.Controls.Add(this.groupBox4);
			this.materialPanel.Controls.Add(this.materialUpdate);
			this.materialPanel.Controls.Add(this.groupBox3);
			this.materialPanel.Controls.Add(this.groupBox2);
			this.materialPanel.Controls.Add(this.groupbox1);
			this.materialPanel.Controls.Add(this.label9);
			this.materialPanel.Controls.Add(this.materialList);
			this.materialPanel.Controls.Add(this.label3);
			this.materialPanel.Location = new System.Drawing.Point(6, 3);
			this.materialPanel.Name = "materialPanel";
			this.materialPanel.Size = new System.Drawing.Size(294, 533);
			this.materialPanel.TabIndex = 1;
			this.materialPanel.Visible = false;
			// groupBox4
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.materialFlatMapAlpha);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.materialColorA);
			this.groupBox4.Controls.Add(this.materialColorR);
			this.groupBox4.Controls.Add(this.materialColorG);
			this.groupBox4.Controls.Add(this.materialColorB);
			this.groupBox4.Controls.Add(this.materialU4a);
			this.groupBox4.Controls.Add(this.materialU5);
			this.groupBox4.Controls.Add(this.label20);
			this.groupBox4.Controls.Add(this.label19);
			this.groupBox4.Location = new System.Drawing.Point(9, 389);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(278, 101);
			this.groupBox4.TabIndex = 19;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Other";
			// label18
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(7, 75);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(78, 13);
			this.label18.TabIndex = 25;
			this.label18.Text = "Flat Map Alpha";
			// materialFlatMapAlpha
			this.materialFlatMapAlpha.Location = new System.Drawing.Point(100, 73);
			this.materialFlatMapAlpha.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.materialFlatMapAlpha.Name = "materialFlatMapAlpha";
			this.materialFlatMapAlpha.Size = new System.Drawing.Size(39, 20);
			this.materialFlatMapAlpha.TabIndex = 24;
			this.materialFlatMapAlpha.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// label14
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(54, 46);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(27, 13);
			this.label14.TabIndex = 23;
			this.label14.Text = "U4a";
			// materialColorA
			this.materialColorA.Location = new System.Drawing.Point(188, 14);
			this.materialColorA.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.materialColorA.Name = "materialColorA";
			this.materialColorA.Size = new System.Drawing.Size(39, 20);
			this.materialColorA.TabIndex = 21;
			this.materialColorA.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// materialColorR
			this.materialColorR.Location = new System.Drawing.Point(56, 14);
			this.materialColorR.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.materialColorR.Name = "materialColorR";
			this.materialColorR.Size = new System.Drawing.Size(39, 20);
			this.materialColorR.TabIndex = 20;
			this.materialColorR.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// materialColorG
			this.materialColorG.Location = new System.Drawing.Point(100, 14);
			this.materialColorG.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.materialColorG.Name = "materialColorG";
			this.materialColorG.Size = new System.Drawing.Size(39, 20);
			this.materialColorG.TabIndex = 19;
			this.materialColorG.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// materialColorB
			this.materialColorB.Location = new System.Drawing.Point(144, 14);
			this.materialColorB.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.materialColorB.Name = "materialColorB";
			this.materialColorB.Size = new System.Drawing.Size(39, 20);
			this.materialColorB.TabIndex = 18;
			this.materialColorB.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// materialU4a
			this.materialU4a.Location = new System.Drawing.Point(100, 44);
			this.materialU4a.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.materialU4a.Name = "materialU4a";
			this.materialU4a.Size = new System.Drawing.Size(39, 20);
			this.materialU4a.TabIndex = 17;
			this.materialU4a.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// materialU5
			this.materialU5.Location = new System.Drawing.Point(188, 44);
			this.materialU5.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.materialU5.Name = "materialU5";
			this.materialU5.Size = new System.Drawing.Size(39, 20);
			this.materialU5.TabIndex = 22;
			this.materialU5.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// label20
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(157, 46);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(21, 13);
			this.label20.TabIndex = 2;
			this.label20.Text = "U5";
			// label19
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(6, 16);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(49, 13);
			this.label19.TabIndex = 1;
			this.label19.Text = "R G B A:";
			// materialUpdate
			this.materialUpdate.Location = new System.Drawing.Point(89, 503);
			this.materialUpdate.Name = "materialUpdate";
			this.materialUpdate.Size = new System.Drawing.Size(75, 23);
			this.materialUpdate.TabIndex = 20;
			this.materialUpdate.Text = "Update";
			this.materialUpdate.UseVisualStyleBackColor = true;
			this.materialUpdate.Click += new System.EventHandler(this.materialUpdate_Click);
			// groupBox3
			this.groupBox3.Controls.Add(this.materialRotate);
			this.groupBox3.Controls.Add(this.materialScrollUp);
			this.groupBox3.Controls.Add(this.materialScrollLeft);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Location = new System.Drawing.Point(9, 340);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(278, 43);
			this.groupBox3.TabIndex = 18;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Movement: Scroll / Rotate";
			// materialRotate
			this.materialRotate.Location = new System.Drawing.Point(225, 14);
			this.materialRotate.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.materialRotate.Name = "materialRotate";
			this.materialRotate.Size = new System.Drawing.Size(44, 20);
			this.materialRotate.TabIndex = 15;
			// materialScrollUp
			this.materialScrollUp.Location = new System.Drawing.Point(124, 14);
			this.materialScrollUp.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.materialScrollUp.Name = "materialScrollUp";
			this.materialScrollUp.Size = new System.Drawing.Size(44, 20);
			this.materialScrollUp.TabIndex = 14;
			// materialScrollLeft
			this.materialScrollLeft.Location = new System.Drawing.Point(41, 15);
			this.materialScrollLeft.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.materialScrollLeft.Name = "materialScrollLeft";
			this.materialScrollLeft.Size = new System.Drawing.Size(44, 20);
			this.materialScrollLeft.TabIndex = 13;
			// label17
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(177, 16);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(39, 13);
			this.label17.TabIndex = 12;
			this.label17.Text = "Rotate";
			// label16
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(94, 17);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(21, 13);
			this.label16.TabIndex = 11;
			this.label16.Text = "Up";
			// label15
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(7, 17);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(25, 13);
			this.label15.TabIndex = 10;
			this.label15.Text = "Left";
			// groupBox2
			this.groupBox2.Controls.Add(this.materialAlphaNotCombined);
			this.groupBox2.Controls.Add(this.materialUnkAlphaMode);
			this.groupBox2.Controls.Add(this.materialTranslucent);
			this.groupBox2.Controls.Add(this.materialDepthCue);
			this.groupBox2.Controls.Add(this.materialUnkClipMode);
			this.groupBox2.Controls.Add(this.materialUnkDrawMode);
			this.groupBox2.Controls.Add(this.materialHasUVMap);
			this.groupBox2.Controls.Add(this.materialNoShadow);
			this.groupBox2.Controls.Add(this.materialNoLightmap);
			this.groupBox2.Controls.Add(this.materialHide);
			this.groupBox2.Controls.Add(this.materialSpecialAlpha);
			this.groupBox2.Controls.Add(this.materialWaterMode2);
			this.groupBox2.Controls.Add(this.materialWaterMode);
			this.groupBox2.Controls.Add(this.materialHasClear);
			this.groupBox2.Controls.Add(this.materialAlpha);
			this.groupBox2.Controls.Add(this.materialContinuousV);
			this.groupBox2.Controls.Add(this.materialContinuousU);
			this.groupBox2.Controls.Add(this.materialTextureForShadow);
			this.groupBox2.Controls.Add(this.materialVisibleBothSides);
			this.groupBox2.Location = new System.Drawing.Point(9, 137);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(278, 197);
			this.groupBox2.TabIndex = 17;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Flags";
			// materialAlphaNotCombined
			this.materialAlphaNotCombined.AutoSize = true;
			this.materialAlphaNotCombined.Location = new System.Drawing.Point(133, 172);
			this.materialAlphaNotCombined.Name = "materialAlphaNotCombined";
			this.materialAlphaNotCombined.Size = new System.Drawing.Size(123, 17);
			this.materialAlphaNotCombined.TabIndex = 27;
			this.materialAlphaNotCombined.Text = "Alpha Not Combined";
			this.materialAlphaNotCombined.UseVisualStyleBackColor = true;
			// materialUnkAlphaMode
			this.materialUnkAlphaMode.AutoSize = true;
			this.materialUnkAlphaMode.Location = new System.Drawing.Point(19, 172);
			this.materialUnkAlphaMode.Name = "materialUnkAlphaMode";
			this.materialUnkAlphaMode.Size = new System.Drawing.Size(106, 17);
			this.materialUnkAlphaMode.TabIndex = 26;
			this.materialUnkAlphaMode.Text = "Unk Alpha Mode";
			this.materialUnkAlphaMode.UseVisualStyleBackColor = true;
			// materialTranslucent
			this.materialTranslucent.AutoSize = true;
			this.materialTranslucent.Location = new System.Drawing.Point(133, 138);
			this.materialTranslucent.Name = "materialTranslucent";
			this.materialTranslucent.Size = new System.Drawing.Size(82, 17);
			this.materialTranslucent.TabIndex = 25;
			this.materialTranslucent.Text = "Translucent";
			this.materialTranslucent.UseVisualStyleBackColor = true;
			// materialDepthCue
			this.materialDepthCue.AutoSize = true;
			this.materialDepthCue.Location = new System.Drawing.Point(19, 138);
			this.materialDepthCue.Name = "materialDepthCue";
			this.materialDepthCue.Size = new System.Drawing.Size(77, 17);
			this.materialDepthCue.TabIndex = 24;
			this.materialDepthCue.Text = "Depth Cue";
			this.materialDepthCue.UseVisualStyleBackColor = true;
			// materialUnkClipMode
			this.materialUnkClipMode.AutoSize = true;
			this.materialUnkClipMode.Location = new System.Drawing.Point(133, 155);
			this.materialUnkClipMode.Name = "materialUnkClipMode";
			this.materialUnkClipMode.Size = new System.Drawing.Size(96, 17);
			this.materialUnkClipMode.TabIndex = 23;
			this.materialUnkClipMode.Text = "Unk Clip Mode";
			this.materialUnkClipMode.UseVisualStyleBackColor = true;
			// materialUnkDrawMode
			this.materialUnkDrawMode.AutoSize = true;
			this.materialUnkDrawMode.Location = new System.Drawing.Point(19, 155);
			this.materialUnkDrawMode.Name = "materialUnkDrawMode";
			this.materialUnkDrawMode.Size = new System.Drawing.Size(104, 17);
			this.materialUnkDrawMode.TabIndex = 22;
			this.materialUnkDrawMode.Text = "Unk Draw Mode";
			this.materialUnkDrawMode.UseVisualStyleBackColor = true;
			// materialHasUVMap
			this.materialHasUVMap.AutoSize = true;
			this.materialHasUVMap.Location = new System.Drawing.Point(133, 121);
			this.materialHasUVMap.Name = "materialHasUVMap";
			this.materialHasUVMap.Size = new System.Drawing.Size(87, 17);
			this.materialHasUVMap.TabIndex = 21;
			this.materialHasUVMap.Text = "Has UV Map";
			this.materialHasUVMap.UseVisualStyleBackColor = true;
			// materialNoShadow
			this.materialNoShadow.AutoSize = true;
			this.materialNoShadow.Location = new System.Drawing.Point(19, 121);
			this.materialNoShadow.Name = "materialNoShadow";
			this.materialNoShadow.Size = new System.Drawing.Size(82, 17);
			this.materialNoShadow.TabIndex = 20;
			this.materialNoShadow.Text = "No Shadow";
			this.materialNoShadow.UseVisualStyleBackColor = true;
			// materialNoLightmap
			this.materialNoLightmap.AutoSize = true;
			this.materialNoLightmap.Location = new System.Drawing.Point(133, 104);
			this.materialNoLightmap.Name = "materialNoLightmap";
			this.materialNoLightmap.Size = new System.Drawing.Size(86, 17);
			this.materialNoLightmap.TabIndex = 19;
			this.materialNoLightmap.Text = "No Lightmap";
			this.materialNoLightmap.UseVisualStyleBackColor = true;
			// materialHide
			this.materialHide.AutoSize = true;
			this.materialHide.Location = new System.Drawing.Point(19, 104);
			this.materialHide.Name = "materialHide";
			this.materialHide.Size = new System.Drawing.Size(48, 17);
			this.materialHide.TabIndex = 18;
			this.materialHide.Text = "Hide";
			this.materialHide.UseVisualStyleBackColor = true;
			// materialSpecialAlpha
			this.materialSpecialAlpha.AutoSize = true;
			this.materialSpecialAlpha.Location = new System.Drawing.Point(19, 70);
			this.materialSpecialAlpha.Name = "materialSpecialAlpha";
			this.materialSpecialAlpha.Size = new System.Drawing.Size(91, 17);
			this.materialSpecialAlpha.TabIndex = 16;
			this.materialSpecialAlpha.Text = "Special Alpha";
			this.materialSpecialAlpha.UseVisualStyleBackColor = true;
			// materialWaterMode2
			this.materialWaterMode2.AutoSize = true;
			this.materialWaterMode2.Location = new System.Drawing.Point(133, 87);
			this.materialWaterMode2.Name = "materialWaterMode2";
			this.materialWaterMode2.Size = new System.Drawing.Size(94, 17);
			this.materialWaterMode2.TabIndex = 15;
			this.materialWaterMode2.Text = "Water Mode 2";
			this.materialWaterMode2.UseVisualStyleBackColor = true;
			// materialWaterMode
			this.materialWaterMode.AutoSize = true;
			this.materialWaterMode.Location = new System.Drawing.Point(19, 87);
			this.materialWaterMode.Name = "materialWaterMode";
			this.materialWaterMode.Size = new System.Drawing.Size(85, 17);
			this.materialWaterMode.TabIndex = 14;
			this.materialWaterMode.Text = "Water Mode";
			this.materialWaterMode.UseVisualStyleBackColor = true;
			// materialHasClear
			this.materialHasClear.AutoSize = true;
			this.materialHasClear.Location = new System.Drawing.Point(133, 53);
			this.materialHasClear.Name = "materialHasClear";
			this.materialHasClear.Size = new System.Drawing.Size(50, 17);
			this.materialHasClear.TabIndex = 13;
			this.materialHasClear.Text = "Clear";
			this.materialHasClear.UseVisualStyleBackColor = true;
			// materialAlpha
			this.materialAlpha.AutoSize = true;
			this.materialAlpha.Location = new System.Drawing.Point(19, 53);
			this.materialAlpha.Name = "materialAlpha";
			this.materialAlpha.Size = new System.Drawing.Size(75, 17);
			this.materialAlpha.TabIndex = 4;
			this.materialAlpha.Text = "Has Alpha";
			this.materialAlpha.UseVisualStyleBackColor = true;
			// materialContinuousV
			this.materialContinuousV.AutoSize = true;
			this.materialContinuousV.Location = new System.Drawing.Point(133, 36);
			this.materialContinuousV.Name = "materialContinuousV";
			this.materialContinuousV.Size = new System.Drawing.Size(89, 17);
			this.materialContinuousV.TabIndex = 3;
			this.materialContinuousV.Text = "Continuous V";
			this.materialContinuousV.UseVisualStyleBackColor = true;
			// materialContinuousU
			this.materialContinuousU.AutoSize = true;
			this.materialContinuousU.Location = new System.Drawing.Point(19, 36);
			this.materialContinuousU.Name = "materialContinuousU";
			this.materialContinuousU.Size = new System.Drawing.Size(90, 17);
			this.materialContinuousU.TabIndex = 2;
			this.materialContinuousU.Text = "Continuous U";
			this.materialContinuousU.UseVisualStyleBackColor = true;
			// materialTextureForShadow
			this.materialTextureForShadow.AutoSize = true;
			this.materialTextureForShadow.Location = new System.Drawing.Point(133, 19);
			this.materialTextureForShadow.Name = "materialTextureForShadow";
			this.materialTextureForShadow.Size = new System.Drawing.Size(141, 17);
			this.materialTextureForShadow.TabIndex = 1;
			this.materialTextureForShadow.Text = "Use Texture for Shadow";
			this.materialTextureForShadow.UseVisualStyleBackColor = true;
			// materialVisibleBothSides
			this.materialVisibleBothSides.AutoSize = true;
			this.materialVisibleBothSides.Location = new System.Drawing.Point(19, 19);
			this.materialVisibleBothSides.Name = "materialVisibleBothSides";
			this.materialVisibleBothSides.Size = new System.Drawing.Size(110, 17);
			this.materialVisibleBothSides.TabIndex = 0;
			this.materialVisibleBothSides.Text = "Visible Both Sides";
			this.materialVisibleBothSides.UseVisualStyleBackColor = true;
			// groupbox1
			this.groupbox1.Controls.Add(this.diffuseCombo);
			this.groupbox1.Controls.Add(this.label10);
			this.groupbox1.Controls.Add(this.label13);
			this.groupbox1.Controls.Add(this.lightmapCombo);
			this.groupbox1.Controls.Add(this.specularCombo);
			this.groupbox1.Controls.Add(this.environmentCombo);
			this.groupbox1.Controls.Add(this.label12);
			this.groupbox1.Controls.Add(this.label11);
			this.groupbox1.Location = new System.Drawing.Point(52, 30);
			this.groupbox1.Name = "groupbox1";
			this.groupbox1.Size = new System.Drawing.Size(235, 101);
			this.groupbox1.TabIndex = 16;
			this.groupbox1.TabStop = false;
			this.groupbox1.Text = "Textures";
			// diffuseCombo
			this.diffuseCombo.FormattingEnabled = true;
			this.diffuseCombo.Location = new System.Drawing.Point(80, 13);
			this.diffuseCombo.Name = "diffuseCombo";
			this.diffuseCombo.Size = new System.Drawing.Size(139, 21);
			this.diffuseCombo.TabIndex = 7;
			// label10
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(34, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 13);
			this.label10.TabIndex = 8;
			this.label10.Text = "Diffuse";
			// label13
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(25, 79);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(49, 13);
			this.label13.TabIndex = 14;
			this.label13.Text = "Specular";
			// lightmapCombo
			this.lightmapCombo.FormattingEnabled = true;
			this.lightmapCombo.Location = new System.Drawing.Point(80, 55);
			this.lightmapCombo.Name = "lightmapCombo";
			this.lightmapCombo.Size = new System.Drawing.Size(139, 21);
			this.lightmapCombo.TabIndex = 11;
			// specularCombo
			this.specularCombo.FormattingEnabled = true;
			this.specularCombo.Location = new System.Drawing.Point(80, 76);
			this.specularCombo.Name = "specularCombo";
			this.specularCombo.Size = new System.Drawing.Size(139, 21);
			this.specularCombo.TabIndex = 13;
			// environmentCombo
			this.environmentCombo.FormattingEnabled = true;
			this.environmentCombo.Location = new System.Drawing.Point(80, 34);
			this.environmentCombo.Name = "environmentCombo";
			this.environmentCombo.Size = new System.Drawing.Size(139, 21);
			this.environmentCombo.TabIndex = 9;
			// label12
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(24, 58);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(50, 13);
			this.label12.TabIndex = 12;
			this.label12.Text = "Lightmap";
			// label11
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 37);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 13);
			this.label11.TabIndex = 10;
			this.label11.Text = "Environment";
			// label9
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(13, 29);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(33, 13);
			this.label9.TabIndex = 6;
			this.label9.Text = "Index";
			// materialList
			this.materialList.FormattingEnabled = true;
			this.materialList.Location = new System.Drawing.Point(9, 45);
			this.materialList.Name = "materialList";
			this.materialList.Size = new System.Drawing.Size(37, 82);
			this.materialList.TabIndex = 5;
			this.materialList.SelectedIndexChanged += new System.EventHandler(this.materialList_SelectedIndexChanged);
			// label3
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label3.Location = new System.Drawing.Point(3, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(93, 16);
			this.label3.TabIndex = 1;
			this.label3.Text = "Material Info";
			// meshPanel
			this.meshPanel.Controls.Add(this.meshCalculateWeightsGroup);
			this.meshPanel.Controls.Add(this.meshUpdate);
			this.meshPanel.Controls.Add(this.meshHasWeights);
			this.meshPanel.Controls.Add(this.meshMaterial);
			this.meshPanel.Controls.Add(this.label25);
			this.meshPanel.Controls.Add(this.meshInfoLabel);
			this.meshPanel.Location = new System.Drawing.Point(4, 479);
			this.meshPanel.Name = "meshPanel";
			this.meshPanel.Size = new System.Drawing.Size(286, 480);
			this.meshPanel.TabIndex = 5;
			this.meshPanel.Visible = false;
			// meshCalculateWeightsGroup
			this.meshCalculateWeightsGroup.Controls.Add(this.meshPickDonorGroup);
			this.meshCalculateWeightsGroup.Controls.Add(this.meshBoneStrategy);
			this.meshCalculateWeightsGroup.Controls.Add(this.label30);
			this.meshCalculateWeightsGroup.Controls.Add(this.meshAllSameGroup);
			this.meshCalculateWeightsGroup.Controls.Add(this.meshFormulaGroup);
			this.meshCalculateWeightsGroup.Enabled = false;
			this.meshCalculateWeightsGroup.Location = new System.Drawing.Point(8, 60);
			this.meshCalculateWeightsGroup.Name = "meshCalculateWeightsGroup";
			this.meshCalculateWeightsGroup.Size = new System.Drawing.Size(271, 272);
			this.meshCalculateWeightsGroup.TabIndex = 8;
			this.meshCalculateWeightsGroup.TabStop = false;
			this.meshCalculateWeightsGroup.Text = "Auto Assign Bone Weights";
			// meshPickDonorGroup
			this.meshPickDonorGroup.Controls.Add(this.meshDonorMesh);
			this.meshPickDonorGroup.Controls.Add(this.label44);
			this.meshPickDonorGroup.Controls.Add(this.label43);
			this.meshPickDonorGroup.Controls.Add(this.meshDonorGroup);
			this.meshPickDonorGroup.Controls.Add(this.meshDonorPickFile);
			this.meshPickDonorGroup.Controls.Add(this.meshDonorFile);
			this.meshPickDonorGroup.Location = new System.Drawing.Point(9, 126);
			this.meshPickDonorGroup.Name = "meshPickDonorGroup";
			this.meshPickDonorGroup.Size = new System.Drawing.Size(254, 127);
			this.meshPickDonorGroup.TabIndex = 14;
			this.meshPickDonorGroup.TabStop = false;
			this.meshPickDonorGroup.Text = "Pick Donor Mesh";
			// meshDonorMesh
			this.meshDonorMesh.Location = new System.Drawing.Point(99, 88);
			this.meshDonorMesh.Name = "meshDonorMesh";
			this.meshDonorMesh.Size = new System.Drawing.Size(41, 20);
			this.meshDonorMesh.TabIndex = 20;
			// label44
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(22, 90);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(68, 13);
			this.label44.TabIndex = 19;
			this.label44.Text = "Donor Mesh:";
			// label43
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(22, 63);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(71, 13);
			this.label43.TabIndex = 18;
			this.label43.Text = "Donor Group:";
			// meshDonorGroup
			this.meshDonorGroup.Location = new System.Drawing.Point(99, 61);
			this.meshDonorGroup.Name = "meshDonorGroup";
			this.meshDonorGroup.Size = new System.Drawing.Size(41, 20);
			this.meshDonorGroup.TabIndex = 17;
			this.meshDonorGroup.ValueChanged += new System.EventHandler(this.meshDonorGroup_ValueChanged);
			// meshDonorPickFile
			this.meshDonorPickFile.Location = new System.Drawing.Point(170, 22);
			this.meshDonorPickFile.Name = "meshDonorPickFile";
			this.meshDonorPickFile.Size = new System.Drawing.Size(75, 23);
			this.meshDonorPickFile.TabIndex = 16;
			this.meshDonorPickFile.Text = "Pick File";
			this.meshDonorPickFile.UseVisualStyleBackColor = true;
			this.meshDonorPickFile.Click += new System.EventHandler(this.meshDonorPickFile_Click);
			// meshDonorFile
			this.meshDonorFile.Enabled = false;
			this.meshDonorFile.Location = new System.Drawing.Point(5, 24);
			this.meshDonorFile.Name = "meshDonorFile";
			this.meshDonorFile.Size = new System.Drawing.Size(159, 20);
			this.meshDonorFile.TabIndex = 15;
			// meshBoneStrategy
			this.meshBoneStrategy.FormattingEnabled = true;
			this.meshBoneStrategy.Items.AddRange(new object[] {
			"No automatic Bone Assignment",
			"Assign Vertex to nearest Bone",
			"Assign all Vertices to the same Bone(s) settings",
			"Match Weight to Closest Vertex of another msh",
			"Formulaic Calculation for Weight Assignment"});
			this.meshBoneStrategy.Location = new System.Drawing.Point(10, 59);
			this.meshBoneStrategy.Name = "meshBoneStrategy";
			this.meshBoneStrategy.Size = new System.Drawing.Size(246, 56);
			this.meshBoneStrategy.TabIndex = 12;
			this.meshBoneStrategy.SelectedIndexChanged += new System.EventHandler(this.meshBoneStrategy_SelectedIndexChanged);
			// label30
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(7, 20);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(230, 26);
			this.label30.TabIndex = 11;
			this.label30.Text = "Choose a strategy to auto assign bone weights \r\nto all verticies in this mesh:";
			// meshAllSameGroup
			this.meshAllSameGroup.Controls.Add(this.meshStrength4);
			this.meshAllSameGroup.Controls.Add(this.meshBone4);
			this.meshAllSameGroup.Controls.Add(this.meshStrength3);
			this.meshAllSameGroup.Controls.Add(this.meshBone3);
			this.meshAllSameGroup.Controls.Add(this.meshStrength2);
			this.meshAllSameGroup.Controls.Add(this.meshBone2);
			this.meshAllSameGroup.Controls.Add(this.meshStrength1);
			this.meshAllSameGroup.Controls.Add(this.meshBone1);
			this.meshAllSameGroup.Controls.Add(this.label27);
			this.meshAllSameGroup.Controls.Add(this.label29);
			this.meshAllSameGroup.Location = new System.Drawing.Point(10, 132);
			this.meshAllSameGroup.Name = "meshAllSameGroup";
			this.meshAllSameGroup.Size = new System.Drawing.Size(254, 127);
			this.meshAllSameGroup.TabIndex = 10;
			this.meshAllSameGroup.TabStop = false;
			this.meshAllSameGroup.Text = "Pick Weight Setting for all Verticies";
			// meshStrength4
			this.meshStrength4.Location = new System.Drawing.Point(132, 97);
			this.meshStrength4.Name = "meshStrength4";
			this.meshStrength4.Size = new System.Drawing.Size(116, 20);
			this.meshStrength4.TabIndex = 17;
			this.meshStrength4.Leave += new System.EventHandler(this.ValidateFloatingText);
			// meshBone4
			this.meshBone4.FormattingEnabled = true;
			this.meshBone4.Location = new System.Drawing.Point(6, 100);
			this.meshBone4.Name = "meshBone4";
			this.meshBone4.Size = new System.Drawing.Size(120, 17);
			this.meshBone4.TabIndex = 16;
			// meshStrength3
			this.meshStrength3.Location = new System.Drawing.Point(132, 74);
			this.meshStrength3.Name = "meshStrength3";
			this.meshStrength3.Size = new System.Drawing.Size(116, 20);
			this.meshStrength3.TabIndex = 15;
			this.meshStrength3.Leave += new System.EventHandler(this.ValidateFloatingText);
			// meshBone3
			this.meshBone3.FormattingEnabled = true;
			this.meshBone3.Location = new System.Drawing.Point(6, 77);
			this.meshBone3.Name = "meshBone3";
			this.meshBone3.Size = new System.Drawing.Size(120, 17);
			this.meshBone3.TabIndex = 14;
			// meshStrength2
			this.meshStrength2.Location = new System.Drawing.Point(132, 51);
			this.meshStrength2.Name = "meshStrength2";
			this.meshStrength2.Size = new System.Drawing.Size(116, 20);
			this.meshStrength2.TabIndex = 13;
			this.meshStrength2.Leave += new System.EventHandler(this.ValidateFloatingText);
			// meshBone2
			this.meshBone2.FormattingEnabled = true;
			this.meshBone2.Location = new System.Drawing.Point(6, 54);
			this.meshBone2.Name = "meshBone2";
			this.meshBone2.Size = new System.Drawing.Size(120, 17);
			this.meshBone2.TabIndex = 12;
			// meshStrength1
			this.meshStrength1.Location = new System.Drawing.Point(131, 28);
			this.meshStrength1.Name = "meshStrength1";
			this.meshStrength1.Size = new System.Drawing.Size(116, 20);
			this.meshStrength1.TabIndex = 11;
			this.meshStrength1.Leave += new System.EventHandler(this.ValidateFloatingText);
			// meshBone1
			this.meshBone1.FormattingEnabled = true;
			this.meshBone1.Location = new System.Drawing.Point(5, 31);
			this.meshBone1.Name = "meshBone1";
			this.meshBone1.Size = new System.Drawing.Size(120, 17);
			this.meshBone1.TabIndex = 2;
			// label27
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(159, 15);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(47, 13);
			this.label27.TabIndex = 1;
			this.label27.Text = "Strength";
			// label29
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(31, 15);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(32, 13);
			this.label29.TabIndex = 0;
			this.label29.Text = "Bone";
			// meshFormulaGroup
			this.meshFormulaGroup.Controls.Add(this.meshAsymBones);
			this.meshFormulaGroup.Controls.Add(this.meshDropOffRatio);
			this.meshFormulaGroup.Controls.Add(this.meshMaxDistMult);
			this.meshFormulaGroup.Controls.Add(this.label32);
			this.meshFormulaGroup.Controls.Add(this.label31);
			this.meshFormulaGroup.Controls.Add(this.meshMaxBones);
			this.meshFormulaGroup.Controls.Add(this.label26);
			this.meshFormulaGroup.Location = new System.Drawing.Point(8, 131);
			this.meshFormulaGroup.Name = "meshFormulaGroup";
			this.meshFormulaGroup.Size = new System.Drawing.Size(254, 122);
			this.meshFormulaGroup.TabIndex = 13;
			this.meshFormulaGroup.TabStop = false;
			this.meshFormulaGroup.Text = "Parameters for Calculated Weights";
			// meshAsymBones
			this.meshAsymBones.AutoSize = true;
			this.meshAsymBones.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.meshAsymBones.Location = new System.Drawing.Point(9, 100);
			this.meshAsymBones.Name = "meshAsymBones";
			this.meshAsymBones.Size = new System.Drawing.Size(144, 17);
			this.meshAsymBones.TabIndex = 6;
			this.meshAsymBones.Text = "Allow asymetrical bones?";
			this.meshAsymBones.UseVisualStyleBackColor = true;
			// meshDropOffRatio
			this.meshDropOffRatio.Location = new System.Drawing.Point(138, 73);
			this.meshDropOffRatio.Name = "meshDropOffRatio";
			this.meshDropOffRatio.Size = new System.Drawing.Size(92, 20);
			this.meshDropOffRatio.TabIndex = 5;
			this.meshDropOffRatio.Text = "1.0";
			this.meshDropOffRatio.Leave += new System.EventHandler(this.ValidateFloatingText);
			// meshMaxDistMult
			this.meshMaxDistMult.Location = new System.Drawing.Point(138, 49);
			this.meshMaxDistMult.Name = "meshMaxDistMult";
			this.meshMaxDistMult.Size = new System.Drawing.Size(93, 20);
			this.meshMaxDistMult.TabIndex = 4;
			this.meshMaxDistMult.Text = "0.25";
			this.meshMaxDistMult.Leave += new System.EventHandler(this.ValidateFloatingText);
			// label32
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(9, 50);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(116, 13);
			this.label32.TabIndex = 3;
			this.label32.Text = "Max Distance Multiplier";
			// label31
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(9, 75);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(78, 13);
			this.label31.TabIndex = 2;
			this.label31.Text = "Drop Off Ratio:";
			// meshMaxBones
			this.meshMaxBones.Location = new System.Drawing.Point(139, 23);
			this.meshMaxBones.Maximum = new decimal(new int[] {
			4,
			0,
			0,
			0});
			this.meshMaxBones.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.meshMaxBones.Name = "meshMaxBones";
			this.meshMaxBones.Size = new System.Drawing.Size(30, 20);
			this.meshMaxBones.TabIndex = 1;
			this.meshMaxBones.Value = new decimal(new int[] {
			4,
			0,
			0,
			0});
			// label26
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(9, 25);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(109, 13);
			this.label26.TabIndex = 0;
			this.label26.Text = "Max Bones to Assign:";
			// meshUpdate
			this.meshUpdate.Location = new System.Drawing.Point(90, 350);
			this.meshUpdate.Name = "meshUpdate";
			this.meshUpdate.Size = new System.Drawing.Size(75, 23);
			this.meshUpdate.TabIndex = 7;
			this.meshUpdate.Text = "Update";
			this.meshUpdate.UseVisualStyleBackColor = true;
			this.meshUpdate.Click += new System.EventHandler(this.meshUpdate_Click);
			// meshHasWeights
			this.meshHasWeights.AutoSize = true;
			this.meshHasWeights.Location = new System.Drawing.Point(135, 28);
			this.meshHasWeights.Name = "meshHasWeights";
			this.meshHasWeights.Size = new System.Drawing.Size(93, 17);
			this.meshHasWeights.TabIndex = 6;
			this.meshHasWeights.Text = "Has Weights?";
			this.meshHasWeights.UseVisualStyleBackColor = true;
			this.meshHasWeights.CheckedChanged += new System.EventHandler(this.meshHasWeights_CheckedChanged);
			// meshMaterial
			this.meshMaterial.Location = new System.Drawing.Point(62, 30);
			this.meshMaterial.Name = "meshMaterial";
			this.meshMaterial.Size = new System.Drawing.Size(45, 20);
			this.meshMaterial.TabIndex = 5;
			// label25
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(9, 32);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(47, 13);
			this.label25.TabIndex = 3;
			this.label25.Text = "Material:";
			// meshInfoLabel
			this.meshInfoLabel.AutoSize = true;
			this.meshInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.meshInfoLabel.Location = new System.Drawing.Point(4, 6);
			this.meshInfoLabel.Name = "meshInfoLabel";
			this.meshInfoLabel.Size = new System.Drawing.Size(74, 16);
			this.meshInfoLabel.TabIndex = 2;
			this.meshInfoLabel.Text = "Mesh Info";
			// vertexPanel
			this.vertexPanel.Controls.Add(this.groupBox6);
			this.vertexPanel.Controls.Add(this.groupBox5);
			this.vertexPanel.Controls.Add(this.label33);
			this.vertexPanel.Controls.Add(this.vertexVertexID);
			this.vertexPanel.Controls.Add(this.vertexInfoLabel);
			this.vertexPanel.Location = new System.Drawing.Point(6, 456);
			this.vertexPanel.Name = "vertexPanel";
			this.vertexPanel.Size = new System.Drawing.Size(293, 402);
			this.vertexPanel.TabIndex = 4;
			this.vertexPanel.Visible = false;
			// groupBox6
			this.groupBox6.Controls.Add(this.vertexStrengthSum);
			this.groupBox6.Controls.Add(this.vertexStrength4);
			this.groupBox6.Controls.Add(this.vertexCalcStrengths);
			this.groupBox6.Controls.Add(this.vertexBone4);
			this.groupBox6.Controls.Add(this.vertexUpdate);
			this.groupBox6.Controls.Add(this.vertexStrength3);
			this.groupBox6.Controls.Add(this.vertexBone3);
			this.groupBox6.Controls.Add(this.vertexStrength2);
			this.groupBox6.Controls.Add(this.vertexBone2);
			this.groupBox6.Controls.Add(this.vertexStrength1);
			this.groupBox6.Controls.Add(this.vertexBone1);
			this.groupBox6.Controls.Add(this.label40);
			this.groupBox6.Controls.Add(this.label39);
			this.groupBox6.Location = new System.Drawing.Point(7, 166);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(278, 184);
			this.groupBox6.TabIndex = 9;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Weight";
			// vertexStrengthSum
			this.vertexStrengthSum.Location = new System.Drawing.Point(131, 153);
			this.vertexStrengthSum.Name = "vertexStrengthSum";
			this.vertexStrengthSum.Size = new System.Drawing.Size(141, 20);
			this.vertexStrengthSum.TabIndex = 21;
			// vertexStrength4
			this.vertexStrength4.Location = new System.Drawing.Point(132, 98);
			this.vertexStrength4.Name = "vertexStrength4";
			this.vertexStrength4.Size = new System.Drawing.Size(141, 20);
			this.vertexStrength4.TabIndex = 17;
			this.vertexStrength4.Leave += new System.EventHandler(this.ValidateFloatingText);
			// vertexCalcStrengths
			this.vertexCalcStrengths.Location = new System.Drawing.Point(132, 124);
			this.vertexCalcStrengths.Name = "vertexCalcStrengths";
			this.vertexCalcStrengths.Size = new System.Drawing.Size(141, 23);
			this.vertexCalcStrengths.TabIndex = 20;
			this.vertexCalcStrengths.Text = "Calculate Strength Sum";
			this.vertexCalcStrengths.UseVisualStyleBackColor = true;
			this.vertexCalcStrengths.Click += new System.EventHandler(this.vertexCalcStrengths_Click);
			// vertexBone4
			this.vertexBone4.FormattingEnabled = true;
			this.vertexBone4.Location = new System.Drawing.Point(6, 101);
			this.vertexBone4.Name = "vertexBone4";
			this.vertexBone4.Size = new System.Drawing.Size(120, 17);
			this.vertexBone4.TabIndex = 16;
			// vertexUpdate
			this.vertexUpdate.Location = new System.Drawing.Point(22, 137);
			this.vertexUpdate.Name = "vertexUpdate";
			this.vertexUpdate.Size = new System.Drawing.Size(75, 23);
			this.vertexUpdate.TabIndex = 19;
			this.vertexUpdate.Text = "Update";
			this.vertexUpdate.UseVisualStyleBackColor = true;
			this.vertexUpdate.Click += new System.EventHandler(this.vertexUpdate_Click);
			// vertexStrength3
			this.vertexStrength3.Location = new System.Drawing.Point(132, 75);
			this.vertexStrength3.Name = "vertexStrength3";
			this.vertexStrength3.Size = new System.Drawing.Size(141, 20);
			this.vertexStrength3.TabIndex = 15;
			this.vertexStrength3.Leave += new System.EventHandler(this.ValidateFloatingText);
			// vertexBone3
			this.vertexBone3.FormattingEnabled = true;
			this.vertexBone3.Location = new System.Drawing.Point(6, 78);
			this.vertexBone3.Name = "vertexBone3";
			this.vertexBone3.Size = new System.Drawing.Size(120, 17);
			this.vertexBone3.TabIndex = 14;
			// vertexStrength2
			this.vertexStrength2.Location = new System.Drawing.Point(132, 52);
			this.vertexStrength2.Name = "vertexStrength2";
			this.vertexStrength2.Size = new System.Drawing.Size(141, 20);
			this.vertexStrength2.TabIndex = 13;
			this.vertexStrength2.Leave += new System.EventHandler(this.ValidateFloatingText);
			// vertexBone2
			this.vertexBone2.FormattingEnabled = true;
			this.vertexBone2.Location = new System.Drawing.Point(6, 55);
			this.vertexBone2.Name = "vertexBone2";
			this.vertexBone2.Size = new System.Drawing.Size(120, 17);
			this.vertexBone2.TabIndex = 12;
			// vertexStrength1
			this.vertexStrength1.Location = new System.Drawing.Point(131, 29);
			this.vertexStrength1.Name = "vertexStrength1";
			this.vertexStrength1.Size = new System.Drawing.Size(141, 20);
			this.vertexStrength1.TabIndex = 11;
			this.vertexStrength1.Leave += new System.EventHandler(this.ValidateFloatingText);
			// vertexBone1
			this.vertexBone1.FormattingEnabled = true;
			this.vertexBone1.Location = new System.Drawing.Point(5, 32);
			this.vertexBone1.Name = "vertexBone1";
			this.vertexBone1.Size = new System.Drawing.Size(120, 17);
			this.vertexBone1.TabIndex = 2;
			// label40
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(159, 16);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(47, 13);
			this.label40.TabIndex = 1;
			this.label40.Text = "Strength";
			// label39
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(31, 16);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(32, 13);
			this.label39.TabIndex = 0;
			this.label39.Text = "Bone";
			// groupBox5
			this.groupBox5.Controls.Add(this.label42);
			this.groupBox5.Controls.Add(this.vertexFindNearest);
			this.groupBox5.Controls.Add(this.label41);
			this.groupBox5.Controls.Add(this.vertexPosZ);
			this.groupBox5.Controls.Add(this.vertexPosY);
			this.groupBox5.Controls.Add(this.vertexPosX);
			this.groupBox5.Controls.Add(this.label34);
			this.groupBox5.Controls.Add(this.label38);
			this.groupBox5.Controls.Add(this.label35);
			this.groupBox5.Location = new System.Drawing.Point(7, 54);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(278, 106);
			this.groupBox5.TabIndex = 8;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Vertex";
			// label42
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(148, 16);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(132, 26);
			this.label42.TabIndex = 16;
			this.label42.Text = "Enter Blender coordinates \r\nof a Vertex and:";
			// vertexFindNearest
			this.vertexFindNearest.Location = new System.Drawing.Point(162, 50);
			this.vertexFindNearest.Name = "vertexFindNearest";
			this.vertexFindNearest.Size = new System.Drawing.Size(75, 40);
			this.vertexFindNearest.TabIndex = 15;
			this.vertexFindNearest.Text = "Find Nearest\r\nVertex";
			this.vertexFindNearest.UseVisualStyleBackColor = true;
			this.vertexFindNearest.Click += new System.EventHandler(this.vertexFindNearest_Click);
			// label41
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(56, 13);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(44, 13);
			this.label41.TabIndex = 14;
			this.label41.Text = "Position";
			// vertexPosZ
			this.vertexPosZ.Location = new System.Drawing.Point(35, 81);
			this.vertexPosZ.Name = "vertexPosZ";
			this.vertexPosZ.Size = new System.Drawing.Size(106, 20);
			this.vertexPosZ.TabIndex = 10;
			this.vertexPosZ.Leave += new System.EventHandler(this.ValidateFloatingText);
			// vertexPosY
			this.vertexPosY.Location = new System.Drawing.Point(35, 55);
			this.vertexPosY.Name = "vertexPosY";
			this.vertexPosY.Size = new System.Drawing.Size(106, 20);
			this.vertexPosY.TabIndex = 9;
			this.vertexPosY.Leave += new System.EventHandler(this.ValidateFloatingText);
			// vertexPosX
			this.vertexPosX.Location = new System.Drawing.Point(34, 29);
			this.vertexPosX.Name = "vertexPosX";
			this.vertexPosX.Size = new System.Drawing.Size(106, 20);
			this.vertexPosX.TabIndex = 8;
			this.vertexPosX.Leave += new System.EventHandler(this.ValidateFloatingText);
			// label34
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(9, 32);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(17, 13);
			this.label34.TabIndex = 5;
			this.label34.Text = "X:";
			// label38
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(9, 84);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(17, 13);
			this.label38.TabIndex = 7;
			this.label38.Text = "Z:";
			// label35
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(9, 58);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(17, 13);
			this.label35.TabIndex = 6;
			this.label35.Text = "Y:";
			// label33
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(4, 30);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(69, 13);
			this.label33.TabIndex = 4;
			this.label33.Text = "Vertex Index:";
			// vertexVertexID
			this.vertexVertexID.Location = new System.Drawing.Point(79, 28);
			this.vertexVertexID.Name = "vertexVertexID";
			this.vertexVertexID.Size = new System.Drawing.Size(81, 20);
			this.vertexVertexID.TabIndex = 3;
			this.vertexVertexID.ValueChanged += new System.EventHandler(this.vertexVertexID_ValueChanged);
			// vertexInfoLabel
			this.vertexInfoLabel.AutoSize = true;
			this.vertexInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.vertexInfoLabel.Location = new System.Drawing.Point(4, 5);
			this.vertexInfoLabel.Name = "vertexInfoLabel";
			this.vertexInfoLabel.Size = new System.Drawing.Size(81, 16);
			this.vertexInfoLabel.TabIndex = 2;
			this.vertexInfoLabel.Text = "Vertex Info";
			// imagePanel
			this.imagePanel.Controls.Add(this.label8);
			this.imagePanel.Controls.Add(this.label7);
			this.imagePanel.Controls.Add(this.imageUpdate);
			this.imagePanel.Controls.Add(this.imageName);
			this.imagePanel.Controls.Add(this.imageList);
			this.imagePanel.Controls.Add(this.label2);
			this.imagePanel.Location = new System.Drawing.Point(2, 511);
			this.imagePanel.Name = "imagePanel";
			this.imagePanel.Size = new System.Drawing.Size(255, 176);
			this.imagePanel.TabIndex = 0;
			this.imagePanel.Visible = false;
			// label8
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(59, 36);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(74, 13);
			this.label8.TabIndex = 5;
			this.label8.Text = "Texture Name";
			// label7
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 36);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(33, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "Index";
			// imageUpdate
			this.imageUpdate.Location = new System.Drawing.Point(77, 85);
			this.imageUpdate.Name = "imageUpdate";
			this.imageUpdate.Size = new System.Drawing.Size(75, 23);
			this.imageUpdate.TabIndex = 3;
			this.imageUpdate.Text = "Update";
			this.imageUpdate.UseVisualStyleBackColor = true;
			this.imageUpdate.Click += new System.EventHandler(this.imageUpdate_Click);
			// imageName
			this.imageName.Location = new System.Drawing.Point(62, 52);
			this.imageName.Name = "imageName";
			this.imageName.Size = new System.Drawing.Size(157, 20);
			this.imageName.TabIndex = 2;
			// imageList
			this.imageList.FormattingEnabled = true;
			this.imageList.Location = new System.Drawing.Point(4, 52);
			this.imageList.Name = "imageList";
			this.imageList.Size = new System.Drawing.Size(37, 56);
			this.imageList.TabIndex = 1;
			this.imageList.SelectedIndexChanged += new System.EventHandler(this.imageList_SelectedIndexChanged);
			// label2
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label2.Location = new System.Drawing.Point(3, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Image Info";
			// groupNamePanel
			this.groupNamePanel.Controls.Add(this.label21);
			this.groupNamePanel.Controls.Add(this.label22);
			this.groupNamePanel.Controls.Add(this.groupNameUpdate);
			this.groupNamePanel.Controls.Add(this.groupNameName);
			this.groupNamePanel.Controls.Add(this.groupNameList);
			this.groupNamePanel.Controls.Add(this.label23);
			this.groupNamePanel.Location = new System.Drawing.Point(192, 447);
			this.groupNamePanel.Name = "groupNamePanel";
			this.groupNamePanel.Size = new System.Drawing.Size(255, 176);
			this.groupNamePanel.TabIndex = 2;
			this.groupNamePanel.Visible = false;
			// label21
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(59, 36);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(67, 13);
			this.label21.TabIndex = 5;
			this.label21.Text = "Group Name";
			// label22
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(8, 36);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(33, 13);
			this.label22.TabIndex = 4;
			this.label22.Text = "Index";
			// groupNameUpdate
			this.groupNameUpdate.Location = new System.Drawing.Point(77, 85);
			this.groupNameUpdate.Name = "groupNameUpdate";
			this.groupNameUpdate.Size = new System.Drawing.Size(75, 23);
			this.groupNameUpdate.TabIndex = 3;
			this.groupNameUpdate.Text = "Update";
			this.groupNameUpdate.UseVisualStyleBackColor = true;
			this.groupNameUpdate.Click += new System.EventHandler(this.groupNameUpdate_Click);
			// groupNameName
			this.groupNameName.Location = new System.Drawing.Point(62, 52);
			this.groupNameName.Name = "groupNameName";
			this.groupNameName.Size = new System.Drawing.Size(157, 20);
			this.groupNameName.TabIndex = 2;
			// groupNameList
			this.groupNameList.FormattingEnabled = true;
			this.groupNameList.Location = new System.Drawing.Point(4, 52);
			this.groupNameList.Name = "groupNameList";
			this.groupNameList.Size = new System.Drawing.Size(37, 56);
			this.groupNameList.TabIndex = 1;
			this.groupNameList.SelectedIndexChanged += new System.EventHandler(this.groupNameList_SelectedIndexChanged);
			// label23
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label23.Location = new System.Drawing.Point(3, 9);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(103, 16);
			this.label23.TabIndex = 0;
			this.label23.Text = "Group Names";
			// anchorPanel
			this.anchorPanel.Controls.Add(this.anchorPos32);
			this.anchorPanel.Controls.Add(this.anchorPos31);
			this.anchorPanel.Controls.Add(this.anchorPos30);
			this.anchorPanel.Controls.Add(this.anchorPos22);
			this.anchorPanel.Controls.Add(this.anchorPos21);
			this.anchorPanel.Controls.Add(this.anchorPos20);
			this.anchorPanel.Controls.Add(this.anchorPos12);
			this.anchorPanel.Controls.Add(this.anchorPos11);
			this.anchorPanel.Controls.Add(this.anchorPos10);
			this.anchorPanel.Controls.Add(this.anchorPos02);
			this.anchorPanel.Controls.Add(this.anchorPos01);
			this.anchorPanel.Controls.Add(this.anchorPos00);
			this.anchorPanel.Controls.Add(this.label28);
			this.anchorPanel.Controls.Add(this.anchorName);
			this.anchorPanel.Controls.Add(this.anchorUpdate);
			this.anchorPanel.Controls.Add(this.label36);
			this.anchorPanel.Controls.Add(this.anchorList);
			this.anchorPanel.Controls.Add(this.label37);
			this.anchorPanel.Location = new System.Drawing.Point(22, 362);
			this.anchorPanel.Name = "anchorPanel";
			this.anchorPanel.Size = new System.Drawing.Size(286, 289);
			this.anchorPanel.TabIndex = 3;
			this.anchorPanel.Visible = false;
			// anchorPos32
			this.anchorPos32.Location = new System.Drawing.Point(193, 197);
			this.anchorPos32.Name = "anchorPos32";
			this.anchorPos32.Size = new System.Drawing.Size(86, 20);
			this.anchorPos32.TabIndex = 34;
			this.anchorPos32.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos31
			this.anchorPos31.Location = new System.Drawing.Point(101, 197);
			this.anchorPos31.Name = "anchorPos31";
			this.anchorPos31.Size = new System.Drawing.Size(86, 20);
			this.anchorPos31.TabIndex = 33;
			this.anchorPos31.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos30
			this.anchorPos30.Location = new System.Drawing.Point(9, 197);
			this.anchorPos30.Name = "anchorPos30";
			this.anchorPos30.Size = new System.Drawing.Size(86, 20);
			this.anchorPos30.TabIndex = 32;
			this.anchorPos30.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos22
			this.anchorPos22.Location = new System.Drawing.Point(193, 171);
			this.anchorPos22.Name = "anchorPos22";
			this.anchorPos22.Size = new System.Drawing.Size(86, 20);
			this.anchorPos22.TabIndex = 31;
			this.anchorPos22.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos21
			this.anchorPos21.Location = new System.Drawing.Point(101, 171);
			this.anchorPos21.Name = "anchorPos21";
			this.anchorPos21.Size = new System.Drawing.Size(86, 20);
			this.anchorPos21.TabIndex = 30;
			this.anchorPos21.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos20
			this.anchorPos20.Location = new System.Drawing.Point(9, 171);
			this.anchorPos20.Name = "anchorPos20";
			this.anchorPos20.Size = new System.Drawing.Size(86, 20);
			this.anchorPos20.TabIndex = 29;
			this.anchorPos20.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos12
			this.anchorPos12.Location = new System.Drawing.Point(193, 145);
			this.anchorPos12.Name = "anchorPos12";
			this.anchorPos12.Size = new System.Drawing.Size(86, 20);
			this.anchorPos12.TabIndex = 28;
			this.anchorPos12.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos11
			this.anchorPos11.Location = new System.Drawing.Point(101, 145);
			this.anchorPos11.Name = "anchorPos11";
			this.anchorPos11.Size = new System.Drawing.Size(86, 20);
			this.anchorPos11.TabIndex = 27;
			this.anchorPos11.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos10
			this.anchorPos10.Location = new System.Drawing.Point(9, 145);
			this.anchorPos10.Name = "anchorPos10";
			this.anchorPos10.Size = new System.Drawing.Size(86, 20);
			this.anchorPos10.TabIndex = 26;
			this.anchorPos10.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos02
			this.anchorPos02.Location = new System.Drawing.Point(193, 119);
			this.anchorPos02.Name = "anchorPos02";
			this.anchorPos02.Size = new System.Drawing.Size(86, 20);
			this.anchorPos02.TabIndex = 25;
			this.anchorPos02.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos01
			this.anchorPos01.Location = new System.Drawing.Point(101, 119);
			this.anchorPos01.Name = "anchorPos01";
			this.anchorPos01.Size = new System.Drawing.Size(86, 20);
			this.anchorPos01.TabIndex = 24;
			this.anchorPos01.Leave += new System.EventHandler(this.ValidateFloatingText);
			// anchorPos00
			this.anchorPos00.Location = new System.Drawing.Point(9, 119);
			this.anchorPos00.Name = "anchorPos00";
			this.anchorPos00.Size = new System.Drawing.Size(86, 20);
			this.anchorPos00.TabIndex = 23;
			this.anchorPos00.Leave += new System.EventHandler(this.ValidateFloatingText);
			// label28
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(57, 53);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(38, 13);
			this.label28.TabIndex = 22;
			this.label28.Text = "Name:";
			// anchorName
			this.anchorName.Location = new System.Drawing.Point(97, 50);
			this.anchorName.Name = "anchorName";
			this.anchorName.Size = new System.Drawing.Size(130, 20);
			this.anchorName.TabIndex = 21;
			// anchorUpdate
			this.anchorUpdate.Location = new System.Drawing.Point(39, 243);
			this.anchorUpdate.Name = "anchorUpdate";
			this.anchorUpdate.Size = new System.Drawing.Size(75, 23);
			this.anchorUpdate.TabIndex = 20;
			this.anchorUpdate.Text = "Update";
			this.anchorUpdate.UseVisualStyleBackColor = true;
			this.anchorUpdate.Click += new System.EventHandler(this.anchorUpdate_Click);
			// label36
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(13, 34);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(33, 13);
			this.label36.TabIndex = 6;
			this.label36.Text = "Index";
			// anchorList
			this.anchorList.FormattingEnabled = true;
			this.anchorList.Location = new System.Drawing.Point(9, 50);
			this.anchorList.Name = "anchorList";
			this.anchorList.Size = new System.Drawing.Size(37, 43);
			this.anchorList.TabIndex = 5;
			this.anchorList.SelectedIndexChanged += new System.EventHandler(this.anchorList_SelectedIndexChanged);
			// label37
			this.label37.AutoSize = true;
			this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label37.Location = new System.Drawing.Point(3, 9);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(85, 16);
			this.label37.TabIndex = 1;
			this.label37.Text = "Anchor Info";
			// MeshForm
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(710, 566);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MeshForm";
			this.Text = "Varden\'s Msh Manipulator";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.basicPanel.ResumeLayout(false);
			this.basicPanel.PerformLayout();
			this.scalePanel.ResumeLayout(false);
			this.scalePanel.PerformLayout();
			this.materialPanel.ResumeLayout(false);
			this.materialPanel.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.materialFlatMapAlpha)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.materialColorA)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.materialColorR)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.materialColorG)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.materialColorB)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.materialU4a)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.materialU5)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.materialRotate)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.materialScrollUp)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.materialScrollLeft)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupbox1.ResumeLayout(false);
			this.groupbox1.PerformLayout();
			this.meshPanel.ResumeLayout(false);
			this.meshPanel.PerformLayout();
			this.meshCalculateWeightsGroup.ResumeLayout(false);
			this.meshCalculateWeightsGroup.PerformLayout();
			this.meshPickDonorGroup.ResumeLayout(false);
			this.meshPickDonorGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.meshDonorMesh)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.meshDonorGroup)).EndInit();
			this.meshAllSameGroup.ResumeLayout(false);
			this.meshAllSameGroup.PerformLayout();
			this.meshFormulaGroup.ResumeLayout(false);
			this.meshFormulaGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.meshMaxBones)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.meshMaterial)).EndInit();
			this.vertexPanel.ResumeLayout(false);
			this.vertexPanel.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.vertexVertexID)).EndInit();
			this.imagePanel.ResumeLayout(false);
			this.imagePanel.PerformLayout();
			this.groupNamePanel.ResumeLayout(false);
			this.groupNamePanel.PerformLayout();
			this.anchorPanel.ResumeLayout(false);
			this.anchorPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
