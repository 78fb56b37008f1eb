/*
 * Holds the state and the startup and teardown logic of the application's main window: a tabbed
 * form with graph, trace, value and project pages, whose controls, menus, timers and print dialogs
 * are declared here as fields. The constructor loads the saved language and makes it the UI
 * culture before the controls are built. It then adds an extra click handler to the print preview
 * dialog's toolbar. disposeComponents releases the owned objects and avoids disposing the current
 * graph a second time when that graph belongs to the project. The other fields carry editing state
 * that handlers share: drag flags, boxed rectangles, point lists and the three-point area
 * selection.
 */
using System;
using System.Collections;
using System.Drawing;


namespace MELLATIX

{
    using System.Windows.Forms;

    using System.Drawing.Drawing2D;
    using System.Diagnostics;
    using System.ComponentModel;
    
    public partial class MainForm : System.Windows.Forms.Form 
    {

        MainForm.Status appStatus;

        Bitmap backBmp;
        Bitmap scaledBmp;

        private System.Windows.Forms.PictureBox pictGraph;
        private System.Windows.Forms.TabControl controlTab;
        private System.Windows.Forms.TabPage graphPage;
        private System.Windows.Forms.TabPage tracePage;
        private System.Windows.Forms.TextBox ColorInfoTextBox;

        private System.Windows.Forms.TextBox InfoTextBoxBack;
        private System.Windows.Forms.TextBox InfoTextBox;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button showPictBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TabPage valuePage;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Label graphPanelLabel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button clearAxisButton;
        private System.Windows.Forms.Button detectCornerButton;

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tboxChgPnt;
        /// <summary>
        /// Radio buttons that share a container are mutually exclusive by default, so checking one
        /// of these two clears the other when they sit together.
        /// </summary>
        private System.Windows.Forms.RadioButton bwRadioButton;
        private System.Windows.Forms.RadioButton originalRadioButton;
        private System.Windows.Forms.Button decideForeBackBtn;

        /// <summary>
        /// NumericUpDown.Value is a decimal kept between Minimum and Maximum, so code that needs an
        /// int or double from these four boxes must convert it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown yDetectNum;
        private System.Windows.Forms.NumericUpDown numDiffThreshold;
        private System.Windows.Forms.NumericUpDown xDetectNum;
        private System.Windows.Forms.NumericUpDown numThresholdGroup;
        private System.Windows.Forms.Label lblView;
        private System.Windows.Forms.Label lblPlot;

        private System.Windows.Forms.Label label9;

        /// <summary>
        /// The order matters. The message object and the settings come first, then the UI culture
        /// is settled, and only after that are the controls built and the preview toolbar hooked.
        /// Example: with no stored language and a regional culture of de-DE, the form is built
        /// under de-DE and de-DE is saved as the user's language.
        /// </summary>
        public MainForm()
        {
            // Created before anything else because readLang, readBackColorAlgorithm and save all
            // receive it as an argument.
            messageLang = new CMessage();
            // Sets the UI culture to the regional culture first. If no stored language is found,
            // the fallback branch then saves the regional culture's name, not whatever UI language
            // the thread started with.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;
            userSetting = new UserSetting();
            // The result picks the branch below. When it is true, userSetting.lang is used as a
            // culture name. When it is false, the current UI culture name is written into
            // userSetting.lang and saved.
            bool isLangRead = userSetting.readLang(messageLang);
            userSetting.readBackColorAlgorithm(messageLang);
            if (isLangRead)
            {
                // The CultureInfo constructor throws CultureNotFoundException for a name .NET does
                // not recognise, and nothing here catches it, so an unrecognised stored name stops
                // the form from being constructed.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(userSetting.lang);
            }
            else
            {
                // CultureInfo.Name gives a value such as en-US, which is the same form the other
                // branch passes to the CultureInfo constructor.
                userSetting.lang = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                userSetting.save(messageLang);
            }
            // Runs only after the culture is settled, so any culture-dependent resources loaded
            // while the controls are built follow the chosen language.
            InitializeComponent();
            // The preview dialog field starts null, so this loop has to come after
            // InitializeComponent. Only the dialog's direct children are scanned, and each ToolBar
            // found gets printPreviewToolBar_ButtonClick in addition to any handlers it already
            // had.
            foreach (Control control in this.printPreviewDialog.Controls)
            {
                if (control is ToolBar)
                {
                    ((ToolBar)control).ButtonClick += new ToolBarButtonClickEventHandler(this.printPreviewToolBar_ButtonClick);
                }
            }
            preReleaseVersionNumber = "";
        }

