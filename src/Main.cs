/*
 * Holds the main window's state and a few small helpers. The fields cover the Windows Forms
 * controls for every tab, and the cancellation flags, process lists, tokens and semaphore that
 * background work shares with the UI. They also hold the handles for Redis, the Selenium-based
 * helpers and the video manager, all of which start null. Worker threads report progress through
 * four log helpers, each of which marshals text onto the UI thread and appends it to one rich text
 * box. LoadProfilesToQueue turns the auto-render profile text box into a first-in first-out queue
 * of names, and SetToolTip attaches hover help to the render settings.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Collections.Generic;
using OpenQA.Selenium;
using Google.Apis.Upload;
using Microsoft.Win32;
using System.Collections.Concurrent;
using StackExchange.Redis;
using System.Threading;
using OpenQA.Selenium.Interactions;
using SeleniumExtras.WaitHelpers;
using AutoUpdaterDotNET;
using LibVLCSharp.Shared;

using Render.Libs;

namespace Render
{
    public partial class Main : Form
    {
        /// <summary>
        /// Redis connection from StackExchange.Redis; it starts null, so any code that publishes or
        /// subscribes must connect first or check for null.
        /// </summary>
        private ConnectionMultiplexer redis;
        /// <summary>
        /// Pub/sub interface of StackExchange.Redis; null by default, like the connection field
        /// above it.
        /// </summary>
        private ISubscriber sub;
        /// <summary>
        /// Thread reserved for Redis work; null until a thread is created, so stop or join code
        /// must allow for null.
        /// </summary>
        private Thread redisThread;

        // Constants for log management
        private const int MaxLines = 500;
        private const int TrimLines = 100;
        /// <summary>
        /// Volatile, so a cancel written on the UI thread is seen by a worker's next read instead
        /// of a cached value; false means not cancelled.
        /// </summary>
        private volatile bool isCancelled = false;
        /// <summary>
        /// Separate volatile flag that pairs with runningProcessesAdvance and ctsAdvance, so this
        /// group can be cancelled without touching the first one.
        /// </summary>
        private volatile bool isCancelledAdvance = false;
        /// <summary>
        /// Created with the form, so it is never null; a Process entry keeps existing after its
        /// process exits, so code walking the list should expect exited entries.
        /// </summary>
        private List<Process> runningProcesses = new List<Process>();
        /// <summary>
        /// Second process list, kept apart so each group can be handled on its own.
        /// </summary>
        private List<Process> runningProcessesAdvance = new List<Process>();
        /// <summary>
        /// Both counters start at 0, so any ratio built from them must guard against a zero total.
        /// </summary>
        private int totalVideoSplit = 0;
        private int currentVideoSplit = 0;
        private bool _headerCheckBoxChecked = false;
        /// <summary>
        /// Null means no process is attached; Kill or HasExited on a Process that was never started
        /// throws, so check before calling them.
        /// </summary>
        private Process processSubcribes  = null;
        /// <summary>
        /// Created eagerly, so it exists before any control is bound to it.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private bool isStopUpload = false;
        /// <summary>
        /// These three helpers start null and are not created in the constructor, so callers must
        /// create or null-check them before use.
        /// </summary>
        private SeleniumAuto splitAuto = null;
        private SeleniumUpload clientGpm = null;
        private VideoProcessingManager _manager = null;
        /// <summary>
        /// The Global\ prefix makes this named mutex system-wide across sessions, so every process
        /// opening the same name shares it; false means the form does not own it on creation, and
        /// each WaitOne must be matched by ReleaseMutex on the same thread.
        /// </summary>
        private Mutex clipboardMutex = new Mutex(false, @"Global\MyVideoAppClipboardMutex_A1B2C3D4");
        /// <summary>
        /// Filled by LoadProfilesToQueue; a Queue hands entries back in insertion order, which is
        /// the order of lines in the profile box.
        /// </summary>
        private readonly Queue<string> _profileQueue = new Queue<string>();
        private List<string> videoProcessed = new List<string>();
        /// <summary>
        /// Initial count 10, so at most ten holders at once; an eleventh Wait or WaitAsync blocks
        /// until one of them calls Release.
        /// </summary>
        private SemaphoreSlim _profileSemaphore = new SemaphoreSlim(10);
        private bool _isFeedRunning = false;
        private List<string> listChannels = new List<string>();
        /// <summary>
        /// Null until a run creates one, so cancel and dispose code must handle null.
        /// </summary>
        private CancellationTokenSource _ctsSplitAutoAi = null;
        private bool _isProcessRunning = false;
        private bool _isProcessRunningUpload = false;
        /// <summary>
        /// A CancellationTokenSource stays cancelled once Cancel is called, so each new run needs a
        /// fresh instance here.
        /// </summary>
        private CancellationTokenSource ctsAdvance = null;
        /// <summary>
        /// Static, so this token and the task below are shared by every Main instance; a second
        /// window would read and overwrite the same pair.
        /// </summary>
        private static CancellationTokenSource _cts;
        private static Task _producerTask;
        /// <summary>
        /// Instance token, separate from the static _cts; cancelling one leaves the other
        /// untouched.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Both process fields start null; check before calling Kill, WaitForExit or HasExited.
        /// </summary>
        private Process _externalProcess;
        private Process _externalProcessUpload;
        /// <summary>
        /// One ToolTip instance serves every SetToolTip call below, so all hover texts share its
        /// delay settings.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Starts null here, so disposal code must check it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fields from here down are the form's controls, typed as standard Windows Forms classes;
        /// each stays null until assigned, so handlers that read them must run only after that.
        /// </summary>
        private ComboBox cbbTitleSelectFont;
        private Label lbTitleFont;
        private Label lbTitleSize;
        private Panel panelFontColor;
        private Button btnSelectFontColor;
        private Panel panelTitleBorderColor;
        private NumericUpDown numTitleBorderw;
        private NumericUpDown numTitleSize;
        private TextBox txtSplit;
        private ComboBox cbbActions;
        private Button btnStart;
        private Button btnPreview;
        private Button btnExit;
        private NumericUpDown numPartBoderW;
        /// <summary>
        /// Destination of Logs; every message passed to Logs ends up here, one per line.
        /// </summary>
        private RichTextBox richLogs;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label12;
        private NumericUpDown numCheck;
        private Label label11;
        private NumericUpDown numRenew;
        private Label label10;
        private TextBox txtIdChat;
        private Label label9;
        private TextBox txtTelegram;
        private Label label7;
        private TextBox txtNgrok;
        private GroupBox groupBox2;
        private RichTextBox richListVideo;
        private GroupBox groupBox1;
        private Label lbListVideo;
        private Label lbInputVideo;
        private TextBox txtInputRender;
        private Button btnSaveConfig;
        private Button btnSubcribe;
        private Button btnOutputRender;
        private Button btnInputRender;
        private Label lbOutputVideo;
        private TextBox txtOutputRender;
        private RichTextBox richSubcribes;
        private Label label1;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private GroupBox groupBox6;
        private GroupBox groupBox5;
        private Button btnPartSelectColor;
        private Panel panelPartBorderColor;
        private Panel panelPartFontColor;
        private ComboBox cbbPartFont;
        private NumericUpDown numPartSize;
        private Label lbPartSize;
        private Label lbPartFont;
        private Label lbSpeed;
        private NumericUpDown numSpeed;
        private Button btnPartBorderColor;
        private Button btnTitleBorderColor;
        private Label lbStatus;
        private Label label19;
        private Label label21;
        private Label label20;
        private Label lbPartBorderW;
        private Label lbTitleBorder;
        private Label lbPartPosition;
        private Label lbTitlePositionY;
        private Button btnSaveRenderConfig;
        private Label lbSpaceingY;
        private Button btnPartBoxcolor;
        private Panel panelPartBoxColor;
        private Button btnPasteLink;
        private CheckBox chkSplit;
        private TextBox txtPort;
        private Label label3;
        private Label label5;
        private TextBox txtGpmLogin;
        private CheckBox chkHidePart;
        private CheckBox chkHideBox;
        private Button btnBackground;
        private Panel panelBackground;
        private ComboBox cbbSplit;
        private NumericUpDown numValueSplit;
        private Label lbTextSplit;
        private TextBox txtTitle;
        private Label lbTitle;
        private TextBox txtPartName;
        private Label lbNamePart;
        private Label lbBoxBorderW;
        private NumericUpDown numBoxW;
        private TextBox txtIpPhone;
        private Label label27;
        private CheckBox chkSendPhone;
        private TextBox txtScaleVideo;
        private Label lbScaleVideo;
        private TextBox txtCropVideo;
        private Label lbCropVideo;
        private Button btnCreateConfig;
        private ComboBox cbbSelectConfig;
        private NumericUpDown numFps;
        private NumericUpDown numSplit;
        private NumericUpDown numTitlePosition;
        private NumericUpDown numTitleSpace;
        private Label lbFPS;
        private NumericUpDown numPartPosition;
        private Label label2;
        private Button btnDeleteConfig;
        private Label label4;
        private RichTextBox richVideoOut;
        private RichTextBox richVideoSplit;
        private Label label6;
        private ComboBox cbbTypeSplit;
        private Button btnAutoSplit;
        private NumericUpDown numSplitAuto;
        private Label lbSplitAuto;
        private TextBox txtDurationSplit;
        private Label lbDurationAuto;
        private TextBox txtPortGPM;
        private Label label14;
        private TextBox txtProxy;
        private Label label16;
        private NumericUpDown numCutForward;
        private Label lbCutForward;
        private NumericUpDown numIgnore;
        private Label lbIgnore;
        private Label lbStatusAutoSplit;
        private Label label18;
        private NumericUpDown numSleep;
        private Label label22;
        private TabPage tabPage3;
        private DataGridView dgvProfile;
        private Button btnAdd;
        private Label label8;
        private TextBox txtFilter;
        private Button btnDeleteProfile;
        private TextBox txtPathExpress;
        private Label label15;
        private Label label17;
        private TextBox txtLocation;
        private TabPage tabPage4;
        private GroupBox groupBox7;
        private Button btnAdvanceDeleteConfig;
        private Button btnAdvanceAddConfig;
        private ComboBox cbbAdvanceConfig;
        private Label lbAdvanceStatus;
        private Label label26;
        private Button btnAdvanceStart;
        private Button btnAdvanceSaveConfig;
        private Button btnAdvanceExit;
        private Button btnAdvancePreview;
        private GroupBox groupBox8;
        private Label label31;
        private NumericUpDown numAdvanceSpeed;
        private GroupBox groupBox10;
        private TextBox txtAdvanceTitle;
        private Label label38;
        private Label label42;
        private Button btnAdvanceBorderTitle;
        private NumericUpDown numAdvanceTitleOutline;
        private Button btnAdvanceTitle;
        private Panel panelAdvanceBorderTitle;
        private Panel panelAdvanceTitle;
        private ComboBox cbbAdvanceTitleFont;
        private NumericUpDown numAdvanceTitleSize;
        private Label label43;
        private Label lbAdvanceFontTitle;
        private GroupBox groupBox11;
        private RichTextBox richAdvanceLogs;
        private GroupBox groupBox12;
        private Button btnAdvanceInput;
        private Label label46;
        private TextBox txtAdvanceInput;
        private ComboBox cbbAdvanceBackground;
        private Label label28;
        private TextBox txtAdvanceLogo;
        private Label label29;
        private TextBox txtAdvanceBR;
        private TextBox txtAdvanceBL;
        private TextBox txtAdvanceTR;
        private TextBox txtAdvanceTL;
        private CheckBox chkAdvancePerspective;
        private TextBox txtAdvanceZoomPosition;
        private TextBox txtAdvanceZoomRatio;
        private NumericUpDown numAdvanceZoomTime;
        private Label label34;
        private NumericUpDown numAdvanceThreads;
        private Label label24;
        private Label label47;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label52;
        private Label label51;
        private Label label50;
        private CheckBox chkAdvanceZoom;
        private NumericUpDown numAdvanceZoomTimeIn;
        private Label label30;
        private Button btnBatchRender;
        private Label label32;
        private TextBox txtAdvanceCrop;
        private TabPage tabPage5;
        private Button btnMoveFile;
        private CheckedListBox checkListFolder;
        private Label label36;
        private TextBox txtNameMoveFolder;
        private Button btnSelectFolderMobile;
        private Label label35;
        private TextBox txtFolderMobile;
        private Button btnSelectFolderVideo;
        private Label label33;
        private TextBox txtFolderVideo;
        private Label label37;
        private TextBox txtLimitFiles;
        private Button btnClearCheckList;
        private Button btnSaveConfigMobile;
        private Button btnOptionSave;
        private Button btnUpdate;
        private Button btnRestore;
        private Button button1;
        private TabPage tabPage6;
        private RichTextBox richPromt;
        private Label label49;
        private ComboBox cbbFileVideo;
        private Label label48;
        private ComboBox cbbFolderChannel;
        private Button btnSelectFolderAi;
        private Label label45;
        private TextBox txtFolderVideoAi;
        private Button btnSavePromt;
        private Label lbCountVideoFolder;
        private RichTextBox richHightlight;
        private Label lbDurationVideo;
        private Button btnAddHighlight;
        private Label lbStatusPromt;
        private Label label57;
        private Label label59;
        private Label lbStatusSplit;
        private Button btnSaveConfigAi;
        private Button btnCutLossless;
        private GroupBox groupBox9;
        /// <summary>
        /// Destination of LogsAi output.
        /// </summary>
        private RichTextBox richLogLossless;
        private GroupBox groupBox14;
        private GroupBox groupBox13;
        private Label label62;
        private Label lbSplitAi;
        private Label label64;
        private Label lbVideoAi;
        private GroupBox groupBox15;
        private Button btnChecksplit;
        private RichTextBox richListProfile;
        private Label label60;
        private Label lbPromtAi;
        private Button btnCheckPrompt;
        private TabPage tabPage7;
        private Button btnRestoreNameFile;
        private Button btnRenameToNumber;
        private Button btnDeleteConfigNotList;
        private Button btnDeleteFolderNotList;
        private Button btnDeleteFilesBackup;
        private Button btnRestoreFiles;
        private Button btnBackupFiles;
        private Button btnNormalFiles;
        private Button btnDeleteFilesNotRender;
        private Button btnCountFilesRender;
        private Button btnCountFilesTotal;
        private GroupBox groupBox17;
        /// <summary>
        /// Destination of LogsManager output.
        /// </summary>
        private RichTextBox richResultManager;
        private GroupBox groupBox16;
        private RichTextBox richInputManager;
        private Button btnSelectFolderPassTiktok;
        private TabPage tabPage8;
        private TextBox txtPathFolderAutoRender;
        private RichTextBox richHighlightAutoRender;
        private DataGridView dgvAutoRender;
        private Button btnSelectPathAutoRender;
        private Button btnStartAutoRender;
        private Label label54;
        private GroupBox groupBox19;
        private GroupBox groupBox18;
        /// <summary>
        /// Destination of LogsAutoRender output.
        /// </summary>
        private RichTextBox richLogAutoRender;
        private GroupBox groupBox20;
        /// <summary>
        /// Read line by line by LoadProfilesToQueue; each non-blank trimmed line becomes one queue
        /// entry.
        /// </summary>
        private RichTextBox richProfileAutoRender;
        private Button btnDeleteAutoRender;
        private Button btnSaveAutoRender;
        private NumericUpDown numTextSplitTitle;
        private NumericUpDown numPositionTitle;
        private NumericUpDown numSpacingTitle;
        private Label label58;
        private Label label61;
        private Label label63;
        private NumericUpDown numOpacityLogo;
        private Label label66;
        private Button btnColorLogo;
        private Panel panelColorLogo;
        private NumericUpDown numCloneLogo;
        private Label label65;
        private TextBox txtMinMaxLogo;
        private Label label23;
        private NumericUpDown numFontSizeLogo;
        private Label label25;
        private TextBox txtVisibleLogo;
        private Label label44;
        private Button btnOpenWeb;
        private NumericUpDown numIgnoreRender;
        private Button btnIgnoreRender;
        private Button btnVideosList;
        private Button btnChannelsList;
        private Button btnStats;
        private Label label13;
        private TextBox txtTimeDelay;
        private Label label56;
        private NumericUpDown numThreads;
        private TabPage tabPage9;
        private Button btnFeed;
        private Label label68;
        private RichTextBox richFeed;
        private Button btnSave;
        private TextBox txtTimeLoop;
        private Label label69;
        private Button btnSort;
        private Label label53;
        private TabPage tabPage10;
        private RichTextBox richOutput;
        private RichTextBox richApi;
        private Button btnCopySource;
        private Button btnSearch;
        private Button btnGetTitle;
        private NumericUpDown numGetTitle;
        private Label label70;
        private GroupBox groupBox23;
        private GroupBox groupBox22;
        private RichTextBox richInput;
        private GroupBox groupBox21;
        private Label label73;
        private NumericUpDown numViews;
        private Label label72;
        private NumericUpDown numSubcribes;
        private Label label71;
        private TabPage tabPage11;
        private TextBox txtTimeRange;
        private Label label78;
        private Label label77;
        private TextBox txtGroupTele;
        private Label label76;
        private TextBox txtTele;
        private Label label75;
        private TextBox txtTokenYoutubeV3;
        private Label label74;
        private GroupBox groupBox24;
        private RichTextBox richListSubcribe;
        private NumericUpDown numPortSubcribe;
        private NumericUpDown numCheckSubcribe;
        private Label label81;
        private NumericUpDown numRenewSubcribe;
        private Label label80;
        private TextBox txtWebhook;
        private Label label79;
        private Label label83;
        private Label label82;
        private Button btnSaveConfigSubcribe;
        private Button btnStartNewVideo;
        private Button btnStartUpload;
        private GroupBox groupBox25;
        private RichTextBox richLogSubcribe;
        private Label lbDownload;
        private Label label55;
        private GroupBox groupBox26;
        private Button btnUpdateTool;
        private Label label85;
        private TextBox txtAdvanceScale;
        private TextBox txtFolderExpress;
        private Label label87;
        private Button btnSelectCountry;
        private Label label90;
        private TextBox txtCountry;
        private Label label89;
        private NumericUpDown numRotationVpn;
        private Label label88;
        private GroupBox groupBox27;
        private RichTextBox richFilterSource;
        private TextBox txtPublishRange;

        /// <summary>
        /// Rebuilds _profileQueue from the profile box; clearing first makes repeated calls replace
        /// the queue rather than append to it. Example: lines " a ", "", "b", "  " and "a" give the
        /// queue a, b, a, since duplicates are kept. It reads the control directly without Invoke,
        /// so call it on the UI thread.
        /// </summary>
        private void LoadProfilesToQueue()
        {
            _profileQueue.Clear();
            foreach (var line in richProfileAutoRender.Lines)
            {
                // Trim removes surrounding spaces and tabs, so a whitespace-only line becomes
                // empty and is skipped by the next check.
                string profile = line.Trim();
                if (!string.IsNullOrEmpty(profile))
                {
                    _profileQueue.Enqueue(profile);
                }
            }
        }

        /// <summary>
        /// Invoke runs the append on the UI thread and blocks the calling worker until it finishes,
        /// so messages from one thread keep their order; called from the UI thread itself it runs
        /// inline. Invoke throws if the box's handle has not been created or has already been
        /// destroyed, for example while the form is closing.
        /// </summary>
        private void Logs(string message)
        {
            this.richLogs.Invoke((MethodInvoker)(() =>
            {
                // Environment.NewLine after each message keeps one entry per line.
                this.richLogs.AppendText(message + Environment.NewLine);
            }));
        }

        /// <summary>
        /// Same blocking Invoke pattern as Logs, writing to richLogAutoRender.
        /// </summary>
        private void LogsAutoRender(string message)
        {
            this.richLogAutoRender.Invoke((MethodInvoker)(() =>
            {
                this.richLogAutoRender.AppendText(message + Environment.NewLine);
            }));
        }

        /// <summary>
        /// Same pattern, writing to richLogLossless.
        /// </summary>
        private void LogsAi(string message)
        {
            this.richLogLossless.Invoke((MethodInvoker)(() =>
            {
                this.richLogLossless.AppendText(message + Environment.NewLine);
            }));
        }

        /// <summary>
        /// Same pattern, writing to richResultManager.
        /// </summary>
        private void LogsManager(string message)
        {
            this.richResultManager.Invoke((MethodInvoker)(() =>
            {
                this.richResultManager.AppendText(message + Environment.NewLine);
            }));
        }

        /// <summary>
        /// Attaches Vietnamese hover text to the render settings. Most tips go on the caption
        /// labels rather than the inputs, so the help shows when the pointer rests on the caption.
        /// </summary>
        private void SetToolTip()
        {
            toolTip.SetToolTip(cbbSelectConfig, "Chọn cấu hình rend");
            // Describes the video list format: either a video id alone, or an id, a pipe, then
            // comma-separated split points.
            toolTip.SetToolTip(lbListVideo, "Danh sách id video để download theo format: id_video|split_text (ví dụ: aoHNzs2Nqyg|123,435,678,12 hoặc aoHNzs2Nqyg)");
            toolTip.SetToolTip(lbScaleVideo, "Tỉ lệ thu/phóng cho video cắt theo chiều dài,rộng (ví dụ: 1080:1080) ");
            toolTip.SetToolTip(lbInputVideo, "Thư mục render video,download sẽ down về thư mục này ");
            toolTip.SetToolTip(lbOutputVideo, "Thư mục lưu video đã render ");
            toolTip.SetToolTip(btnSelectFontColor, "Chọn màu chữ cho tiêu đề ");
            toolTip.SetToolTip(btnTitleBorderColor, "Chọn màu viền cho tiêu đề ");
            toolTip.SetToolTip(btnBackground, "Chọn màu nền cho video ");
            toolTip.SetToolTip(lbSpaceingY, "Khoảng cách giữa các dòng tiêu đề ");
            // Vertical positions use a 0 to 1920 scale with 0 at the top; the part position tip
            // further down uses the same scale.
            toolTip.SetToolTip(lbTitlePositionY, "Vị trí bắt đầu của tiêu đề theo trục dọc, trên cùng là 0, dưới cùng là 1920 ");
            // The split number is a maximum character count per title line.
            toolTip.SetToolTip(lbTextSplit, "Số kí tự tối đa 1 dòng tiêu đề ");
            // An empty title falls back to the file name, and a double-click clears the box.
            toolTip.SetToolTip(lbTitle, "Tiêu đề cho video, để trống sẽ lấy tiêu đề theo tên file, click đúp để xóa ");
            toolTip.SetToolTip(btnPartSelectColor, "Màu của dòng chữ chia part ");
            toolTip.SetToolTip(btnPartBorderColor, "Màu viền của dòng chữ chia part ");
            toolTip.SetToolTip(btnPartBoxcolor, "Màu nền của dòng chữ chia part ");
            toolTip.SetToolTip(lbPartPosition, "Vị trí chữ chia part theo trục dọc, trên cùng là 0, dưới cùng là 1920");
            toolTip.SetToolTip(lbPartSize, "Kích cỡ chữ chia part ");
            toolTip.SetToolTip(lbPartBorderW, "Độ dày viền chữ chia part ");
            toolTip.SetToolTip(lbBoxBorderW, "Độ dày nền chữ chia part ");
            toolTip.SetToolTip(lbNamePart, "Tiêu đề chia part ");
            toolTip.SetToolTip(chkHideBox, "Ẩn nền của chữ chia part ");
            toolTip.SetToolTip(chkHidePart, "Ẩn chữ chia part ");
            toolTip.SetToolTip(lbTitleSize, "Cỡ chữ tiêu đề ");
            toolTip.SetToolTip(lbTitleBorder, "Độ dày viền tiêu đề");
            // Split points for this option are given in seconds.
            toolTip.SetToolTip(chkSplit, "Chia part theo mốc thời gian, tình bằng giây");
            // cbbSplit applies only when the split text box above it is left empty.
            toolTip.SetToolTip(cbbSplit, "Cách chia part khi để trống textbox chia part phía trên");
            // Crop values are percentages of the source width and height, written width:height.
            toolTip.SetToolTip(lbCropVideo, "Cắt khung của video chính theo % chiều rộng, chiều cao video gốc (ví dụ: 50:100)");
            toolTip.SetToolTip(lbScaleVideo, "Thu phóng của video chính theo pixel chiều rộng, chiều cao (ví dụ: 50:100)");
            toolTip.SetToolTip(btnPreview, "Xem trước file rend");
            toolTip.SetToolTip(cbbTitleSelectFont, "Chọn font cho tiêu đề, cuộn chuột để chọn nhanh");
            toolTip.SetToolTip(cbbPartFont, "Chọn font cho chia part, cuộn chuột để chọn nhanh");
            toolTip.SetToolTip(btnCreateConfig, "Tạo cấu hình render");
            toolTip.SetToolTip(btnSaveRenderConfig, "Lưu cấu hình render vào file đang chọn trong combobox chọn config");
            // One field with two meanings: a random length for the Duration type, and a random
            // merged-video length for the Merge type.
            toolTip.SetToolTip(lbDurationAuto, "Random độ dài Type Duration, random độ dài video ghép Type Merge");
            toolTip.SetToolTip(lbSplitAuto, "Số part muốn chia");
            // Seconds cut before the point with the most views.
            toolTip.SetToolTip(lbCutForward, "Số giây cắt trước mốc nhiều view nhất");
            // Seconds skipped at the start before automatic cutting begins.
            toolTip.SetToolTip(lbIgnore, "Số giây bỏ qua trước khi bắt đầu cắt auto");
        }

        /// <summary>
        /// Calls only InitializeComponent; neither SetToolTip nor LoadProfilesToQueue runs here, so
        /// the tooltips and the profile queue stay empty until other code calls them.
        /// </summary>
        public Main()
        {
            InitializeComponent();
        }
    }
}
