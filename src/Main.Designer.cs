/*
 * Creates the main form's tabbed controls, sets their layout and properties, and wires their event
 * handlers.
 */
using AutoUpdaterDotNET;
using Google.Apis.Util;
using Microsoft.Win32;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using StackExchange.Redis;
using System.Data.SQLite;
using System.Net.Sockets;
using static Google.Apis.Requests.BatchRequest;

namespace Render
{
    public partial class Main : Form
    {
        /// <summary>
        /// Every control is created before layout is suspended, and the InitializeComponentPart
        /// calls at the end carry on configuring those same instances.
        /// </summary>
        private void InitializeComponent()
        {
            cbbTitleSelectFont = new ComboBox();
            lbTitleFont = new Label();
            lbTitleSize = new Label();
            panelFontColor = new Panel();
            btnSelectFontColor = new Button();
            panelTitleBorderColor = new Panel();
            numTitleBorderw = new NumericUpDown();
            numTitleSize = new NumericUpDown();
            txtSplit = new TextBox();
            cbbActions = new ComboBox();
            btnStart = new Button();
            btnPreview = new Button();
            btnExit = new Button();
            numPartBoderW = new NumericUpDown();
            richLogs = new RichTextBox();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            groupBox6 = new GroupBox();
            numSleep = new NumericUpDown();
            label22 = new Label();
            btnDeleteConfig = new Button();
            label2 = new Label();
            btnCreateConfig = new Button();
            chkSendPhone = new CheckBox();
            cbbSelectConfig = new ComboBox();
            lbStatus = new Label();
            label19 = new Label();
            btnSaveRenderConfig = new Button();
            groupBox5 = new GroupBox();
            numFps = new NumericUpDown();
            lbFPS = new Label();
            cbbSplit = new ComboBox();
            txtScaleVideo = new TextBox();
            numValueSplit = new NumericUpDown();
            lbScaleVideo = new Label();
            chkSplit = new CheckBox();
            txtCropVideo = new TextBox();
            lbCropVideo = new Label();
            btnPasteLink = new Button();
            lbSpeed = new Label();
            numSpeed = new NumericUpDown();
            groupBox4 = new GroupBox();
            numPartPosition = new NumericUpDown();
            lbBoxBorderW = new Label();
            numBoxW = new NumericUpDown();
            txtPartName = new TextBox();
            lbNamePart = new Label();
            chkHidePart = new CheckBox();
            chkHideBox = new CheckBox();
            btnPartBoxcolor = new Button();
            panelPartBoxColor = new Panel();
            lbPartPosition = new Label();
            lbPartBorderW = new Label();
            btnPartBorderColor = new Button();
            btnPartSelectColor = new Button();
            panelPartBorderColor = new Panel();
            panelPartFontColor = new Panel();
            cbbPartFont = new ComboBox();
            numPartSize = new NumericUpDown();
            lbPartSize = new Label();
            lbPartFont = new Label();
            groupBox3 = new GroupBox();
            numSplit = new NumericUpDown();
            numTitlePosition = new NumericUpDown();
            numTitleSpace = new NumericUpDown();
            txtTitle = new TextBox();
            lbTitle = new Label();
            lbTextSplit = new Label();
            btnBackground = new Button();
            panelBackground = new Panel();
            lbSpaceingY = new Label();
            lbTitlePositionY = new Label();
            lbTitleBorder = new Label();
            btnTitleBorderColor = new Button();
            groupBox2 = new GroupBox();
            groupBox1 = new GroupBox();
            btnOutputRender = new Button();
            btnInputRender = new Button();
            lbOutputVideo = new Label();
            txtOutputRender = new TextBox();
            lbInputVideo = new Label();
            txtInputRender = new TextBox();
            richListVideo = new RichTextBox();
            lbListVideo = new Label();
            tabPage4 = new TabPage();
            groupBox7 = new GroupBox();
            btnRestore = new Button();
            button1 = new Button();
            btnOptionSave = new Button();
            btnBatchRender = new Button();
            label34 = new Label();
            numAdvanceThreads = new NumericUpDown();
            label24 = new Label();
            btnAdvanceDeleteConfig = new Button();
            btnAdvanceAddConfig = new Button();
            cbbAdvanceConfig = new ComboBox();
            lbAdvanceStatus = new Label();
            label26 = new Label();
            btnAdvanceStart = new Button();
            btnAdvanceSaveConfig = new Button();
            btnAdvanceExit = new Button();
            groupBox8 = new GroupBox();
            label85 = new Label();
            txtAdvanceScale = new TextBox();
            txtVisibleLogo = new TextBox();
            label44 = new Label();
            numFontSizeLogo = new NumericUpDown();
            label25 = new Label();
            numOpacityLogo = new NumericUpDown();
            label66 = new Label();
            btnColorLogo = new Button();
            panelColorLogo = new Panel();
            numCloneLogo = new NumericUpDown();
            label65 = new Label();
            txtMinMaxLogo = new TextBox();
            label23 = new Label();
            label32 = new Label();
            txtAdvanceCrop = new TextBox();
            numAdvanceZoomTimeIn = new NumericUpDown();
            label30 = new Label();
            chkAdvanceZoom = new CheckBox();
            label52 = new Label();
            label51 = new Label();
            btnAdvancePreview = new Button();
            label50 = new Label();
            label47 = new Label();
            label41 = new Label();
            label40 = new Label();
            label39 = new Label();
            txtAdvanceZoomPosition = new TextBox();
            txtAdvanceZoomRatio = new TextBox();
            numAdvanceZoomTime = new NumericUpDown();
            txtAdvanceLogo = new TextBox();
            label29 = new Label();
            txtAdvanceBR = new TextBox();
            txtAdvanceBL = new TextBox();
            txtAdvanceTR = new TextBox();
            txtAdvanceTL = new TextBox();
            chkAdvancePerspective = new CheckBox();
            label28 = new Label();
            cbbAdvanceBackground = new ComboBox();
            label31 = new Label();
            numAdvanceSpeed = new NumericUpDown();
            groupBox10 = new GroupBox();
            numTextSplitTitle = new NumericUpDown();
            numPositionTitle = new NumericUpDown();
            numSpacingTitle = new NumericUpDown();
            label58 = new Label();
            label61 = new Label();
            label63 = new Label();
            txtAdvanceTitle = new TextBox();
            label38 = new Label();
            label42 = new Label();
            btnAdvanceBorderTitle = new Button();
            numAdvanceTitleOutline = new NumericUpDown();
            btnAdvanceTitle = new Button();
            panelAdvanceBorderTitle = new Panel();
            panelAdvanceTitle = new Panel();
            cbbAdvanceTitleFont = new ComboBox();
            numAdvanceTitleSize = new NumericUpDown();
            label43 = new Label();
            lbAdvanceFontTitle = new Label();
            groupBox11 = new GroupBox();
            richAdvanceLogs = new RichTextBox();
            groupBox12 = new GroupBox();
            btnAdvanceInput = new Button();
            label46 = new Label();
            txtAdvanceInput = new TextBox();
            tabPage2 = new TabPage();
            label17 = new Label();
            txtLocation = new TextBox();
            txtPathExpress = new TextBox();
            label15 = new Label();
            lbStatusAutoSplit = new Label();
            label18 = new Label();
            numIgnore = new NumericUpDown();
            lbIgnore = new Label();
            txtProxy = new TextBox();
            label16 = new Label();
            numCutForward = new NumericUpDown();
            lbCutForward = new Label();
            txtPortGPM = new TextBox();
            label14 = new Label();
            numSplitAuto = new NumericUpDown();
            lbSplitAuto = new Label();
            txtDurationSplit = new TextBox();
            lbDurationAuto = new Label();
            label6 = new Label();
            cbbTypeSplit = new ComboBox();
            btnAutoSplit = new Button();
            label4 = new Label();
            richVideoOut = new RichTextBox();
            richVideoSplit = new RichTextBox();
            txtIpPhone = new TextBox();
            label27 = new Label();
            label5 = new Label();
            txtGpmLogin = new TextBox();
            txtPort = new TextBox();
            label3 = new Label();
            label21 = new Label();
            label20 = new Label();
            richSubcribes = new RichTextBox();
            label1 = new Label();
            btnSaveConfig = new Button();
            btnSubcribe = new Button();
            label12 = new Label();
            numCheck = new NumericUpDown();
            label11 = new Label();
            numRenew = new NumericUpDown();
            label10 = new Label();
            txtIdChat = new TextBox();
            label9 = new Label();
            txtTelegram = new TextBox();
            label7 = new Label();
            txtNgrok = new TextBox();
            tabPage5 = new TabPage();
            btnSaveConfigMobile = new Button();
            btnClearCheckList = new Button();
            label37 = new Label();
            txtLimitFiles = new TextBox();
            btnMoveFile = new Button();
            checkListFolder = new CheckedListBox();
            label36 = new Label();
            txtNameMoveFolder = new TextBox();
            btnSelectFolderMobile = new Button();
            label35 = new Label();
            txtFolderMobile = new TextBox();
            btnSelectFolderVideo = new Button();
            label33 = new Label();
            txtFolderVideo = new TextBox();
            tabPage6 = new TabPage();
            label60 = new Label();
            lbPromtAi = new Label();
            btnCheckPrompt = new Button();
            btnChecksplit = new Button();
            groupBox15 = new GroupBox();
            richListProfile = new RichTextBox();
            label62 = new Label();
            lbSplitAi = new Label();
            label64 = new Label();
            lbVideoAi = new Label();
            groupBox14 = new GroupBox();
            richPromt = new RichTextBox();
            groupBox13 = new GroupBox();
            richHightlight = new RichTextBox();
            groupBox9 = new GroupBox();
            richLogLossless = new RichTextBox();
            btnSaveConfigAi = new Button();
            btnCutLossless = new Button();
            label59 = new Label();
            lbStatusSplit = new Label();
            label57 = new Label();
            lbStatusPromt = new Label();
            btnAddHighlight = new Button();
            lbDurationVideo = new Label();
            lbCountVideoFolder = new Label();
            btnSavePromt = new Button();
            label49 = new Label();
            cbbFileVideo = new ComboBox();
            label48 = new Label();
            cbbFolderChannel = new ComboBox();
            btnSelectFolderAi = new Button();
            label45 = new Label();
            txtFolderVideoAi = new TextBox();
            tabPage7 = new TabPage();
            btnSelectFolderPassTiktok = new Button();
            btnRestoreNameFile = new Button();
            btnRenameToNumber = new Button();
            btnDeleteConfigNotList = new Button();
            btnDeleteFolderNotList = new Button();
            btnDeleteFilesBackup = new Button();
            btnRestoreFiles = new Button();
            btnBackupFiles = new Button();
            btnNormalFiles = new Button();
            btnDeleteFilesNotRender = new Button();
            btnCountFilesRender = new Button();
            btnCountFilesTotal = new Button();
            groupBox17 = new GroupBox();
            richResultManager = new RichTextBox();
            groupBox16 = new GroupBox();
            richInputManager = new RichTextBox();
            tabPage8 = new TabPage();
            btnUpdateTool = new Button();
            lbDownload = new Label();
            label55 = new Label();
            label56 = new Label();
            numThreads = new NumericUpDown();
            label13 = new Label();
            txtTimeDelay = new TextBox();
            numIgnoreRender = new NumericUpDown();
            btnIgnoreRender = new Button();
            btnOpenWeb = new Button();
            btnDeleteAutoRender = new Button();
            btnSaveAutoRender = new Button();
            groupBox20 = new GroupBox();
            richProfileAutoRender = new RichTextBox();
            groupBox19 = new GroupBox();
            richHighlightAutoRender = new RichTextBox();
            groupBox18 = new GroupBox();
            richLogAutoRender = new RichTextBox();
            label54 = new Label();
            btnStartAutoRender = new Button();
            btnSelectPathAutoRender = new Button();
            txtPathFolderAutoRender = new TextBox();
            dgvAutoRender = new DataGridView();
            tabPage9 = new TabPage();
            groupBox26 = new GroupBox();
            richFeed = new RichTextBox();
            label53 = new Label();
            btnSort = new Button();
            txtTimeLoop = new TextBox();
            label69 = new Label();
            btnSave = new Button();
            label68 = new Label();
            btnFeed = new Button();
            tabPage3 = new TabPage();
            btnStats = new Button();
            btnVideosList = new Button();
            btnChannelsList = new Button();
            btnUpdate = new Button();
            btnDeleteProfile = new Button();
            label8 = new Label();
            txtFilter = new TextBox();
            btnAdd = new Button();
            dgvProfile = new DataGridView();
            tabPage10 = new TabPage();
            txtPublishRange = new TextBox();
            groupBox27 = new GroupBox();
            richFilterSource = new RichTextBox();
            label73 = new Label();
            numViews = new NumericUpDown();
            label72 = new Label();
            numSubcribes = new NumericUpDown();
            label71 = new Label();
            btnCopySource = new Button();
            btnSearch = new Button();
            btnGetTitle = new Button();
            numGetTitle = new NumericUpDown();
            label70 = new Label();
            groupBox23 = new GroupBox();
            richApi = new RichTextBox();
            groupBox22 = new GroupBox();
            richInput = new RichTextBox();
            groupBox21 = new GroupBox();
            richOutput = new RichTextBox();
            tabPage11 = new TabPage();
            label90 = new Label();
            txtCountry = new TextBox();
            label89 = new Label();
            numRotationVpn = new NumericUpDown();
            label88 = new Label();
            btnSelectCountry = new Button();
            txtFolderExpress = new TextBox();
            label87 = new Label();
            groupBox25 = new GroupBox();
            richLogSubcribe = new RichTextBox();
            btnStartUpload = new Button();
            label83 = new Label();
            label82 = new Label();
            btnSaveConfigSubcribe = new Button();
            btnStartNewVideo = new Button();
            groupBox24 = new GroupBox();
            richListSubcribe = new RichTextBox();
            numPortSubcribe = new NumericUpDown();
            numCheckSubcribe = new NumericUpDown();
            label81 = new Label();
            numRenewSubcribe = new NumericUpDown();
            label80 = new Label();
            txtWebhook = new TextBox();
            label79 = new Label();
            txtTimeRange = new TextBox();
            label78 = new Label();
            label77 = new Label();
            txtGroupTele = new TextBox();
            label76 = new Label();
            txtTele = new TextBox();
            label75 = new Label();
            txtTokenYoutubeV3 = new TextBox();
            label74 = new Label();
            ((System.ComponentModel.ISupportInitialize)numTitleBorderw).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numTitleSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPartBoderW).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSleep).BeginInit();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numFps).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numValueSplit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numSpeed).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPartPosition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numBoxW).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPartSize).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSplit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numTitlePosition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numTitleSpace).BeginInit();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            tabPage4.SuspendLayout();
            groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numAdvanceThreads).BeginInit();
            groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numFontSizeLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numOpacityLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numCloneLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numAdvanceZoomTimeIn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numAdvanceZoomTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numAdvanceSpeed).BeginInit();
            groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numTextSplitTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPositionTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numSpacingTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numAdvanceTitleOutline).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numAdvanceTitleSize).BeginInit();
            groupBox11.SuspendLayout();
            groupBox12.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numIgnore).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numCutForward).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numSplitAuto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numCheck).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numRenew).BeginInit();
            tabPage5.SuspendLayout();
            tabPage6.SuspendLayout();
            groupBox15.SuspendLayout();
            groupBox14.SuspendLayout();
            groupBox13.SuspendLayout();
            groupBox9.SuspendLayout();
            tabPage7.SuspendLayout();
            groupBox17.SuspendLayout();
            groupBox16.SuspendLayout();
            tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numThreads).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numIgnoreRender).BeginInit();
            groupBox20.SuspendLayout();
            groupBox19.SuspendLayout();
            groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvAutoRender).BeginInit();
            tabPage9.SuspendLayout();
            groupBox26.SuspendLayout();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProfile).BeginInit();
            tabPage10.SuspendLayout();
            groupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numViews).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numSubcribes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numGetTitle).BeginInit();
            groupBox23.SuspendLayout();
            groupBox22.SuspendLayout();
            groupBox21.SuspendLayout();
            tabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numRotationVpn).BeginInit();
            groupBox25.SuspendLayout();
            groupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPortSubcribe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numCheckSubcribe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numRenewSubcribe).BeginInit();
            SuspendLayout();
            // 
            // cbbTitleSelectFont
            // 
            cbbTitleSelectFont.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbTitleSelectFont.FormattingEnabled = true;
            cbbTitleSelectFont.Location = new Point(279, 25);
            cbbTitleSelectFont.Margin = new Padding(1);
            cbbTitleSelectFont.Name = "cbbTitleSelectFont";
            cbbTitleSelectFont.Size = new Size(102, 23);
            cbbTitleSelectFont.TabIndex = 6;
            cbbTitleSelectFont.SelectedValueChanged += cbbTitleSelectFont_SelectedValueChanged;
            // 
            // lbTitleFont
            // 
            lbTitleFont.AutoSize = true;
            lbTitleFont.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbTitleFont.Location = new Point(214, 24);
            lbTitleFont.Margin = new Padding(1, 0, 1, 0);
            lbTitleFont.Name = "lbTitleFont";
            lbTitleFont.Size = new Size(57, 25);
            lbTitleFont.TabIndex = 7;
            lbTitleFont.Text = "Fonts";
            // 
            // lbTitleSize
            // 
            lbTitleSize.AutoSize = true;
            lbTitleSize.Location = new Point(214, 64);
            lbTitleSize.Margin = new Padding(1, 0, 1, 0);
            lbTitleSize.Name = "lbTitleSize";
            lbTitleSize.Size = new Size(27, 15);
            lbTitleSize.TabIndex = 9;
            lbTitleSize.Text = "Size";
            // 
            // panelFontColor
            // 
            panelFontColor.Location = new Point(133, 26);
            panelFontColor.Margin = new Padding(1);
            panelFontColor.Name = "panelFontColor";
            panelFontColor.Size = new Size(69, 21);
            panelFontColor.TabIndex = 14;
            // 
            // btnSelectFontColor
            // 
            btnSelectFontColor.Location = new Point(18, 25);
            btnSelectFontColor.Margin = new Padding(1);
            btnSelectFontColor.Name = "btnSelectFontColor";
            btnSelectFontColor.Size = new Size(97, 22);
            btnSelectFontColor.TabIndex = 15;
            btnSelectFontColor.Text = "Text Color";
            btnSelectFontColor.UseVisualStyleBackColor = true;
            btnSelectFontColor.Click += btnSelectFontColor_Click;
            // 
            // panelTitleBorderColor
            // 
            panelTitleBorderColor.Location = new Point(133, 61);
            panelTitleBorderColor.Margin = new Padding(1);
            panelTitleBorderColor.Name = "panelTitleBorderColor";
            panelTitleBorderColor.Size = new Size(69, 21);
            panelTitleBorderColor.TabIndex = 16;
            // 
            // numTitleBorderw
            // 
            numTitleBorderw.Location = new Point(279, 95);
            numTitleBorderw.Margin = new Padding(2);
            numTitleBorderw.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numTitleBorderw.Name = "numTitleBorderw";
            numTitleBorderw.Size = new Size(102, 23);
            numTitleBorderw.TabIndex = 21;
            numTitleBorderw.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numTitleSize
            // 
            numTitleSize.Location = new Point(279, 60);
            numTitleSize.Margin = new Padding(2);
            numTitleSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numTitleSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numTitleSize.Name = "numTitleSize";
            numTitleSize.Size = new Size(102, 23);
            numTitleSize.TabIndex = 25;
            numTitleSize.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // txtSplit
            // 
            txtSplit.Location = new Point(112, 28);
            txtSplit.Margin = new Padding(1);
            txtSplit.Name = "txtSplit";
            txtSplit.Size = new Size(196, 23);
            txtSplit.TabIndex = 29;
            txtSplit.DoubleClick += txtSplit_DoubleClick;
            // 
            // cbbActions
            // 
            cbbActions.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbActions.FormattingEnabled = true;
            cbbActions.Location = new Point(13, 28);
            cbbActions.Margin = new Padding(1);
            cbbActions.Name = "cbbActions";
            cbbActions.Size = new Size(113, 23);
            cbbActions.TabIndex = 31;
            // 
            // btnStart
            // 
            btnStart.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnStart.ForeColor = SystemColors.InfoText;
            btnStart.Location = new Point(13, 64);
            btnStart.Margin = new Padding(1);
            btnStart.Name = "btnStart";
            btnStart.Size = new Size(57, 22);
            btnStart.TabIndex = 32;
            btnStart.Text = "Start";
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Click += btnStart_Click;
            // 
            // btnPreview
            // 
            btnPreview.Location = new Point(332, 28);
            btnPreview.Margin = new Padding(1);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new Size(56, 22);
            btnPreview.TabIndex = 33;
            btnPreview.Text = "Preview";
            btnPreview.UseVisualStyleBackColor = true;
            btnPreview.Click += btnPreview_Click;
            // 
            // btnExit
            // 
            btnExit.Location = new Point(78, 64);
            btnExit.Margin = new Padding(1);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(48, 22);
            btnExit.TabIndex = 34;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // 
            // numPartBoderW
            // 
            numPartBoderW.Location = new Point(318, 95);
            numPartBoderW.Margin = new Padding(2);
            numPartBoderW.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numPartBoderW.Name = "numPartBoderW";
            numPartBoderW.Size = new Size(72, 23);
            numPartBoderW.TabIndex = 37;
            // 
            // richLogs
            // 
            richLogs.Location = new Point(13, 18);
            richLogs.Margin = new Padding(2);
            richLogs.Name = "richLogs";
            richLogs.Size = new Size(377, 132);
            richLogs.TabIndex = 41;
            richLogs.Text = "";
            richLogs.TextChanged += richLogs_TextChanged;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(tabPage6);
            tabControl1.Controls.Add(tabPage7);
            tabControl1.Controls.Add(tabPage8);
            tabControl1.Controls.Add(tabPage9);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage10);
            tabControl1.Controls.Add(tabPage11);
            tabControl1.Location = new Point(-3, 0);
            tabControl1.Margin = new Padding(2);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(833, 561);
            tabControl1.TabIndex = 42;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(groupBox6);
            tabPage1.Controls.Add(groupBox5);
            tabPage1.Controls.Add(groupBox4);
            tabPage1.Controls.Add(groupBox3);
            tabPage1.Controls.Add(groupBox2);
            tabPage1.Controls.Add(groupBox1);
            tabPage1.Location = new Point(4, 24);
            tabPage1.Margin = new Padding(2);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(2);
            tabPage1.Size = new Size(825, 533);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Base";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(numSleep);
            groupBox6.Controls.Add(label22);
            groupBox6.Controls.Add(btnDeleteConfig);
            groupBox6.Controls.Add(label2);
            groupBox6.Controls.Add(btnCreateConfig);
            groupBox6.Controls.Add(chkSendPhone);
            groupBox6.Controls.Add(cbbSelectConfig);
            groupBox6.Controls.Add(lbStatus);
            groupBox6.Controls.Add(label19);
            groupBox6.Controls.Add(cbbActions);
            groupBox6.Controls.Add(btnStart);
            groupBox6.Controls.Add(btnSaveRenderConfig);
            groupBox6.Controls.Add(btnExit);
            groupBox6.Controls.Add(btnPreview);
            groupBox6.Location = new Point(412, 380);
            groupBox6.Margin = new Padding(2);
            groupBox6.Name = "groupBox6";
            groupBox6.Padding = new Padding(2);
            groupBox6.Size = new Size(403, 140);
            groupBox6.TabIndex = 47;
            groupBox6.TabStop = false;
            groupBox6.Text = "Actions";
            groupBox6.Enter += groupBox6_Enter;
            // 
            // numSleep
            // 
            numSleep.Location = new Point(270, 28);
            numSleep.Margin = new Padding(2);
            numSleep.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numSleep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numSleep.Name = "numSleep";
            numSleep.Size = new Size(43, 23);
            numSleep.TabIndex = 68;
            numSleep.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(232, 32);
            label22.Margin = new Padding(1, 0, 1, 0);
            label22.Name = "label22";
            label22.Size = new Size(35, 15);
            label22.TabIndex = 67;
            label22.Text = "Sleep";
            // 
            // btnDeleteConfig
            // 
            btnDeleteConfig.Location = new Point(331, 100);
            btnDeleteConfig.Margin = new Padding(1);
            btnDeleteConfig.Name = "btnDeleteConfig";
            btnDeleteConfig.Size = new Size(56, 22);
            btnDeleteConfig.TabIndex = 66;
            btnDeleteConfig.Text = "Delete";
            btnDeleteConfig.UseVisualStyleBackColor = true;
            btnDeleteConfig.Click += btnDeleteConfig_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(134, 67);
            label2.Margin = new Padding(1, 0, 1, 0);
            label2.Name = "label2";
            label2.Size = new Size(43, 15);
            label2.TabIndex = 65;
            label2.Text = "Config";
            // 
            // btnCreateConfig
            // 
            btnCreateConfig.Location = new Point(189, 100);
            btnCreateConfig.Margin = new Padding(1);
            btnCreateConfig.Name = "btnCreateConfig";
            btnCreateConfig.Size = new Size(66, 22);
            btnCreateConfig.TabIndex = 42;
            btnCreateConfig.Text = "Add";
            btnCreateConfig.UseVisualStyleBackColor = true;
            btnCreateConfig.Click += btnCreateConfig_Click;
            // 
            // chkSendPhone
            // 
            chkSendPhone.AutoSize = true;
            chkSendPhone.Location = new Point(139, 30);
            chkSendPhone.Name = "chkSendPhone";
            chkSendPhone.Size = new Size(89, 19);
            chkSendPhone.TabIndex = 61;
            chkSendPhone.Text = "Send Phone";
            chkSendPhone.UseVisualStyleBackColor = true;
            // 
            // cbbSelectConfig
            // 
            cbbSelectConfig.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbSelectConfig.FormattingEnabled = true;
            cbbSelectConfig.ItemHeight = 15;
            cbbSelectConfig.Location = new Point(189, 63);
            cbbSelectConfig.Margin = new Padding(1);
            cbbSelectConfig.MaxDropDownItems = 4;
            cbbSelectConfig.Name = "cbbSelectConfig";
            cbbSelectConfig.Size = new Size(198, 23);
            cbbSelectConfig.Sorted = true;
            cbbSelectConfig.TabIndex = 41;
            cbbSelectConfig.SelectedValueChanged += cbbSelectConfig_SelectedValueChanged;
            // 
            // lbStatus
            // 
            lbStatus.AutoSize = true;
            lbStatus.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbStatus.ForeColor = SystemColors.ControlDarkDark;
            lbStatus.Location = new Point(60, 104);
            lbStatus.Margin = new Padding(1, 0, 1, 0);
            lbStatus.Name = "lbStatus";
            lbStatus.Size = new Size(66, 15);
            lbStatus.TabIndex = 36;
            lbStatus.Text = "No Actions";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(13, 104);
            label19.Margin = new Padding(1, 0, 1, 0);
            label19.Name = "label19";
            label19.Size = new Size(45, 15);
            label19.TabIndex = 35;
            label19.Text = "Status: ";
            // 
            // btnSaveRenderConfig
            // 
            btnSaveRenderConfig.Location = new Point(264, 100);
            btnSaveRenderConfig.Margin = new Padding(1);
            btnSaveRenderConfig.Name = "btnSaveRenderConfig";
            btnSaveRenderConfig.Size = new Size(58, 22);
            btnSaveRenderConfig.TabIndex = 35;
            btnSaveRenderConfig.Text = "Save";
            btnSaveRenderConfig.UseVisualStyleBackColor = true;
            btnSaveRenderConfig.Click += btnSaveRenderConfig_Click;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(numFps);
            groupBox5.Controls.Add(lbFPS);
            groupBox5.Controls.Add(cbbSplit);
            groupBox5.Controls.Add(txtScaleVideo);
            groupBox5.Controls.Add(numValueSplit);
            groupBox5.Controls.Add(lbScaleVideo);
            groupBox5.Controls.Add(chkSplit);
            groupBox5.Controls.Add(txtCropVideo);
            groupBox5.Controls.Add(lbCropVideo);
            groupBox5.Controls.Add(btnPasteLink);
            groupBox5.Controls.Add(lbSpeed);
            groupBox5.Controls.Add(numSpeed);
            groupBox5.Controls.Add(txtSplit);
            groupBox5.Location = new Point(13, 380);
            groupBox5.Margin = new Padding(2);
            groupBox5.Name = "groupBox5";
            groupBox5.Padding = new Padding(2);
            groupBox5.Size = new Size(394, 140);
            groupBox5.TabIndex = 46;
            groupBox5.TabStop = false;
            groupBox5.Text = "Options Render";
            // 
            // numFps
            // 
            numFps.Location = new Point(141, 64);
            numFps.Margin = new Padding(2);
            numFps.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            numFps.Name = "numFps";
            numFps.Size = new Size(44, 23);
            numFps.TabIndex = 66;
            // 
            // lbFPS
            // 
            lbFPS.AutoSize = true;
            lbFPS.Location = new Point(112, 68);
            lbFPS.Margin = new Padding(1, 0, 1, 0);
            lbFPS.Name = "lbFPS";
            lbFPS.Size = new Size(26, 15);
            lbFPS.TabIndex = 67;
            lbFPS.Text = "FPS";
            // 
            // cbbSplit
            // 
            cbbSplit.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbSplit.FormattingEnabled = true;
            cbbSplit.Location = new Point(206, 64);
            cbbSplit.Margin = new Padding(1);
            cbbSplit.Name = "cbbSplit";
            cbbSplit.Size = new Size(102, 23);
            cbbSplit.TabIndex = 40;
            // 
            // txtScaleVideo
            // 
            txtScaleVideo.Location = new Point(286, 100);
            txtScaleVideo.Margin = new Padding(1);
            txtScaleVideo.Name = "txtScaleVideo";
            txtScaleVideo.Size = new Size(95, 23);
            txtScaleVideo.TabIndex = 43;
            // 
            // numValueSplit
            // 
            numValueSplit.Location = new Point(320, 64);
            numValueSplit.Margin = new Padding(2);
            numValueSplit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numValueSplit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numValueSplit.Name = "numValueSplit";
            numValueSplit.Size = new Size(61, 23);
            numValueSplit.TabIndex = 39;
            numValueSplit.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lbScaleVideo
            // 
            lbScaleVideo.AutoSize = true;
            lbScaleVideo.Location = new Point(206, 104);
            lbScaleVideo.Margin = new Padding(1, 0, 1, 0);
            lbScaleVideo.Name = "lbScaleVideo";
            lbScaleVideo.Size = new Size(66, 15);
            lbScaleVideo.TabIndex = 42;
            lbScaleVideo.Text = "Scale video";
            // 
            // chkSplit
            // 
            chkSplit.AutoSize = true;
            chkSplit.Location = new Point(18, 30);
            chkSplit.Margin = new Padding(2);
            chkSplit.Name = "chkSplit";
            chkSplit.Size = new Size(83, 19);
            chkSplit.TabIndex = 37;
            chkSplit.Text = "Split String";
            chkSplit.UseVisualStyleBackColor = true;
            // 
            // txtCropVideo
            // 
            txtCropVideo.Location = new Point(112, 100);
            txtCropVideo.Margin = new Padding(1);
            txtCropVideo.Name = "txtCropVideo";
            txtCropVideo.Size = new Size(73, 23);
            txtCropVideo.TabIndex = 41;
            // 
            // lbCropVideo
            // 
            lbCropVideo.AutoSize = true;
            lbCropVideo.Location = new Point(18, 104);
            lbCropVideo.Margin = new Padding(1, 0, 1, 0);
            lbCropVideo.Name = "lbCropVideo";
            lbCropVideo.Size = new Size(65, 15);
            lbCropVideo.TabIndex = 40;
            lbCropVideo.Text = "Crop video";
            // 
            // btnPasteLink
            // 
            btnPasteLink.Location = new Point(320, 28);
            btnPasteLink.Margin = new Padding(1);
            btnPasteLink.Name = "btnPasteLink";
            btnPasteLink.Size = new Size(61, 22);
            btnPasteLink.TabIndex = 36;
            btnPasteLink.Text = "Paste";
            btnPasteLink.UseVisualStyleBackColor = true;
            btnPasteLink.Click += btnPasteLink_Click;
            // 
            // lbSpeed
            // 
            lbSpeed.AutoSize = true;
            lbSpeed.Location = new Point(18, 68);
            lbSpeed.Margin = new Padding(1, 0, 1, 0);
            lbSpeed.Name = "lbSpeed";
            lbSpeed.Size = new Size(39, 15);
            lbSpeed.TabIndex = 30;
            lbSpeed.Text = "Speed";
            // 
            // numSpeed
            // 
            numSpeed.DecimalPlaces = 1;
            numSpeed.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numSpeed.Location = new Point(63, 64);
            numSpeed.Margin = new Padding(2);
            numSpeed.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numSpeed.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            numSpeed.Name = "numSpeed";
            numSpeed.Size = new Size(38, 23);
            numSpeed.TabIndex = 31;
            numSpeed.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(numPartPosition);
            groupBox4.Controls.Add(lbBoxBorderW);
            groupBox4.Controls.Add(numBoxW);
            groupBox4.Controls.Add(txtPartName);
            groupBox4.Controls.Add(lbNamePart);
            groupBox4.Controls.Add(chkHidePart);
            groupBox4.Controls.Add(chkHideBox);
            groupBox4.Controls.Add(btnPartBoxcolor);
            groupBox4.Controls.Add(panelPartBoxColor);
            groupBox4.Controls.Add(lbPartPosition);
            groupBox4.Controls.Add(lbPartBorderW);
            groupBox4.Controls.Add(btnPartBorderColor);
            groupBox4.Controls.Add(btnPartSelectColor);
            groupBox4.Controls.Add(panelPartBorderColor);
            groupBox4.Controls.Add(panelPartFontColor);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