        /// <summary>
        /// Releases the objects the form owns. Each release is null-checked or null-conditional, so
        /// a field that was never created is simply skipped.
        /// </summary>
        private void disposeComponents()
        {
            if (components != null) 
            {
                components.Dispose();
            }

            messageLang?.Dispose();
            // graphData is normally one of the project's graphs, which project.Dispose already released
            bool isProjectGraph = false;
            // Scans every graph without stopping early. Because the project != null test is part
            // of the loop condition, the loop runs zero times when there is no project and the
            // flag stays false. Example: the project has three graphs and graphData is graph 1, so
            // the flag becomes true and graphData is not disposed again below.
            for (int i = 0; project != null && i < project.getGraphCount(); i++)
            {
                // The match uses ==, which is reference identity unless CGraphData overloads the
                // operator.
                isProjectGraph |= project.getGraphData(i) == graphData;
            }
            // Disposed only after the membership scan, so getGraphCount and getGraphData are
            // called while the project is still intact. Moving this line above the loop would
            // query a disposed project.
            project?.Dispose();
            rxGenerator?.Dispose();
            (userSetting as IDisposable)?.Dispose();
            // When graphData belongs to no project graph, including when there is no project, the
            // form is its only holder and releases it here. Otherwise it is skipped so it is not
            // disposed twice.
            if (!isProjectGraph)
            {
                graphData?.Dispose();
            }
            (imgProc as IDisposable)?.Dispose();
            // Released last. The null-conditional call covers a form whose license data was never
            // loaded.
            licenseData?.Dispose();
        }

        private System.Windows.Forms.Panel pnlView;


        #region UserDefined parameter
        String preReleaseVersionNumber;
        /// <summary>
        /// Public and replaced in the constructor. At teardown it is disposed only if its runtime
        /// type implements IDisposable, because the as-cast yields null otherwise and ?. skips the
        /// call.
        /// </summary>
        public UserSetting userSetting = null;
        /// <summary>
        /// Public, so other classes may swap the current graph. disposeComponents checks whichever
        /// object is held at teardown against the project's graphs before deciding whether to
        /// dispose it.
        /// </summary>
        public CGraphData graphData = null;
        public DebugLogForm debugLogForm = null;

        //******************************
        //AngleWindow用の変数---------------------
        public bool showAngWindow = false;
        /// <summary>
        /// Declared as ValueType, so it holds a boxed struct or null. Reading it back needs an
        /// unboxing cast to the exact struct type, and a cast to any other type throws
        /// InvalidCastException.
        /// </summary>
        ValueType adjustingRect;
        /// <summary>
        /// Boxed the same way as adjustingRect. Assigning a struct here stores a copy, so later
        /// changes to the original struct are not seen through this field.
        /// </summary>
        ValueType tempRect;

        //scroll width (D&D disable)------------
        public bool alreadyFitDecade = false;
        /// <summary>
        /// Both flags start false and are plain fields, so setting them raises no event and redraws
        /// nothing by itself.
        /// </summary>
        private bool isDragGraphArea = false;
        private bool isDragScroll = false;

        //******************************
        //Trace
        private bool isDragTraceArea = false;
        /// <summary>
        /// Boxed like the other ValueType fields. It is null until a rectangle is stored, so
        /// unboxing it before then throws NullReferenceException.
        /// </summary>
        ValueType traceAreaRect;
        /// <summary>
        /// Point.Empty equals a point at (0, 0), so a test against Point.Empty also matches a start
        /// at the top-left pixel.
        /// </summary>
        Point traceAreaStartP = Point.Empty;

        /// <summary>
        /// Four independent flags, all false by default. Their types do not stop more than one of
        /// them from being true at the same time.
        /// </summary>
        private bool leftDrag = false;
        private bool rightDrag = false;
        private bool topDrag = false;
        private bool bottomDrag = false;

        Point midClickedPoint;
        private System.Windows.Forms.CheckBox axisCheckBox;
        private System.Windows.Forms.CheckBox innerCheckBox;
        private System.Windows.Forms.CheckBox traceLineDCheckBox;
        private System.Windows.Forms.CheckBox traceLineSCheckBox;
        private System.Windows.Forms.CheckBox traceLineMCheckBox;
        private System.Windows.Forms.CheckBox invalidCheckBox;

        private System.Windows.Forms.CheckBox plotCheckBox;
        private System.Windows.Forms.Panel tracePanel;
       
        private int mousePointX;
        private int mousePointY;

        /// <summary>
        /// Null until an array is assigned. Code that reads its length or elements must allow for
        /// null.
        /// </summary>
        private VerticalLine[] verticals = null;

        /// <summary>
        /// ArrayList stores object, so each element must be cast when read, and an element of the
        /// wrong type fails only at that cast, not when it is added.
        /// </summary>
        private System.Collections.ArrayList connectPoints = null;
        /// <summary>
        /// Also untyped and null until created. Code that keeps it in step with connectPoints has
        /// to maintain that pairing itself, because ArrayList does not enforce it.
        /// </summary>
        private System.Collections.ArrayList connectAddIndex = null;
        private bool connectDirRight = false;


        /// <summary>
        /// Untyped like the connect lists and null until created, so readers cast each element and
        /// must check for null first.
        /// </summary>
        private System.Collections.ArrayList xDiff = null;
        private int prevSelectedPoint;


        private System.Windows.Forms.Label cornerNumLabel;
        private System.Windows.Forms.Button downArrowButton;
        private System.Windows.Forms.Button rightArrowButton;
        private System.Windows.Forms.Button leftArrowButton;
        private System.Windows.Forms.Button upArrowButton;

        private System.Windows.Forms.RadioButton bottomRadioButton;
        private System.Windows.Forms.RadioButton rightRadioButton;
        private System.Windows.Forms.RadioButton leftRadioButton;
        private System.Windows.Forms.RadioButton topRadioButton;
        private System.Windows.Forms.Panel adjustLinePanel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button cancelAdjustButton;
        private System.Windows.Forms.Button decideGraphAreaButton;

        /// <summary>
        /// Null until allocated. Once allocated, every slot is default(ThreePointInfo), meaning
        /// isSet is false, until a constructed value is stored in it.
        /// </summary>
        private ThreePointInfo[] threePoints;

        // One point of the three-point graph area; Array.Clear leaves a slot unset.
        private struct ThreePointInfo
        {
            public Point point;
            /// <summary>
            /// Needed because point alone cannot mark an empty slot: both a default slot and a real
            /// click at (0, 0) have point equal to Point.Empty.
            /// </summary>
            public bool isSet;

            /// <summary>
            /// The only way isSet becomes true. new ThreePointInfo(new Point(0, 0)) counts as set,
            /// while default(ThreePointInfo) with the same point does not.
            /// </summary>
            public ThreePointInfo(Point p)
            {
                point = p;
                isSet = true;
            }
        }
        /// <summary>
        /// Starts at 0 and is a float, so any angle kept here has single precision.
        /// </summary>
        private float nowAngle = 0;

        private System.Windows.Forms.Label recomNumPntLabel;
		private System.Windows.Forms.Label xScaleLabel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label xAxisLimitsLabel;
        private System.Windows.Forms.Label yAxisLimitsLabel;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox yScaleComboBox;
		private System.Windows.Forms.Label yScaleLabel;
		private System.Windows.Forms.TextBox yZeroTextBox;
		private System.Windows.Forms.ComboBox yUnitComboBox;
		private System.Windows.Forms.TextBox yFullTextBox;
        private System.Windows.Forms.Label recomStepLabel;
        private System.Windows.Forms.TextBox recomStep;
        private System.Windows.Forms.TextBox recomNumPnt;
        private System.Windows.Forms.ComboBox xScaleComboBox;
        private System.Windows.Forms.Button btnFitDecade;
        private System.Windows.Forms.ComboBox xUnitComboBox;
        private System.Windows.Forms.TextBox xFullTextBox;

		private System.Windows.Forms.TextBox xZeroTextBox;

		private System.Windows.Forms.ListBox traceListBox;
		private System.Windows.Forms.Label traceListLabel;

        private System.Windows.Forms.Button rightDeleteButton;
        private System.Windows.Forms.Button leftDeleteButton;
        private System.Windows.Forms.Button rightRetryButton;
        private System.Windows.Forms.Button leftRetryButton;
        private System.Windows.Forms.CheckBox blackFitCheckBox;
		private System.Windows.Forms.Button connectLineButton;

        //--------------------
        private System.Windows.Forms.Button cancelTraceButton;
        private System.Windows.Forms.Button reTraceButton;
        private System.Windows.Forms.Button deleteTraceButton;
        private System.Windows.Forms.Button addTraceButton;
        private System.Windows.Forms.TabPage projectPage;
        private System.Windows.Forms.TextBox recomPlotNum;
        private System.Windows.Forms.RadioButton recomPlotRdoBtn;

        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel sweep2Panel;
        private System.Windows.Forms.TextBox s2TextBoxModel;
        private System.Windows.Forms.Label s2LabelModel;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread, so handlers for these timers
        /// and captureTimer can touch controls directly but block the form while they run.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.MenuStrip graphMenu;
        private System.Windows.Forms.ToolStripMenuItem gFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gEditMenuItem;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripMenuItem gFinishMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gReadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gHelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gLicenseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gInfoMenuItem;
        private System.Windows.Forms.Label delimiterLabel;
        private System.Windows.Forms.Panel delimiterPanel;
        private System.Windows.Forms.RadioButton tabRdoBtn;
        private System.Windows.Forms.RadioButton commaRdoBtn;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        
        private System.Windows.Forms.MenuStrip traceMenu;
        private System.Windows.Forms.ToolStripMenuItem tFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tFinishMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tHelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tLicenseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tInfoMenuItem;
        private System.Windows.Forms.MenuStrip defValMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem dFinishMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dHelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dLicenseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dInfoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tEditMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEditMenuItem;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel outputDataPanel;
        private System.Windows.Forms.TextBox exportInfoText;
        private System.Windows.Forms.Panel debugPanel;
        private System.Windows.Forms.Panel pictPanel;
        private System.Windows.Forms.TextBox gScaleTxtBox;
        private System.Windows.Forms.Button scaleMinusButton;
        private System.Windows.Forms.Button scalePlusButton;
        private System.Windows.Forms.Panel formatPanel;
        private System.Windows.Forms.RadioButton excelRdoBtn;
        private System.Windows.Forms.RadioButton csvRdoBtn;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button savePictBtn;
        private System.Windows.Forms.Button fitWindowButton;
        private System.Windows.Forms.Label scaleLabel;
		private System.Windows.Forms.CheckBox openCheckBox;

        #region Designer Code
        private System.Windows.Forms.ToolStripMenuItem gViewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gMagnifMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gFitMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gExpandMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gReduceMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tViewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tMagnifMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tFitMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tExpandMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tReduceMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dViewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dMagnifMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dFitMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dExpandMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dReduceMenuItem;
        #region Image-Menu
        private System.Windows.Forms.ToolStripMenuItem gImageMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gFileSelectMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gWindowCapMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gRangeCapMenuItem;
        /// <summary>
        /// A Forms timer like timer1 and timer2. It raises nothing until it is enabled, and its
        /// Tick runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer captureTimer;
		private System.Windows.Forms.ToolStripMenuItem gClipBordMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gRotateMenuItem;
        #endregion

        private System.Windows.Forms.Label directionLabel;
        private System.Windows.Forms.Panel directionPanel;
        private System.Windows.Forms.RadioButton matrixRdoBtn;
        private System.Windows.Forms.RadioButton verticalRdoBtn;
        private System.Windows.Forms.Button threePButton;
        private System.Windows.Forms.Button areaDetectButton;
        private System.Windows.Forms.CheckBox lineValCheckBox;
        private System.Windows.Forms.CheckBox chartCheckBox;
        private System.Windows.Forms.ToolStripMenuItem gToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dSettingMenuItem;
        private System.Windows.Forms.Label yRangeMidLabel;
        private System.Windows.Forms.Label xRangeMidLabel;
        private System.Windows.Forms.CheckBox onlyValidCheckBox;
        private System.Windows.Forms.Label xDecNumLabel;
        private System.Windows.Forms.ComboBox decNumComboBox;
        private System.Windows.Forms.CheckBox cboxSameAsX;
        private System.Windows.Forms.Label yDecNumLabel;
        private System.Windows.Forms.ComboBox decNumComboBoxY;
        private System.Windows.Forms.Button sendPictBtn;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.ComboBox chartTypeCmbBox;
        private System.Windows.Forms.TextBox decadePtTextBox;
        private System.Windows.Forms.Label decadePtLabel;
        private System.Windows.Forms.ToolStripMenuItem gTrimmingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gCancelTrimMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gGraphSettingMenuItem;
        private System.Windows.Forms.ToolStripSeparator menuLine;
        private System.Windows.Forms.ToolStripMenuItem gSaveGSMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gLoadGSMenuItem;
        private System.Windows.Forms.OpenFileDialog openRDSFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.Label partDeleteLabel;
        private System.Windows.Forms.Label partTraceLabel;
        private System.Windows.Forms.Button areaDeleteButton;
        private System.Windows.Forms.Button areaRetryButton;
        private System.Windows.Forms.ToolStripMenuItem tGraphSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSaveGSMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tLoadGSMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem dGraphSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dSaveGSMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dLoadGSMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;

        #region Project
        private System.Windows.Forms.Button deleteGraphButton;
        private System.Windows.Forms.Button addGraphButton;
        private System.Windows.Forms.ComboBox typeComboBox;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.ListView graphListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label projectTypeLabel;
        private System.Windows.Forms.Label projectNameLabel;
        private System.Windows.Forms.MenuStrip projMenu;
        private System.Windows.Forms.ToolStripMenuItem pFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pFinishMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pMagnifMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pFitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pExpandMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pReduceMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pHelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pLicenseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pInfoMenuItem;
        private System.Windows.Forms.Button changeNameButton;
        private System.Windows.Forms.ComboBox deviceComboBox;
        private System.Windows.Forms.Label deviceNameLabel;
        private System.Windows.Forms.Button xDetailsButton;
        #endregion

        private System.Windows.Forms.Panel constPanel;
        private System.Windows.Forms.Label constLabel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label40;

        #region ProjectMenu
        private System.Windows.Forms.ToolStripMenuItem pOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pOpenProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pOpenGraphMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pSaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pSaveProjMenuItem;
        #endregion
        private System.Windows.Forms.Button saveAllImageButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem gOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gOpenProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSaveProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tOpenProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSaveProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dSaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dOpenProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dSaveProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gFlipHrizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gFlipVerticalMenuItem;

        private System.Windows.Forms.Button selectGraphTypeButton;
        #region ProjectMenu
        private System.Windows.Forms.ToolStripMenuItem pNewProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gNewProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tNewProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dNewProjMenuItem;
        #endregion
        #endregion Designer Code

        private System.Windows.Forms.Button exportAllGraphbutton;
        private System.Windows.Forms.Button prefixToRealButton;
        private System.Windows.Forms.Button downGraphButton;
        private System.Windows.Forms.Button upGraphButton;
        private System.Windows.Forms.ToolStripMenuItem gSaveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSaveAsProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSaveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSaveAsProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dSaveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dSaveAsProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pSaveAsProjMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pSaveGraphMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pSaveSingleGraphMenuItem;

        private System.Windows.Forms.Button areaDetectFrameButton;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ToolStripMenuItem pPrintToolStripMenuItem;

        private System.Drawing.Printing.PrintDocument printDocument;
        /// <summary>
        /// The ToolBar among this dialog's direct child controls is the one the constructor gives
        /// the extra ButtonClick handler.
        /// </summary>
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.ToolStripMenuItem gPrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tPrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dPrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gOpenSimulationDataToolStripMenuItem;

        #region Image-Menu
        private System.Windows.Forms.ToolStripMenuItem pImageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pRangeCapMenuItem;
        #endregion

        private System.Windows.Forms.Button debugGraphDataButton;

        #region ExportMenu
        private System.Windows.Forms.ToolStripMenuItem pExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pExportSingleGraphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pExportAllGraphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pExportAllGraphMOSFETToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem gExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSingleGraphToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem tExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSingleGraphToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem dExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dSingleGraphToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem gAllGraphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tAllGraphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dAllGraphToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem gExportAllGraphMOSFETToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tExportAllGraphMOSFETToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dExportAllGraphMOSFETToolStripMenuItem;
        #endregion

        #region Graph Scaling
        private Panel scaleInfoPanel;
        private Label scaleInfoLabel;
        private TextBox xRangeMaxTextBox;
        private TextBox xRangeMinTextBox;
        private Label label42;
        private Label label41;
        private TextBox yRangeStepTextBox;
        private TextBox yRangeMaxTextBox;
        private TextBox yRangeMinTextBox;
        private Label label43;
        private Label label45;
        private TextBox xRangeStepTextBox;
        private Label rangeStepLabel;
        private Label label47;
        private Label rangeMinLabel;
        private Label scaleInfoNoteLabel;
        #endregion

        private System.Windows.Forms.Button downTraceButton;
        private System.Windows.Forms.Button upTraceButton;
        private System.Windows.Forms.CheckBox outputScaleInfoCheckBox;

        private Label label11;
        #region Device-Menu
        private System.Windows.Forms.ToolStripMenuItem pDeviceMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pConvertMos2MenuItem;
        private System.Windows.Forms.ToolStripMenuItem pConvertDio2MenuItem;
        #endregion

        #region PlotPoint
        private Panel pnlPlot;
        private ListView plotListView;
        private ColumnHeader noColHeader;
        private ColumnHeader xColHeader;
        private ColumnHeader yColHeader;
        private Label label26;
        private Button downPlotBtn;
        private Button rightPlotBtn;
        private Button leftPlotBtn;
        private Button upPlotBtn;
        #endregion 

        private Label movePointLabel;
        private Panel linearPanel;
        private CheckBox xLinearCheckBox;
        private Label label33;
        /// <summary>
        /// Same decimal value and Minimum/Maximum clamping as the other NumericUpDown fields, so a
        /// plot count read from it needs converting to an integer.
        /// </summary>
        private NumericUpDown plotNumBox;
        private Button plotRetryButton;
        private Panel isoPanel;
        private TextBox isoParam8TextBox;
        private TextBox isoParam7TextBox;
        private TextBox isoParam6TextBox;
        private TextBox isoParam5TextBox;
        private TextBox isoParam4TextBox;
        private Label isoParam8Label;
        private TextBox isoParam3TextBox;
        private Label isoParam7Label;
        private Label isoParam6Label;
        private TextBox isoParam2TextBox;
        private Label isoParam5Label;
        private Label isoParam4Label;
        private Label isoUnit8Label;
        private TextBox isoParam1TextBox;
        private Label isoUnit7Label;
        private Label isoParam3Label;
        private Label isoUnit6Label;
        private Label isoParam2Label;
        private Label isoUnit5Label;
        private Label isoUnit4Label;
        private Label isoUnit3Label;
        private Label isoUnit2Label;
        private Label isoUnit1Label;
        private Label isoParam1Label;
        private Button deletePointButton;
        private Button addPointButton;
        private Panel listPanel;
        private Button CopyButton;
        private Panel OptionPanel;
        private CheckBox ProjectTraceDisplayCheck;
        private Label OptionLabel;
        #endregion
        

        

        #region Paramater for file

        //***************************
        //パラメータ系変数-------
		private CMessage messageLang = null;
        /// <summary>
        /// Owns the graph objects that disposeComponents checks graphData against. It is disposed
        /// only after that check.
        /// </summary>
        private CProject project = null;

		/// <summary>
		/// Released in disposeComponents with a null-conditional call, so a generator that was
		/// never created is skipped.
		/// </summary>
		private RXGenerator rxGenerator = null;
        #endregion
        #region Paramater for display

        #region tabIndex
        //-------------------------------
        //有効になるタブ
        private int currentTabIndex = 0;
        /// <summary>
        /// Has no initializer, so it starts at 0, the same starting value as currentTabIndex.
        /// </summary>
        private int oldPreviewIndex;

        #endregion

        #region projectView
        //-------------------
        //グラフリストに何か書かれているかどうかを判断する変数
        private Boolean isGraphListRemoved;
        #endregion

        #region visualization
        //表示系変数-------------------

		//画像処理用クラス
		private ImageProcesser imgProc = null;

        #endregion
        #endregion

        #region MakeRDS
        #region MakeRDSFromImage
        //***********************
        //画像読込み系--------------
        private string projectPath;

		#endregion
		#endregion

		#region infomation

		#region LicenseInformation
		/// <summary>
		/// Null until license data is loaded. disposeComponents releases it last.
		/// </summary>
		private CLicenseData licenseData = null;
		#endregion
		#endregion

		#region flag
		/// <summary>
		/// These two flags start false and are plain fields, so setting one notifies nothing. Code
		/// that reads them sees only what the UI thread last wrote.
		/// </summary>
		bool changingGraph = false;
        bool movingGraphOrder = false;
		#endregion


		#region 定電圧計算用変数
		/// <summary>
		/// Each of the five arrays is null until assigned, so code that indexes them must assign
		/// them first. Their lengths are whatever the assigning code chooses.
		/// </summary>
		double[] pulse1Const;
		double[] pulse2aConst;
		double[] pulse2bConst;

		double[] pulse3aConst;
		double[] pulse3bConst;
		#endregion
	}
}
