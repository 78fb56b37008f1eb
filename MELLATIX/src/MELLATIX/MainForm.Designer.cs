namespace MELLATIX
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドであり、コード エディタで変更しないでください。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.pictGraph = new System.Windows.Forms.PictureBox();
			this.controlTab = new System.Windows.Forms.TabControl();
			this.projectPage = new System.Windows.Forms.TabPage();
			this.CopyButton = new System.Windows.Forms.Button();
			this.OptionLabel = new System.Windows.Forms.Label();
			this.OptionPanel = new System.Windows.Forms.Panel();
			this.ProjectTraceDisplayCheck = new System.Windows.Forms.CheckBox();
			this.scaleInfoLabel = new System.Windows.Forms.Label();
			this.scaleInfoPanel = new System.Windows.Forms.Panel();
			this.outputScaleInfoCheckBox = new System.Windows.Forms.CheckBox();
			this.yRangeStepTextBox = new System.Windows.Forms.TextBox();
			this.yRangeMaxTextBox = new System.Windows.Forms.TextBox();
			this.yRangeMinTextBox = new System.Windows.Forms.TextBox();
			this.label43 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.xRangeStepTextBox = new System.Windows.Forms.TextBox();
			this.xRangeMaxTextBox = new System.Windows.Forms.TextBox();
			this.xRangeMinTextBox = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.rangeStepLabel = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.rangeMinLabel = new System.Windows.Forms.Label();
			this.scaleInfoNoteLabel = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.downGraphButton = new System.Windows.Forms.Button();
			this.upGraphButton = new System.Windows.Forms.Button();
			this.exportAllGraphbutton = new System.Windows.Forms.Button();
			this.selectGraphTypeButton = new System.Windows.Forms.Button();
			this.saveAllImageButton1 = new System.Windows.Forms.Button();
			this.constLabel = new System.Windows.Forms.Label();
			this.constPanel = new System.Windows.Forms.Panel();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.xDetailsButton = new System.Windows.Forms.Button();
			this.deleteGraphButton = new System.Windows.Forms.Button();
			this.changeNameButton = new System.Windows.Forms.Button();
			this.addGraphButton = new System.Windows.Forms.Button();
			this.deviceComboBox = new System.Windows.Forms.ComboBox();
			this.typeComboBox = new System.Windows.Forms.ComboBox();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.graphListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.label37 = new System.Windows.Forms.Label();
			this.deviceNameLabel = new System.Windows.Forms.Label();
			this.projectTypeLabel = new System.Windows.Forms.Label();
			this.projectNameLabel = new System.Windows.Forms.Label();
			this.graphPage = new System.Windows.Forms.TabPage();
			this.sendPictBtn = new System.Windows.Forms.Button();
			this.savePictBtn = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.cboxSameAsX = new System.Windows.Forms.CheckBox();
			this.yDecNumLabel = new System.Windows.Forms.Label();
			this.decNumComboBoxY = new System.Windows.Forms.ComboBox();
			this.yAxisLimitsLabel = new System.Windows.Forms.Label();
			this.yRangeMidLabel = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.yScaleComboBox = new System.Windows.Forms.ComboBox();
			this.yScaleLabel = new System.Windows.Forms.Label();
			this.yZeroTextBox = new System.Windows.Forms.TextBox();
			this.yUnitComboBox = new System.Windows.Forms.ComboBox();
			this.yFullTextBox = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.decadePtTextBox = new System.Windows.Forms.TextBox();
			this.decadePtLabel = new System.Windows.Forms.Label();
			this.xDecNumLabel = new System.Windows.Forms.Label();
			this.decNumComboBox = new System.Windows.Forms.ComboBox();
			this.recomStepLabel = new System.Windows.Forms.Label();
			this.recomStep = new System.Windows.Forms.TextBox();
			this.recomNumPnt = new System.Windows.Forms.TextBox();
			this.xScaleComboBox = new System.Windows.Forms.ComboBox();
			this.btnFitDecade = new System.Windows.Forms.Button();
			this.xUnitComboBox = new System.Windows.Forms.ComboBox();
			this.xFullTextBox = new System.Windows.Forms.TextBox();
			this.xZeroTextBox = new System.Windows.Forms.TextBox();
			this.recomNumPntLabel = new System.Windows.Forms.Label();
			this.xScaleLabel = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.xRangeMidLabel = new System.Windows.Forms.Label();
			this.xAxisLimitsLabel = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.areaDetectFrameButton = new System.Windows.Forms.Button();
			this.areaDetectButton = new System.Windows.Forms.Button();
			this.threePButton = new System.Windows.Forms.Button();
			this.topRadioButton = new System.Windows.Forms.RadioButton();
			this.cancelAdjustButton = new System.Windows.Forms.Button();
			this.decideGraphAreaButton = new System.Windows.Forms.Button();
			this.downArrowButton = new System.Windows.Forms.Button();
			this.rightArrowButton = new System.Windows.Forms.Button();
			this.leftArrowButton = new System.Windows.Forms.Button();
			this.upArrowButton = new System.Windows.Forms.Button();
			this.bottomRadioButton = new System.Windows.Forms.RadioButton();
			this.rightRadioButton = new System.Windows.Forms.RadioButton();
			this.leftRadioButton = new System.Windows.Forms.RadioButton();
			this.adjustLinePanel = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.showPictBtn = new System.Windows.Forms.Button();
			this.tracePage = new System.Windows.Forms.TabPage();
			this.label32 = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.chartTypeCmbBox = new System.Windows.Forms.ComboBox();
			this.lblView = new System.Windows.Forms.Label();
			this.lblPlot = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.pnlView = new System.Windows.Forms.Panel();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.cornerNumLabel = new System.Windows.Forms.Label();
			this.axisCheckBox = new System.Windows.Forms.CheckBox();
			this.innerCheckBox = new System.Windows.Forms.CheckBox();
			this.traceLineDCheckBox = new System.Windows.Forms.CheckBox();
			this.traceLineSCheckBox = new System.Windows.Forms.CheckBox();
			this.traceLineMCheckBox = new System.Windows.Forms.CheckBox();
			this.invalidCheckBox = new System.Windows.Forms.CheckBox();
			this.plotCheckBox = new System.Windows.Forms.CheckBox();
			this.tracePanel = new System.Windows.Forms.Panel();
			this.downTraceButton = new System.Windows.Forms.Button();
			this.upTraceButton = new System.Windows.Forms.Button();
			this.partDeleteLabel = new System.Windows.Forms.Label();
			this.partTraceLabel = new System.Windows.Forms.Label();
			this.traceListBox = new System.Windows.Forms.ListBox();
			this.traceListLabel = new System.Windows.Forms.Label();
			this.areaDeleteButton = new System.Windows.Forms.Button();
			this.rightDeleteButton = new System.Windows.Forms.Button();
			this.leftDeleteButton = new System.Windows.Forms.Button();
			this.areaRetryButton = new System.Windows.Forms.Button();
			this.rightRetryButton = new System.Windows.Forms.Button();
			this.leftRetryButton = new System.Windows.Forms.Button();
			this.blackFitCheckBox = new System.Windows.Forms.CheckBox();
			this.connectLineButton = new System.Windows.Forms.Button();
			this.cancelTraceButton = new System.Windows.Forms.Button();
			this.reTraceButton = new System.Windows.Forms.Button();
			this.deleteTraceButton = new System.Windows.Forms.Button();
			this.addTraceButton = new System.Windows.Forms.Button();
			this.pnlPlot = new System.Windows.Forms.Panel();
			this.linearPanel = new System.Windows.Forms.Panel();
			this.xLinearCheckBox = new System.Windows.Forms.CheckBox();
			this.label33 = new System.Windows.Forms.Label();
			this.plotNumBox = new System.Windows.Forms.NumericUpDown();
			this.plotRetryButton = new System.Windows.Forms.Button();
			this.plotListView = new System.Windows.Forms.ListView();
			this.noColHeader = new System.Windows.Forms.ColumnHeader();
			this.xColHeader = new System.Windows.Forms.ColumnHeader();
			this.yColHeader = new System.Windows.Forms.ColumnHeader();
			this.label26 = new System.Windows.Forms.Label();
			this.downPlotBtn = new System.Windows.Forms.Button();
			this.rightPlotBtn = new System.Windows.Forms.Button();
			this.leftPlotBtn = new System.Windows.Forms.Button();
			this.upPlotBtn = new System.Windows.Forms.Button();
			this.movePointLabel = new System.Windows.Forms.Label();
			this.listPanel = new System.Windows.Forms.Panel();
			this.addPointButton = new System.Windows.Forms.Button();
			this.deletePointButton = new System.Windows.Forms.Button();
			this.isoPanel = new System.Windows.Forms.Panel();
			this.isoParam8TextBox = new System.Windows.Forms.TextBox();
			this.isoParam7TextBox = new System.Windows.Forms.TextBox();
			this.isoParam6TextBox = new System.Windows.Forms.TextBox();
			this.isoParam5TextBox = new System.Windows.Forms.TextBox();
			this.isoParam4TextBox = new System.Windows.Forms.TextBox();
			this.isoParam8Label = new System.Windows.Forms.Label();
			this.isoParam3TextBox = new System.Windows.Forms.TextBox();
			this.isoParam7Label = new System.Windows.Forms.Label();
			this.isoParam6Label = new System.Windows.Forms.Label();
			this.isoParam2TextBox = new System.Windows.Forms.TextBox();
			this.isoParam5Label = new System.Windows.Forms.Label();
			this.isoParam4Label = new System.Windows.Forms.Label();
			this.isoUnit8Label = new System.Windows.Forms.Label();
			this.isoParam1TextBox = new System.Windows.Forms.TextBox();
			this.isoUnit7Label = new System.Windows.Forms.Label();
			this.isoParam3Label = new System.Windows.Forms.Label();
			this.isoUnit6Label = new System.Windows.Forms.Label();
			this.isoParam2Label = new System.Windows.Forms.Label();
			this.isoUnit5Label = new System.Windows.Forms.Label();
			this.isoUnit4Label = new System.Windows.Forms.Label();
			this.isoUnit3Label = new System.Windows.Forms.Label();
			this.isoUnit2Label = new System.Windows.Forms.Label();
			this.isoUnit1Label = new System.Windows.Forms.Label();
			this.isoParam1Label = new System.Windows.Forms.Label();
			this.valuePage = new System.Windows.Forms.TabPage();
			this.prefixToRealButton = new System.Windows.Forms.Button();
			this.onlyValidCheckBox = new System.Windows.Forms.CheckBox();
			this.lineValCheckBox = new System.Windows.Forms.CheckBox();
			this.debugPanel = new System.Windows.Forms.Panel();
			this.btnClearLog = new System.Windows.Forms.Button();
			this.txtLog = new System.Windows.Forms.TextBox();
			this.graphPanelLabel = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.clearAxisButton = new System.Windows.Forms.Button();
			this.detectCornerButton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.tboxChgPnt = new System.Windows.Forms.TextBox();
			this.bwRadioButton = new System.Windows.Forms.RadioButton();
			this.originalRadioButton = new System.Windows.Forms.RadioButton();
			this.decideForeBackBtn = new System.Windows.Forms.Button();
			this.yDetectNum = new System.Windows.Forms.NumericUpDown();
			this.numDiffThreshold = new System.Windows.Forms.NumericUpDown();
			this.xDetectNum = new System.Windows.Forms.NumericUpDown();
			this.numThresholdGroup = new System.Windows.Forms.NumericUpDown();
			this.recomPlotRdoBtn = new System.Windows.Forms.RadioButton();
			this.recomPlotNum = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.outputDataPanel = new System.Windows.Forms.Panel();
			this.chartCheckBox = new System.Windows.Forms.CheckBox();
			this.directionLabel = new System.Windows.Forms.Label();
			this.directionPanel = new System.Windows.Forms.Panel();
			this.matrixRdoBtn = new System.Windows.Forms.RadioButton();
			this.verticalRdoBtn = new System.Windows.Forms.RadioButton();
			this.openCheckBox = new System.Windows.Forms.CheckBox();
			this.label28 = new System.Windows.Forms.Label();
			this.formatPanel = new System.Windows.Forms.Panel();
			this.excelRdoBtn = new System.Windows.Forms.RadioButton();
			this.csvRdoBtn = new System.Windows.Forms.RadioButton();
			this.exportInfoText = new System.Windows.Forms.TextBox();
			this.delimiterLabel = new System.Windows.Forms.Label();
			this.delimiterPanel = new System.Windows.Forms.Panel();
			this.tabRdoBtn = new System.Windows.Forms.RadioButton();
			this.commaRdoBtn = new System.Windows.Forms.RadioButton();
			this.label10 = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.sweep2Panel = new System.Windows.Forms.Panel();
			this.s2TextBoxModel = new System.Windows.Forms.TextBox();
			this.s2LabelModel = new System.Windows.Forms.Label();
			this.exportButton = new System.Windows.Forms.Button();
			this.ColorInfoTextBox = new System.Windows.Forms.TextBox();
			this.InfoTextBoxBack = new System.Windows.Forms.TextBox();
			this.InfoTextBox = new System.Windows.Forms.TextBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.graphMenu = new System.Windows.Forms.MenuStrip();
			this.gFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gNewProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gOpenProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gOpenSimulationDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gSaveProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gSaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gSaveAsProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gSingleGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gAllGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gExportAllGraphMOSFETToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gGraphSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gLoadGSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gSaveGSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuLine = new System.Windows.Forms.ToolStripSeparator();
			this.gFinishMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gReadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gMagnifMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gFitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gExpandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gReduceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gFileSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gClipBordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gWindowCapMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gRangeCapMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.gRotateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gFlipHrizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gFlipVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gTrimmingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gCancelTrimMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gLicenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.traceMenu = new System.Windows.Forms.MenuStrip();
			this.tFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tNewProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tOpenProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSaveProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSaveAsProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSingleGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tAllGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tExportAllGraphMOSFETToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tGraphSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tLoadGSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSaveGSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.tFinishMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tMagnifMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tFitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tExpandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tReduceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tLicenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defValMenu = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.dNewProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dOpenProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dSaveProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dSaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dSaveAsProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dSingleGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dAllGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dExportAllGraphMOSFETToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dGraphSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dLoadGSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dSaveGSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.dFinishMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dMagnifMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dFitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dExpandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dReduceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dLicenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pictPanel = new System.Windows.Forms.Panel();
			this.gScaleTxtBox = new System.Windows.Forms.TextBox();
			this.scaleMinusButton = new System.Windows.Forms.Button();
			this.scalePlusButton = new System.Windows.Forms.Button();
			this.scaleLabel = new System.Windows.Forms.Label();
			this.fitWindowButton = new System.Windows.Forms.Button();
			this.captureTimer = new System.Windows.Forms.Timer(this.components);
			this.openRDSFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.projMenu = new System.Windows.Forms.MenuStrip();
			this.pFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pNewProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pOpenProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pOpenGraphMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pSaveProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pSaveAsProjMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pSaveGraphMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pSaveSingleGraphMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pExportSingleGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pExportAllGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pExportAllGraphMOSFETToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.pFinishMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pMagnifMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pFitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pExpandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pReduceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pRangeCapMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pDeviceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pConvertMos2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pConvertDio2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pLicenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.debugGraphDataButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictGraph)).BeginInit();
			this.controlTab.SuspendLayout();
			this.projectPage.SuspendLayout();
			this.OptionPanel.SuspendLayout();
			this.scaleInfoPanel.SuspendLayout();
			this.constPanel.SuspendLayout();
			this.graphPage.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tracePage.SuspendLayout();
			this.panel11.SuspendLayout();
			this.pnlView.SuspendLayout();
			this.tracePanel.SuspendLayout();
			this.pnlPlot.SuspendLayout();
			this.linearPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plotNumBox)).BeginInit();
			this.listPanel.SuspendLayout();
			this.isoPanel.SuspendLayout();
			this.valuePage.SuspendLayout();
			this.debugPanel.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.yDetectNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDiffThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xDetectNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numThresholdGroup)).BeginInit();
			this.outputDataPanel.SuspendLayout();
			this.directionPanel.SuspendLayout();
			this.formatPanel.SuspendLayout();
			this.delimiterPanel.SuspendLayout();
			this.panel9.SuspendLayout();
			this.sweep2Panel.SuspendLayout();
			this.graphMenu.SuspendLayout();
			this.traceMenu.SuspendLayout();
			this.defValMenu.SuspendLayout();
			this.pictPanel.SuspendLayout();
			this.projMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictGraph
			// 
			this.pictGraph.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this.pictGraph, "pictGraph");
			this.pictGraph.Name = "pictGraph";
			this.pictGraph.TabStop = false;
			this.pictGraph.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictGraph_DragDrop);
			this.pictGraph.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictGraph_DragEnter);
			this.pictGraph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictGraph_MouseClick);
			this.pictGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictGraph_MouseDown);
			this.pictGraph.MouseEnter += new System.EventHandler(this.pictGraph_MouseEnter);
			this.pictGraph.MouseLeave += new System.EventHandler(this.pictGraph_MouseLeave);
			this.pictGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictGraph_MouseMove);
			this.pictGraph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictGraph_MouseUp);
			this.pictGraph.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictGraph_MouseWheel);
			// 
			// controlTab
			// 
			resources.ApplyResources(this.controlTab, "controlTab");
			this.controlTab.Controls.Add(this.projectPage);
			this.controlTab.Controls.Add(this.graphPage);
			this.controlTab.Controls.Add(this.tracePage);
			this.controlTab.Controls.Add(this.valuePage);
			this.controlTab.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.controlTab.Name = "controlTab";
			this.controlTab.SelectedIndex = 0;
			this.controlTab.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.controlTab_DrawItem);
			this.controlTab.SelectedIndexChanged += new System.EventHandler(this.controlTab_SelectedIndexChanged);
			this.controlTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.controlTab_Selecting);
			// 
			// projectPage
			// 
			this.projectPage.BackColor = System.Drawing.SystemColors.Control;
			this.projectPage.Controls.Add(this.CopyButton);
			this.projectPage.Controls.Add(this.OptionLabel);
			this.projectPage.Controls.Add(this.OptionPanel);
			this.projectPage.Controls.Add(this.scaleInfoLabel);
			this.projectPage.Controls.Add(this.scaleInfoPanel);
			this.projectPage.Controls.Add(this.downGraphButton);
			this.projectPage.Controls.Add(this.upGraphButton);
			this.projectPage.Controls.Add(this.exportAllGraphbutton);
			this.projectPage.Controls.Add(this.selectGraphTypeButton);
			this.projectPage.Controls.Add(this.saveAllImageButton1);
			this.projectPage.Controls.Add(this.constLabel);
			this.projectPage.Controls.Add(this.constPanel);
			this.projectPage.Controls.Add(this.xDetailsButton);
			this.projectPage.Controls.Add(this.deleteGraphButton);
			this.projectPage.Controls.Add(this.changeNameButton);
			this.projectPage.Controls.Add(this.addGraphButton);
			this.projectPage.Controls.Add(this.deviceComboBox);
			this.projectPage.Controls.Add(this.typeComboBox);
			this.projectPage.Controls.Add(this.nameTextBox);
			this.projectPage.Controls.Add(this.graphListView);
			this.projectPage.Controls.Add(this.label37);
			this.projectPage.Controls.Add(this.deviceNameLabel);
			this.projectPage.Controls.Add(this.projectTypeLabel);
			this.projectPage.Controls.Add(this.projectNameLabel);
			this.projectPage.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.projectPage, "projectPage");
			this.projectPage.Name = "projectPage";
			this.projectPage.Click += new System.EventHandler(this.projectPage_Click);
			// 
			// CopyButton
			// 
			resources.ApplyResources(this.CopyButton, "CopyButton");
			this.CopyButton.Name = "CopyButton";
			this.CopyButton.UseVisualStyleBackColor = true;
			this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
			// 
			// OptionLabel
			// 
			resources.ApplyResources(this.OptionLabel, "OptionLabel");
			this.OptionLabel.Name = "OptionLabel";
			// 
			// OptionPanel
			// 
			this.OptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.OptionPanel.Controls.Add(this.ProjectTraceDisplayCheck);
			resources.ApplyResources(this.OptionPanel, "OptionPanel");
			this.OptionPanel.Name = "OptionPanel";
			// 
			// ProjectTraceDisplayCheck
			// 
			resources.ApplyResources(this.ProjectTraceDisplayCheck, "ProjectTraceDisplayCheck");
			this.ProjectTraceDisplayCheck.Checked = true;
			this.ProjectTraceDisplayCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ProjectTraceDisplayCheck.Name = "ProjectTraceDisplayCheck";
			this.ProjectTraceDisplayCheck.UseVisualStyleBackColor = true;
			this.ProjectTraceDisplayCheck.CheckedChanged += new System.EventHandler(this.ProjectTraceDisplayCheck_CheckedChanged);
			// 
			// scaleInfoLabel
			// 
			resources.ApplyResources(this.scaleInfoLabel, "scaleInfoLabel");
			this.scaleInfoLabel.Name = "scaleInfoLabel";
			// 
			// scaleInfoPanel
			// 
			this.scaleInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.scaleInfoPanel.Controls.Add(this.outputScaleInfoCheckBox);
			this.scaleInfoPanel.Controls.Add(this.yRangeStepTextBox);
			this.scaleInfoPanel.Controls.Add(this.yRangeMaxTextBox);
			this.scaleInfoPanel.Controls.Add(this.yRangeMinTextBox);
			this.scaleInfoPanel.Controls.Add(this.label43);
			this.scaleInfoPanel.Controls.Add(this.label45);
			this.scaleInfoPanel.Controls.Add(this.xRangeStepTextBox);
			this.scaleInfoPanel.Controls.Add(this.xRangeMaxTextBox);
			this.scaleInfoPanel.Controls.Add(this.xRangeMinTextBox);
			this.scaleInfoPanel.Controls.Add(this.label42);
			this.scaleInfoPanel.Controls.Add(this.rangeStepLabel);
			this.scaleInfoPanel.Controls.Add(this.label47);
			this.scaleInfoPanel.Controls.Add(this.rangeMinLabel);
			this.scaleInfoPanel.Controls.Add(this.scaleInfoNoteLabel);
			this.scaleInfoPanel.Controls.Add(this.label41);
			resources.ApplyResources(this.scaleInfoPanel, "scaleInfoPanel");
			this.scaleInfoPanel.Name = "scaleInfoPanel";
			// 
			// outputScaleInfoCheckBox
			// 
			resources.ApplyResources(this.outputScaleInfoCheckBox, "outputScaleInfoCheckBox");
			this.outputScaleInfoCheckBox.Name = "outputScaleInfoCheckBox";
			this.outputScaleInfoCheckBox.UseVisualStyleBackColor = true;
			this.outputScaleInfoCheckBox.CheckedChanged += new System.EventHandler(this.outputScaleInfoCheckBox_CheckedChanged);
			// 
			// yRangeStepTextBox
			// 
			resources.ApplyResources(this.yRangeStepTextBox, "yRangeStepTextBox");
			this.yRangeStepTextBox.Name = "yRangeStepTextBox";
			this.yRangeStepTextBox.Leave += new System.EventHandler(this.yRangeStepTextBox_Leave);
			// 
			// yRangeMaxTextBox
			// 
			resources.ApplyResources(this.yRangeMaxTextBox, "yRangeMaxTextBox");
			this.yRangeMaxTextBox.Name = "yRangeMaxTextBox";
			this.yRangeMaxTextBox.Leave += new System.EventHandler(this.yRangeMaxTextBox_Leave);
			// 
			// yRangeMinTextBox
			// 
			resources.ApplyResources(this.yRangeMinTextBox, "yRangeMinTextBox");
			this.yRangeMinTextBox.Name = "yRangeMinTextBox";
			this.yRangeMinTextBox.Leave += new System.EventHandler(this.yRangeMinTextBox_Leave);
			// 
			// label43
			// 
			resources.ApplyResources(this.label43, "label43");
			this.label43.Name = "label43";
			// 
			// label45
			// 
			resources.ApplyResources(this.label45, "label45");
			this.label45.Name = "label45";
			// 
			// xRangeStepTextBox
			// 
			resources.ApplyResources(this.xRangeStepTextBox, "xRangeStepTextBox");
			this.xRangeStepTextBox.Name = "xRangeStepTextBox";
			this.xRangeStepTextBox.Leave += new System.EventHandler(this.xRangeStepTextBox_Leave);
			// 
			// xRangeMaxTextBox
			// 
			resources.ApplyResources(this.xRangeMaxTextBox, "xRangeMaxTextBox");
			this.xRangeMaxTextBox.Name = "xRangeMaxTextBox";
			this.xRangeMaxTextBox.Leave += new System.EventHandler(this.xRangeMaxTextBox_Leave);
			// 
			// xRangeMinTextBox
			// 
			resources.ApplyResources(this.xRangeMinTextBox, "xRangeMinTextBox");
			this.xRangeMinTextBox.Name = "xRangeMinTextBox";
			this.xRangeMinTextBox.Leave += new System.EventHandler(this.xRangeMinTextBox_Leave);
			// 
			// label42
			// 
			resources.ApplyResources(this.label42, "label42");
			this.label42.Name = "label42";
			// 
			// rangeStepLabel
			// 
			resources.ApplyResources(this.rangeStepLabel, "rangeStepLabel");
			this.rangeStepLabel.Name = "rangeStepLabel";
			// 
			// label47
			// 
			resources.ApplyResources(this.label47, "label47");
			this.label47.Name = "label47";
			// 
			// rangeMinLabel
			// 
			resources.ApplyResources(this.rangeMinLabel, "rangeMinLabel");
			this.rangeMinLabel.Name = "rangeMinLabel";
			// 
			// scaleInfoNoteLabel
			// 
			resources.ApplyResources(this.scaleInfoNoteLabel, "scaleInfoNoteLabel");
			this.scaleInfoNoteLabel.Name = "scaleInfoNoteLabel";
			// 
			// label41
			// 
			resources.ApplyResources(this.label41, "label41");
			this.label41.Name = "label41";
			// 
			// downGraphButton
			// 
			resources.ApplyResources(this.downGraphButton, "downGraphButton");
			this.downGraphButton.Name = "downGraphButton";
			this.downGraphButton.UseVisualStyleBackColor = true;
			this.downGraphButton.Click += new System.EventHandler(this.graphDownButton_Click);
			// 
			// upGraphButton
			// 
			resources.ApplyResources(this.upGraphButton, "upGraphButton");
			this.upGraphButton.Name = "upGraphButton";
			this.upGraphButton.UseVisualStyleBackColor = true;
			this.upGraphButton.Click += new System.EventHandler(this.graphUpButton_Click);
			// 
			// exportAllGraphbutton
			// 
			resources.ApplyResources(this.exportAllGraphbutton, "exportAllGraphbutton");
			this.exportAllGraphbutton.Name = "exportAllGraphbutton";
			this.exportAllGraphbutton.UseVisualStyleBackColor = true;
			this.exportAllGraphbutton.Click += new System.EventHandler(this.exportAllGraphbutton_Click);
			// 
			// selectGraphTypeButton
			// 
			resources.ApplyResources(this.selectGraphTypeButton, "selectGraphTypeButton");
			this.selectGraphTypeButton.Name = "selectGraphTypeButton";
			this.selectGraphTypeButton.UseVisualStyleBackColor = true;
			this.selectGraphTypeButton.Click += new System.EventHandler(this.selectGraphTypeButton_Click);
			// 
			// saveAllImageButton1
			// 
			resources.ApplyResources(this.saveAllImageButton1, "saveAllImageButton1");
			this.saveAllImageButton1.Name = "saveAllImageButton1";
			this.saveAllImageButton1.UseVisualStyleBackColor = true;
			this.saveAllImageButton1.Click += new System.EventHandler(this.saveAllImageButton_Click);
			// 
			// constLabel
			// 
			resources.ApplyResources(this.constLabel, "constLabel");
			this.constLabel.Name = "constLabel";
			// 
			// constPanel
			// 
			this.constPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.constPanel.Controls.Add(this.textBox2);
			this.constPanel.Controls.Add(this.textBox1);
			this.constPanel.Controls.Add(this.label40);
			this.constPanel.Controls.Add(this.label39);
			resources.ApplyResources(this.constPanel, "constPanel");
			this.constPanel.Name = "constPanel";
			// 
			// textBox2
			// 
			resources.ApplyResources(this.textBox2, "textBox2");
			this.textBox2.Name = "textBox2";
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			// 
			// label40
			// 
			resources.ApplyResources(this.label40, "label40");
			this.label40.Name = "label40";
			// 
			// label39
			// 
			resources.ApplyResources(this.label39, "label39");
			this.label39.Name = "label39";
			// 
			// xDetailsButton
			// 
			resources.ApplyResources(this.xDetailsButton, "xDetailsButton");
			this.xDetailsButton.Name = "xDetailsButton";
			this.xDetailsButton.UseVisualStyleBackColor = true;
			this.xDetailsButton.Click += new System.EventHandler(this.xDetailsButton_Click);
			// 
			// deleteGraphButton
			// 
			this.deleteGraphButton.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.deleteGraphButton, "deleteGraphButton");
			this.deleteGraphButton.Name = "deleteGraphButton";
			this.deleteGraphButton.UseVisualStyleBackColor = true;
			this.deleteGraphButton.Click += new System.EventHandler(this.deleteGraphButton_Click);
			// 
			// changeNameButton
			// 
			resources.ApplyResources(this.changeNameButton, "changeNameButton");
			this.changeNameButton.Name = "changeNameButton";
			this.changeNameButton.UseVisualStyleBackColor = true;
			this.changeNameButton.Click += new System.EventHandler(this.changeNameButton_Click);
			// 
			// addGraphButton
			// 
			resources.ApplyResources(this.addGraphButton, "addGraphButton");
			this.addGraphButton.Name = "addGraphButton";
			this.addGraphButton.UseVisualStyleBackColor = true;
			this.addGraphButton.Click += new System.EventHandler(this.addGraphButton_Click);
			// 
			// deviceComboBox
			// 
			this.deviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.deviceComboBox, "deviceComboBox");
			this.deviceComboBox.FormattingEnabled = true;
			this.deviceComboBox.Name = "deviceComboBox";
			this.deviceComboBox.SelectionChangeCommitted += new System.EventHandler(this.deviceComboBox_SelectionChangeCommitted);
			// 
			// typeComboBox
			// 
			this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typeComboBox.FormattingEnabled = true;
			this.typeComboBox.Items.AddRange(new object[] {
            resources.GetString("typeComboBox.Items"),
            resources.GetString("typeComboBox.Items1"),
            resources.GetString("typeComboBox.Items2")});
			resources.ApplyResources(this.typeComboBox, "typeComboBox");
			this.typeComboBox.Name = "typeComboBox";
			this.typeComboBox.SelectionChangeCommitted += new System.EventHandler(this.typeComboBox_SelectionChangeCommitted);
			// 
			// nameTextBox
			// 
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Leave += new System.EventHandler(this.nameTextBox_Leave);
			// 
			// graphListView
			// 
			this.graphListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.graphListView.FullRowSelect = true;
			this.graphListView.GridLines = true;
			this.graphListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.graphListView.HideSelection = false;
			resources.ApplyResources(this.graphListView, "graphListView");
			this.graphListView.MultiSelect = false;
			this.graphListView.Name = "graphListView";
			this.graphListView.TileSize = new System.Drawing.Size(2, 10);
			this.graphListView.UseCompatibleStateImageBehavior = false;
			this.graphListView.View = System.Windows.Forms.View.Details;
			this.graphListView.SelectedIndexChanged += new System.EventHandler(this.graphListView_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// label37
			// 
			resources.ApplyResources(this.label37, "label37");
			this.label37.Name = "label37";
			// 
			// deviceNameLabel
			// 
			resources.ApplyResources(this.deviceNameLabel, "deviceNameLabel");
			this.deviceNameLabel.Name = "deviceNameLabel";
			// 
			// projectTypeLabel
			// 
			resources.ApplyResources(this.projectTypeLabel, "projectTypeLabel");
			this.projectTypeLabel.Name = "projectTypeLabel";
			// 
			// projectNameLabel
			// 
			resources.ApplyResources(this.projectNameLabel, "projectNameLabel");
			this.projectNameLabel.Name = "projectNameLabel";
			// 
			// graphPage
			// 
			this.graphPage.BackColor = System.Drawing.SystemColors.Control;
			this.graphPage.Controls.Add(this.sendPictBtn);
			this.graphPage.Controls.Add(this.savePictBtn);
			this.graphPage.Controls.Add(this.label3);
			this.graphPage.Controls.Add(this.label2);
			this.graphPage.Controls.Add(this.label1);
			this.graphPage.Controls.Add(this.panel3);
			this.graphPage.Controls.Add(this.panel2);
			this.graphPage.Controls.Add(this.panel1);
			this.graphPage.Controls.Add(this.showPictBtn);
			resources.ApplyResources(this.graphPage, "graphPage");
			this.graphPage.Name = "graphPage";
			// 
			// sendPictBtn
			// 
			resources.ApplyResources(this.sendPictBtn, "sendPictBtn");
			this.sendPictBtn.Name = "sendPictBtn";
			this.sendPictBtn.UseVisualStyleBackColor = true;
			this.sendPictBtn.Click += new System.EventHandler(this.sendPictBtn_Click);
			// 
			// savePictBtn
			// 
			resources.ApplyResources(this.savePictBtn, "savePictBtn");
			this.savePictBtn.Name = "savePictBtn";
			this.savePictBtn.UseVisualStyleBackColor = true;
			this.savePictBtn.Click += new System.EventHandler(this.savePictBtn_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.cboxSameAsX);
			this.panel3.Controls.Add(this.yDecNumLabel);
			this.panel3.Controls.Add(this.decNumComboBoxY);
			this.panel3.Controls.Add(this.yAxisLimitsLabel);
			this.panel3.Controls.Add(this.yRangeMidLabel);
			this.panel3.Controls.Add(this.label22);
			this.panel3.Controls.Add(this.yScaleComboBox);
			this.panel3.Controls.Add(this.yScaleLabel);
			this.panel3.Controls.Add(this.yZeroTextBox);
			this.panel3.Controls.Add(this.yUnitComboBox);
			this.panel3.Controls.Add(this.yFullTextBox);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// cboxSameAsX
			// 
			this.cboxSameAsX.Checked = true;
			this.cboxSameAsX.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.cboxSameAsX, "cboxSameAsX");
			this.cboxSameAsX.Name = "cboxSameAsX";
			this.cboxSameAsX.UseVisualStyleBackColor = true;
			this.cboxSameAsX.CheckedChanged += new System.EventHandler(this.cboxSameAsX_CheckedChanged);
			// 
			// yDecNumLabel
			// 
			resources.ApplyResources(this.yDecNumLabel, "yDecNumLabel");
			this.yDecNumLabel.Name = "yDecNumLabel";
			// 
			// decNumComboBoxY
			// 
			this.decNumComboBoxY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.decNumComboBoxY, "decNumComboBoxY");
			this.decNumComboBoxY.FormattingEnabled = true;
			this.decNumComboBoxY.Name = "decNumComboBoxY";
			// 
			// yAxisLimitsLabel
			// 
			resources.ApplyResources(this.yAxisLimitsLabel, "yAxisLimitsLabel");
			this.yAxisLimitsLabel.Name = "yAxisLimitsLabel";
			// 
			// yRangeMidLabel
			// 
			resources.ApplyResources(this.yRangeMidLabel, "yRangeMidLabel");
			this.yRangeMidLabel.Name = "yRangeMidLabel";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// yScaleComboBox
			// 
			this.yScaleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.yScaleComboBox, "yScaleComboBox");
			this.yScaleComboBox.FormattingEnabled = true;
			this.yScaleComboBox.Name = "yScaleComboBox";
			this.yScaleComboBox.SelectedIndexChanged += new System.EventHandler(this.yScaleComboBox_SelectedIndexChanged);
			// 
			// yScaleLabel
			// 
			resources.ApplyResources(this.yScaleLabel, "yScaleLabel");
			this.yScaleLabel.Name = "yScaleLabel";
			// 
			// yZeroTextBox
			// 
			resources.ApplyResources(this.yZeroTextBox, "yZeroTextBox");
			this.yZeroTextBox.Name = "yZeroTextBox";
			this.yZeroTextBox.Leave += new System.EventHandler(this.yZeroTextBox_Leave);
			// 
			// yUnitComboBox
			// 
			this.yUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.yUnitComboBox, "yUnitComboBox");
			this.yUnitComboBox.FormattingEnabled = true;
			this.yUnitComboBox.Name = "yUnitComboBox";
			// 
			// yFullTextBox
			// 
			resources.ApplyResources(this.yFullTextBox, "yFullTextBox");
			this.yFullTextBox.Name = "yFullTextBox";
			this.yFullTextBox.Leave += new System.EventHandler(this.yFullTextBox_Leave);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.decadePtTextBox);
			this.panel2.Controls.Add(this.decadePtLabel);
			this.panel2.Controls.Add(this.xDecNumLabel);
			this.panel2.Controls.Add(this.decNumComboBox);
			this.panel2.Controls.Add(this.recomStepLabel);
			this.panel2.Controls.Add(this.recomStep);
			this.panel2.Controls.Add(this.recomNumPnt);
			this.panel2.Controls.Add(this.xScaleComboBox);
			this.panel2.Controls.Add(this.btnFitDecade);
			this.panel2.Controls.Add(this.xUnitComboBox);
			this.panel2.Controls.Add(this.xFullTextBox);
			this.panel2.Controls.Add(this.xZeroTextBox);
			this.panel2.Controls.Add(this.recomNumPntLabel);
			this.panel2.Controls.Add(this.xScaleLabel);
			this.panel2.Controls.Add(this.label15);
			this.panel2.Controls.Add(this.xRangeMidLabel);
			this.panel2.Controls.Add(this.xAxisLimitsLabel);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// decadePtTextBox
			// 
			resources.ApplyResources(this.decadePtTextBox, "decadePtTextBox");
			this.decadePtTextBox.Name = "decadePtTextBox";
			this.decadePtTextBox.TextChanged += new System.EventHandler(this.decadePtTextBox_TextChanged);
			// 
			// decadePtLabel
			// 
			resources.ApplyResources(this.decadePtLabel, "decadePtLabel");
			this.decadePtLabel.Name = "decadePtLabel";
			// 
			// xDecNumLabel
			// 
			resources.ApplyResources(this.xDecNumLabel, "xDecNumLabel");
			this.xDecNumLabel.Name = "xDecNumLabel";
			// 
			// decNumComboBox
			// 
			this.decNumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.decNumComboBox, "decNumComboBox");
			this.decNumComboBox.FormattingEnabled = true;
			this.decNumComboBox.Name = "decNumComboBox";
			this.decNumComboBox.SelectedIndexChanged += new System.EventHandler(this.decNumComboBox_SelectedIndexChanged);
			// 
			// recomStepLabel
			// 
			resources.ApplyResources(this.recomStepLabel, "recomStepLabel");
			this.recomStepLabel.Name = "recomStepLabel";
			// 
			// recomStep
			// 
			resources.ApplyResources(this.recomStep, "recomStep");
			this.recomStep.Name = "recomStep";
			this.recomStep.ReadOnly = true;
			// 
			// recomNumPnt
			// 
			resources.ApplyResources(this.recomNumPnt, "recomNumPnt");
			this.recomNumPnt.Name = "recomNumPnt";
			this.recomNumPnt.ReadOnly = true;
			// 
			// xScaleComboBox
			// 
			this.xScaleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.xScaleComboBox, "xScaleComboBox");
			this.xScaleComboBox.FormattingEnabled = true;
			this.xScaleComboBox.Name = "xScaleComboBox";
			this.xScaleComboBox.SelectedIndexChanged += new System.EventHandler(this.xScaleComboBox_SelectedIndexChanged);
			// 
			// btnFitDecade
			// 
			resources.ApplyResources(this.btnFitDecade, "btnFitDecade");
			this.btnFitDecade.Name = "btnFitDecade";
			this.btnFitDecade.UseVisualStyleBackColor = true;
			this.btnFitDecade.Click += new System.EventHandler(this.btnFitDecade_Click);
			// 
			// xUnitComboBox
			// 
			this.xUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.xUnitComboBox, "xUnitComboBox");
			this.xUnitComboBox.FormattingEnabled = true;
			this.xUnitComboBox.Name = "xUnitComboBox";
			// 
			// xFullTextBox
			// 
			resources.ApplyResources(this.xFullTextBox, "xFullTextBox");
			this.xFullTextBox.Name = "xFullTextBox";
			this.xFullTextBox.TextChanged += new System.EventHandler(this.xFullTextBox_TextChanged);
			this.xFullTextBox.Leave += new System.EventHandler(this.xFullTextBox_Leave);
			// 
			// xZeroTextBox
			// 
			resources.ApplyResources(this.xZeroTextBox, "xZeroTextBox");
			this.xZeroTextBox.Name = "xZeroTextBox";
			this.xZeroTextBox.TextChanged += new System.EventHandler(this.xZeroTextBox_TextChanged);
			this.xZeroTextBox.Leave += new System.EventHandler(this.xZeroTextBox_Leave);
			// 
			// recomNumPntLabel
			// 
			resources.ApplyResources(this.recomNumPntLabel, "recomNumPntLabel");
			this.recomNumPntLabel.Name = "recomNumPntLabel";
			// 
			// xScaleLabel
			// 
			resources.ApplyResources(this.xScaleLabel, "xScaleLabel");
			this.xScaleLabel.Name = "xScaleLabel";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// xRangeMidLabel
			// 
			resources.ApplyResources(this.xRangeMidLabel, "xRangeMidLabel");
			this.xRangeMidLabel.Name = "xRangeMidLabel";
			this.xRangeMidLabel.Click += new System.EventHandler(this.label18_Click);
			// 
			// xAxisLimitsLabel
			// 
			resources.ApplyResources(this.xAxisLimitsLabel, "xAxisLimitsLabel");
			this.xAxisLimitsLabel.Name = "xAxisLimitsLabel";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.areaDetectFrameButton);
			this.panel1.Controls.Add(this.areaDetectButton);
			this.panel1.Controls.Add(this.threePButton);
			this.panel1.Controls.Add(this.topRadioButton);
			this.panel1.Controls.Add(this.cancelAdjustButton);
			this.panel1.Controls.Add(this.decideGraphAreaButton);
			this.panel1.Controls.Add(this.downArrowButton);
			this.panel1.Controls.Add(this.rightArrowButton);
			this.panel1.Controls.Add(this.leftArrowButton);
			this.panel1.Controls.Add(this.upArrowButton);
			this.panel1.Controls.Add(this.bottomRadioButton);
			this.panel1.Controls.Add(this.rightRadioButton);
			this.panel1.Controls.Add(this.leftRadioButton);
			this.panel1.Controls.Add(this.adjustLinePanel);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.label12);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// areaDetectFrameButton
			// 
			resources.ApplyResources(this.areaDetectFrameButton, "areaDetectFrameButton");
			this.areaDetectFrameButton.Name = "areaDetectFrameButton";
			this.areaDetectFrameButton.UseVisualStyleBackColor = true;
			this.areaDetectFrameButton.Click += new System.EventHandler(this.areaDetectFrameButton_Click);
			// 
			// areaDetectButton
			// 
			resources.ApplyResources(this.areaDetectButton, "areaDetectButton");
			this.areaDetectButton.Name = "areaDetectButton";
			this.areaDetectButton.UseVisualStyleBackColor = true;
			this.areaDetectButton.Click += new System.EventHandler(this.areaDetectButton_Click);
			// 
			// threePButton
			// 
			resources.ApplyResources(this.threePButton, "threePButton");
			this.threePButton.Name = "threePButton";
			this.threePButton.UseVisualStyleBackColor = true;
			this.threePButton.Click += new System.EventHandler(this.threePButton_Click);
			// 
			// topRadioButton
			// 
			resources.ApplyResources(this.topRadioButton, "topRadioButton");
			this.topRadioButton.Name = "topRadioButton";
			this.topRadioButton.TabStop = true;
			this.topRadioButton.UseVisualStyleBackColor = true;
			this.topRadioButton.CheckedChanged += new System.EventHandler(this.topRadioButton_CheckedChanged);
			// 
			// cancelAdjustButton
			// 
			resources.ApplyResources(this.cancelAdjustButton, "cancelAdjustButton");
			this.cancelAdjustButton.ForeColor = System.Drawing.Color.Red;
			this.cancelAdjustButton.Name = "cancelAdjustButton";
			this.cancelAdjustButton.UseVisualStyleBackColor = true;
			this.cancelAdjustButton.Click += new System.EventHandler(this.cancelAdjustButton_Click);
			// 
			// decideGraphAreaButton
			// 
			resources.ApplyResources(this.decideGraphAreaButton, "decideGraphAreaButton");
			this.decideGraphAreaButton.Name = "decideGraphAreaButton";
			this.decideGraphAreaButton.UseVisualStyleBackColor = true;
			this.decideGraphAreaButton.Click += new System.EventHandler(this.decideGraphAreaButton_Click);
			// 
			// downArrowButton
			// 
			resources.ApplyResources(this.downArrowButton, "downArrowButton");
			this.downArrowButton.Name = "downArrowButton";
			this.downArrowButton.UseVisualStyleBackColor = true;
			this.downArrowButton.Click += new System.EventHandler(this.downArrowButton_Click);
			// 
			// rightArrowButton
			// 
			resources.ApplyResources(this.rightArrowButton, "rightArrowButton");
			this.rightArrowButton.Name = "rightArrowButton";
			this.rightArrowButton.UseVisualStyleBackColor = true;
			this.rightArrowButton.Click += new System.EventHandler(this.rightArrowButton_Click);
			// 
			// leftArrowButton
			// 
			resources.ApplyResources(this.leftArrowButton, "leftArrowButton");
			this.leftArrowButton.Name = "leftArrowButton";
			this.leftArrowButton.UseVisualStyleBackColor = true;
			this.leftArrowButton.Click += new System.EventHandler(this.leftArrowButton_Click);
			// 
			// upArrowButton
			// 
			resources.ApplyResources(this.upArrowButton, "upArrowButton");
			this.upArrowButton.Name = "upArrowButton";
			this.upArrowButton.UseVisualStyleBackColor = true;
			this.upArrowButton.Click += new System.EventHandler(this.upArrowButton_Click);
			// 
			// bottomRadioButton
			// 
			resources.ApplyResources(this.bottomRadioButton, "bottomRadioButton");
			this.bottomRadioButton.Name = "bottomRadioButton";
			this.bottomRadioButton.TabStop = true;
			this.bottomRadioButton.UseVisualStyleBackColor = true;
			this.bottomRadioButton.CheckedChanged += new System.EventHandler(this.bottomRadioButton_CheckedChanged);
			// 
			// rightRadioButton
			// 
			resources.ApplyResources(this.rightRadioButton, "rightRadioButton");
			this.rightRadioButton.Name = "rightRadioButton";
			this.rightRadioButton.TabStop = true;
			this.rightRadioButton.UseVisualStyleBackColor = true;
			this.rightRadioButton.CheckedChanged += new System.EventHandler(this.rightRadioButton_CheckedChanged);
			// 
			// leftRadioButton
			// 
			resources.ApplyResources(this.leftRadioButton, "leftRadioButton");
			this.leftRadioButton.Name = "leftRadioButton";
			this.leftRadioButton.TabStop = true;
			this.leftRadioButton.UseVisualStyleBackColor = true;
			this.leftRadioButton.CheckedChanged += new System.EventHandler(this.leftRadioButton_CheckedChanged);
			// 
			// adjustLinePanel
			// 
			resources.ApplyResources(this.adjustLinePanel, "adjustLinePanel");
			this.adjustLinePanel.Name = "adjustLinePanel";
			this.adjustLinePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.adjustLinePanel_Paint);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// showPictBtn
			// 
			resources.ApplyResources(this.showPictBtn, "showPictBtn");
			this.showPictBtn.Name = "showPictBtn";
			this.showPictBtn.UseVisualStyleBackColor = true;
			this.showPictBtn.Click += new System.EventHandler(this.ShowPictBtn_Click);
			// 
			// tracePage
			// 
			this.tracePage.BackColor = System.Drawing.SystemColors.Control;
			this.tracePage.Controls.Add(this.label32);
			this.tracePage.Controls.Add(this.panel11);
			this.tracePage.Controls.Add(this.lblView);
			this.tracePage.Controls.Add(this.lblPlot);
			this.tracePage.Controls.Add(this.label9);
			this.tracePage.Controls.Add(this.pnlView);
			this.tracePage.Controls.Add(this.tracePanel);
			this.tracePage.Controls.Add(this.pnlPlot);
			resources.ApplyResources(this.tracePage, "tracePage");
			this.tracePage.Name = "tracePage";
			// 
			// label32
			// 
			resources.ApplyResources(this.label32, "label32");
			this.label32.Name = "label32";
			// 
			// panel11
			// 
			this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel11.Controls.Add(this.chartTypeCmbBox);
			resources.ApplyResources(this.panel11, "panel11");
			this.panel11.Name = "panel11";
			// 
			// chartTypeCmbBox
			// 
			this.chartTypeCmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.chartTypeCmbBox.FormattingEnabled = true;
			resources.ApplyResources(this.chartTypeCmbBox, "chartTypeCmbBox");
			this.chartTypeCmbBox.Name = "chartTypeCmbBox";
			this.chartTypeCmbBox.SelectedIndexChanged += new System.EventHandler(this.chartTypeCmbBox_SelectedIndexChanged);
			this.chartTypeCmbBox.SelectionChangeCommitted += new System.EventHandler(this.chartTypeCmbBox_SelectionChangeCommitted);
			// 
			// lblView
			// 
			resources.ApplyResources(this.lblView, "lblView");
			this.lblView.Name = "lblView";
			// 
			// lblPlot
			// 
			resources.ApplyResources(this.lblPlot, "lblPlot");
			this.lblPlot.Name = "lblPlot";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// pnlView
			// 
			this.pnlView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlView.Controls.Add(this.checkBox1);
			this.pnlView.Controls.Add(this.cornerNumLabel);
			this.pnlView.Controls.Add(this.axisCheckBox);
			this.pnlView.Controls.Add(this.innerCheckBox);
			this.pnlView.Controls.Add(this.traceLineDCheckBox);
			this.pnlView.Controls.Add(this.traceLineSCheckBox);
			this.pnlView.Controls.Add(this.traceLineMCheckBox);
			this.pnlView.Controls.Add(this.invalidCheckBox);
			this.pnlView.Controls.Add(this.plotCheckBox);
			resources.ApplyResources(this.pnlView, "pnlView");
			this.pnlView.Name = "pnlView";
			// 
			// checkBox1
			// 
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// cornerNumLabel
			// 
			resources.ApplyResources(this.cornerNumLabel, "cornerNumLabel");
			this.cornerNumLabel.ForeColor = System.Drawing.Color.Gray;
			this.cornerNumLabel.Name = "cornerNumLabel";
			// 
			// axisCheckBox
			// 
			resources.ApplyResources(this.axisCheckBox, "axisCheckBox");
			this.axisCheckBox.Checked = true;
			this.axisCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.axisCheckBox.Name = "axisCheckBox";
			this.axisCheckBox.UseVisualStyleBackColor = true;
			this.axisCheckBox.CheckedChanged += new System.EventHandler(this.axisCheckBox_CheckedChanged);
			// 
			// innerCheckBox
			// 
			resources.ApplyResources(this.innerCheckBox, "innerCheckBox");
			this.innerCheckBox.Checked = true;
			this.innerCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.innerCheckBox.Name = "innerCheckBox";
			this.innerCheckBox.UseVisualStyleBackColor = true;
			this.innerCheckBox.CheckedChanged += new System.EventHandler(this.innerCheckBox_CheckedChanged);
			// 
			// traceLineDCheckBox
			// 
			resources.ApplyResources(this.traceLineDCheckBox, "traceLineDCheckBox");
			this.traceLineDCheckBox.Checked = true;
			this.traceLineDCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.traceLineDCheckBox.Name = "traceLineDCheckBox";
			this.traceLineDCheckBox.UseVisualStyleBackColor = true;
			this.traceLineDCheckBox.CheckedChanged += new System.EventHandler(this.traceLineDCheckBox_CheckedChanged);
			// 
			// traceLineSCheckBox
			// 
			resources.ApplyResources(this.traceLineSCheckBox, "traceLineSCheckBox");
			this.traceLineSCheckBox.Checked = true;
			this.traceLineSCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.traceLineSCheckBox.Name = "traceLineSCheckBox";
			this.traceLineSCheckBox.UseVisualStyleBackColor = true;
			this.traceLineSCheckBox.CheckedChanged += new System.EventHandler(this.traceLineSCheckBox_CheckedChanged);
			// 
			// traceLineMCheckBox
			// 
			resources.ApplyResources(this.traceLineMCheckBox, "traceLineMCheckBox");
			this.traceLineMCheckBox.Checked = true;
			this.traceLineMCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.traceLineMCheckBox.Name = "traceLineMCheckBox";
			this.traceLineMCheckBox.UseVisualStyleBackColor = true;
			this.traceLineMCheckBox.CheckedChanged += new System.EventHandler(this.traceLineMCheckBox_CheckedChanged);
			// 
			// invalidCheckBox
			// 
			resources.ApplyResources(this.invalidCheckBox, "invalidCheckBox");
			this.invalidCheckBox.Checked = true;
			this.invalidCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.invalidCheckBox.Name = "invalidCheckBox";
			this.invalidCheckBox.UseVisualStyleBackColor = true;
			this.invalidCheckBox.CheckedChanged += new System.EventHandler(this.invalidCheckBox_CheckedChanged);
			// 
			// plotCheckBox
			// 
			resources.ApplyResources(this.plotCheckBox, "plotCheckBox");
			this.plotCheckBox.Checked = true;
			this.plotCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.plotCheckBox.Name = "plotCheckBox";
			this.plotCheckBox.UseVisualStyleBackColor = true;
			this.plotCheckBox.CheckedChanged += new System.EventHandler(this.plotCheckBox_CheckedChanged);
			// 
			// tracePanel
			// 
			this.tracePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tracePanel.Controls.Add(this.downTraceButton);
			this.tracePanel.Controls.Add(this.upTraceButton);
			this.tracePanel.Controls.Add(this.partDeleteLabel);
			this.tracePanel.Controls.Add(this.partTraceLabel);
			this.tracePanel.Controls.Add(this.traceListBox);
			this.tracePanel.Controls.Add(this.traceListLabel);
			this.tracePanel.Controls.Add(this.areaDeleteButton);
			this.tracePanel.Controls.Add(this.rightDeleteButton);
			this.tracePanel.Controls.Add(this.leftDeleteButton);
			this.tracePanel.Controls.Add(this.areaRetryButton);
			this.tracePanel.Controls.Add(this.rightRetryButton);
			this.tracePanel.Controls.Add(this.leftRetryButton);
			this.tracePanel.Controls.Add(this.blackFitCheckBox);
			this.tracePanel.Controls.Add(this.connectLineButton);
			this.tracePanel.Controls.Add(this.cancelTraceButton);
			this.tracePanel.Controls.Add(this.reTraceButton);
			this.tracePanel.Controls.Add(this.deleteTraceButton);
			this.tracePanel.Controls.Add(this.addTraceButton);
			resources.ApplyResources(this.tracePanel, "tracePanel");
			this.tracePanel.Name = "tracePanel";
			// 
			// downTraceButton
			// 
			resources.ApplyResources(this.downTraceButton, "downTraceButton");
			this.downTraceButton.Name = "downTraceButton";
			this.downTraceButton.UseVisualStyleBackColor = true;
			this.downTraceButton.Click += new System.EventHandler(this.downTraceButton_Click);
			// 
			// upTraceButton
			// 
			resources.ApplyResources(this.upTraceButton, "upTraceButton");
			this.upTraceButton.Name = "upTraceButton";
			this.upTraceButton.UseVisualStyleBackColor = true;
			this.upTraceButton.Click += new System.EventHandler(this.upTraceButton_Click);
			// 
			// partDeleteLabel
			// 
			resources.ApplyResources(this.partDeleteLabel, "partDeleteLabel");
			this.partDeleteLabel.Name = "partDeleteLabel";
			// 
			// partTraceLabel
			// 
			resources.ApplyResources(this.partTraceLabel, "partTraceLabel");
			this.partTraceLabel.Name = "partTraceLabel";
			// 
			// traceListBox
			// 
			this.traceListBox.FormattingEnabled = true;
			resources.ApplyResources(this.traceListBox, "traceListBox");
			this.traceListBox.Name = "traceListBox";
			this.traceListBox.SelectedIndexChanged += new System.EventHandler(this.traceListBox_SelectedIndexChanged);
			// 
			// traceListLabel
			// 
			resources.ApplyResources(this.traceListLabel, "traceListLabel");
			this.traceListLabel.Name = "traceListLabel";
			// 
			// areaDeleteButton
			// 
			resources.ApplyResources(this.areaDeleteButton, "areaDeleteButton");
			this.areaDeleteButton.Name = "areaDeleteButton";
			this.areaDeleteButton.UseVisualStyleBackColor = true;
			this.areaDeleteButton.Click += new System.EventHandler(this.areaDeleteButton_Click);
			// 
			// rightDeleteButton
			// 
			resources.ApplyResources(this.rightDeleteButton, "rightDeleteButton");
			this.rightDeleteButton.Name = "rightDeleteButton";
			this.rightDeleteButton.UseVisualStyleBackColor = true;
			this.rightDeleteButton.Click += new System.EventHandler(this.rightDeleteButton_Click);
			// 
			// leftDeleteButton
			// 
			resources.ApplyResources(this.leftDeleteButton, "leftDeleteButton");
			this.leftDeleteButton.Name = "leftDeleteButton";
			this.leftDeleteButton.UseVisualStyleBackColor = true;
			this.leftDeleteButton.Click += new System.EventHandler(this.leftDeleteButton_Click);
			// 
			// areaRetryButton
			// 
			resources.ApplyResources(this.areaRetryButton, "areaRetryButton");
			this.areaRetryButton.Name = "areaRetryButton";
			this.areaRetryButton.UseVisualStyleBackColor = true;
			this.areaRetryButton.Click += new System.EventHandler(this.areaRetryButton_Click);
			// 
			// rightRetryButton
			// 
			resources.ApplyResources(this.rightRetryButton, "rightRetryButton");
			this.rightRetryButton.Name = "rightRetryButton";
			this.rightRetryButton.UseVisualStyleBackColor = true;
			this.rightRetryButton.Click += new System.EventHandler(this.rightRetryButton_Click);
			// 
			// leftRetryButton
			// 
			resources.ApplyResources(this.leftRetryButton, "leftRetryButton");
			this.leftRetryButton.Name = "leftRetryButton";
			this.leftRetryButton.UseVisualStyleBackColor = true;
			this.leftRetryButton.Click += new System.EventHandler(this.leftRetryButton_Click);
			// 
			// blackFitCheckBox
			// 
			resources.ApplyResources(this.blackFitCheckBox, "blackFitCheckBox");
			this.blackFitCheckBox.Name = "blackFitCheckBox";
			this.blackFitCheckBox.UseVisualStyleBackColor = true;
			this.blackFitCheckBox.CheckedChanged += new System.EventHandler(this.blackFitCheckBox_CheckedChanged);
			// 
			// connectLineButton
			// 
			resources.ApplyResources(this.connectLineButton, "connectLineButton");
			this.connectLineButton.Name = "connectLineButton";
			this.connectLineButton.UseVisualStyleBackColor = true;
			this.connectLineButton.Click += new System.EventHandler(this.connectLineButton_Click);
			// 
			// cancelTraceButton
			// 
			this.cancelTraceButton.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.cancelTraceButton, "cancelTraceButton");
			this.cancelTraceButton.Name = "cancelTraceButton";
			this.cancelTraceButton.UseVisualStyleBackColor = true;
			this.cancelTraceButton.Click += new System.EventHandler(this.cancelTraceButton_Click);
			// 
			// reTraceButton
			// 
			resources.ApplyResources(this.reTraceButton, "reTraceButton");
			this.reTraceButton.Name = "reTraceButton";
			this.reTraceButton.UseVisualStyleBackColor = true;
			this.reTraceButton.Click += new System.EventHandler(this.reTraceButton_Click);
			// 
			// deleteTraceButton
			// 
			this.deleteTraceButton.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.deleteTraceButton, "deleteTraceButton");
			this.deleteTraceButton.Name = "deleteTraceButton";
			this.deleteTraceButton.UseVisualStyleBackColor = true;
			this.deleteTraceButton.Click += new System.EventHandler(this.deleteTraceButton_Click);
			// 
			// addTraceButton
			// 
			resources.ApplyResources(this.addTraceButton, "addTraceButton");
			this.addTraceButton.Name = "addTraceButton";
			this.addTraceButton.UseVisualStyleBackColor = true;
			this.addTraceButton.Click += new System.EventHandler(this.addTraceButton_Click);
			// 
			// pnlPlot
			// 
			this.pnlPlot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPlot.Controls.Add(this.linearPanel);
			this.pnlPlot.Controls.Add(this.plotListView);
			this.pnlPlot.Controls.Add(this.label26);
			this.pnlPlot.Controls.Add(this.downPlotBtn);
			this.pnlPlot.Controls.Add(this.rightPlotBtn);
			this.pnlPlot.Controls.Add(this.leftPlotBtn);
			this.pnlPlot.Controls.Add(this.upPlotBtn);
			this.pnlPlot.Controls.Add(this.movePointLabel);
			this.pnlPlot.Controls.Add(this.listPanel);
			this.pnlPlot.Controls.Add(this.isoPanel);
			resources.ApplyResources(this.pnlPlot, "pnlPlot");
			this.pnlPlot.Name = "pnlPlot";
			// 
			// linearPanel
			// 
			this.linearPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.linearPanel.Controls.Add(this.xLinearCheckBox);
			this.linearPanel.Controls.Add(this.label33);
			this.linearPanel.Controls.Add(this.plotNumBox);
			this.linearPanel.Controls.Add(this.plotRetryButton);
			resources.ApplyResources(this.linearPanel, "linearPanel");
			this.linearPanel.Name = "linearPanel";
			// 
			// xLinearCheckBox
			// 
			resources.ApplyResources(this.xLinearCheckBox, "xLinearCheckBox");
			this.xLinearCheckBox.Name = "xLinearCheckBox";
			this.xLinearCheckBox.UseVisualStyleBackColor = true;
			this.xLinearCheckBox.CheckedChanged += new System.EventHandler(this.xLinearCheckBox_CheckedChanged);
			// 
			// label33
			// 
			resources.ApplyResources(this.label33, "label33");
			this.label33.Name = "label33";
			// 
			// plotNumBox
			// 
			this.plotNumBox.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
			resources.ApplyResources(this.plotNumBox, "plotNumBox");
			this.plotNumBox.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.plotNumBox.Name = "plotNumBox";
			this.plotNumBox.ReadOnly = true;
			this.plotNumBox.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.plotNumBox.TextChanged += new System.EventHandler(this.plotNumBox_TextChanged);
			this.plotNumBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.plotNumBox_KeyDown);
			this.plotNumBox.Leave += new System.EventHandler(this.plotNumBox_Leave);
			// 
			// plotRetryButton
			// 
			resources.ApplyResources(this.plotRetryButton, "plotRetryButton");
			this.plotRetryButton.Name = "plotRetryButton";
			this.plotRetryButton.UseVisualStyleBackColor = true;
			this.plotRetryButton.Click += new System.EventHandler(this.plotRetryButton_Click);
			// 
			// plotListView
			// 
			this.plotListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.noColHeader,
            this.xColHeader,
            this.yColHeader});
			resources.ApplyResources(this.plotListView, "plotListView");
			this.plotListView.FullRowSelect = true;
			this.plotListView.GridLines = true;
			this.plotListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.plotListView.HideSelection = false;
			this.plotListView.MultiSelect = false;
			this.plotListView.Name = "plotListView";
			this.plotListView.TileSize = new System.Drawing.Size(3, 25);
			this.plotListView.UseCompatibleStateImageBehavior = false;
			this.plotListView.View = System.Windows.Forms.View.Details;
			this.plotListView.SelectedIndexChanged += new System.EventHandler(this.plotListView_SelectedIndexChanged);
			this.plotListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.plotListView_KeyDown);
			this.plotListView.Leave += new System.EventHandler(this.plotListView_Leave);
			// 
			// noColHeader
			// 
			resources.ApplyResources(this.noColHeader, "noColHeader");
			// 
			// xColHeader
			// 
			resources.ApplyResources(this.xColHeader, "xColHeader");
			// 
			// yColHeader
			// 
			resources.ApplyResources(this.yColHeader, "yColHeader");
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			// 
			// downPlotBtn
			// 
			resources.ApplyResources(this.downPlotBtn, "downPlotBtn");
			this.downPlotBtn.Name = "downPlotBtn";
			this.downPlotBtn.UseVisualStyleBackColor = true;
			this.downPlotBtn.Click += new System.EventHandler(this.downPlotBtn_Click);
			this.downPlotBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.downPlotBtn_MouseDown);
			this.downPlotBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.downPlotBtn_MouseUp);
			// 
			// rightPlotBtn
			// 
			resources.ApplyResources(this.rightPlotBtn, "rightPlotBtn");
			this.rightPlotBtn.Name = "rightPlotBtn";
			this.rightPlotBtn.UseVisualStyleBackColor = true;
			this.rightPlotBtn.Click += new System.EventHandler(this.rightPlotBtn_Click);
			// 
			// leftPlotBtn
			// 
			resources.ApplyResources(this.leftPlotBtn, "leftPlotBtn");
			this.leftPlotBtn.Name = "leftPlotBtn";
			this.leftPlotBtn.UseVisualStyleBackColor = true;
			this.leftPlotBtn.Click += new System.EventHandler(this.leftPlotBtn_Click);
			// 
			// upPlotBtn
			// 
			resources.ApplyResources(this.upPlotBtn, "upPlotBtn");
			this.upPlotBtn.Name = "upPlotBtn";
			this.upPlotBtn.UseVisualStyleBackColor = true;
			this.upPlotBtn.Click += new System.EventHandler(this.upPlotBtn_Click);
			this.upPlotBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.upPlotBtn_MouseDown);
			this.upPlotBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.upPlotBtn_MouseUp);
			// 
			// movePointLabel
			// 
			resources.ApplyResources(this.movePointLabel, "movePointLabel");
			this.movePointLabel.Name = "movePointLabel";
			// 
			// listPanel
			// 
			this.listPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listPanel.Controls.Add(this.addPointButton);
			this.listPanel.Controls.Add(this.deletePointButton);
			resources.ApplyResources(this.listPanel, "listPanel");
			this.listPanel.Name = "listPanel";
			// 
			// addPointButton
			// 
			resources.ApplyResources(this.addPointButton, "addPointButton");
			this.addPointButton.Name = "addPointButton";
			this.addPointButton.UseVisualStyleBackColor = true;
			this.addPointButton.Click += new System.EventHandler(this.addPointButton_Click);
			// 
			// deletePointButton
			// 
			this.deletePointButton.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.deletePointButton, "deletePointButton");
			this.deletePointButton.Name = "deletePointButton";
			this.deletePointButton.UseVisualStyleBackColor = true;
			this.deletePointButton.Click += new System.EventHandler(this.deletePointButton_Click);
			// 
			// isoPanel
			// 
			this.isoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.isoPanel.Controls.Add(this.isoParam8TextBox);
			this.isoPanel.Controls.Add(this.isoParam7TextBox);
			this.isoPanel.Controls.Add(this.isoParam6TextBox);
			this.isoPanel.Controls.Add(this.isoParam5TextBox);
			this.isoPanel.Controls.Add(this.isoParam4TextBox);
			this.isoPanel.Controls.Add(this.isoParam8Label);
			this.isoPanel.Controls.Add(this.isoParam3TextBox);
			this.isoPanel.Controls.Add(this.isoParam7Label);
			this.isoPanel.Controls.Add(this.isoParam6Label);
			this.isoPanel.Controls.Add(this.isoParam2TextBox);
			this.isoPanel.Controls.Add(this.isoParam5Label);
			this.isoPanel.Controls.Add(this.isoParam4Label);
			this.isoPanel.Controls.Add(this.isoUnit8Label);
			this.isoPanel.Controls.Add(this.isoParam1TextBox);
			this.isoPanel.Controls.Add(this.isoUnit7Label);
			this.isoPanel.Controls.Add(this.isoParam3Label);
			this.isoPanel.Controls.Add(this.isoUnit6Label);
			this.isoPanel.Controls.Add(this.isoParam2Label);
			this.isoPanel.Controls.Add(this.isoUnit5Label);
			this.isoPanel.Controls.Add(this.isoUnit4Label);
			this.isoPanel.Controls.Add(this.isoUnit3Label);
			this.isoPanel.Controls.Add(this.isoUnit2Label);
			this.isoPanel.Controls.Add(this.isoUnit1Label);
			this.isoPanel.Controls.Add(this.isoParam1Label);
			resources.ApplyResources(this.isoPanel, "isoPanel");
			this.isoPanel.Name = "isoPanel";
			// 
			// isoParam8TextBox
			// 
			resources.ApplyResources(this.isoParam8TextBox, "isoParam8TextBox");
			this.isoParam8TextBox.Name = "isoParam8TextBox";
			this.isoParam8TextBox.Leave += new System.EventHandler(this.isoParam8TextBox_Leave);
			// 
			// isoParam7TextBox
			// 
			resources.ApplyResources(this.isoParam7TextBox, "isoParam7TextBox");
			this.isoParam7TextBox.Name = "isoParam7TextBox";
			this.isoParam7TextBox.Leave += new System.EventHandler(this.isoParam7TextBox_Leave);
			// 
			// isoParam6TextBox
			// 
			resources.ApplyResources(this.isoParam6TextBox, "isoParam6TextBox");
			this.isoParam6TextBox.Name = "isoParam6TextBox";
			this.isoParam6TextBox.Leave += new System.EventHandler(this.isoParam6TextBox_Leave);
			// 
			// isoParam5TextBox
			// 
			resources.ApplyResources(this.isoParam5TextBox, "isoParam5TextBox");
			this.isoParam5TextBox.Name = "isoParam5TextBox";
			this.isoParam5TextBox.Leave += new System.EventHandler(this.isoParam5TextBox_Leave);
			// 
			// isoParam4TextBox
			// 
			resources.ApplyResources(this.isoParam4TextBox, "isoParam4TextBox");
			this.isoParam4TextBox.Name = "isoParam4TextBox";
			this.isoParam4TextBox.Leave += new System.EventHandler(this.isoParam4TextBox_Leave);
			// 
			// isoParam8Label
			// 
			resources.ApplyResources(this.isoParam8Label, "isoParam8Label");
			this.isoParam8Label.Name = "isoParam8Label";
			// 
			// isoParam3TextBox
			// 
			resources.ApplyResources(this.isoParam3TextBox, "isoParam3TextBox");
			this.isoParam3TextBox.Name = "isoParam3TextBox";
			this.isoParam3TextBox.Leave += new System.EventHandler(this.isoParam3TextBox_Leave);
			// 
			// isoParam7Label
			// 
			resources.ApplyResources(this.isoParam7Label, "isoParam7Label");
			this.isoParam7Label.Name = "isoParam7Label";
			// 
			// isoParam6Label
			// 
			resources.ApplyResources(this.isoParam6Label, "isoParam6Label");
			this.isoParam6Label.Name = "isoParam6Label";
			// 
			// isoParam2TextBox
			// 
			resources.ApplyResources(this.isoParam2TextBox, "isoParam2TextBox");
			this.isoParam2TextBox.Name = "isoParam2TextBox";
			this.isoParam2TextBox.Leave += new System.EventHandler(this.isoParam2TextBox_Leave);
			// 
			// isoParam5Label
			// 
			resources.ApplyResources(this.isoParam5Label, "isoParam5Label");
			this.isoParam5Label.Name = "isoParam5Label";
			// 
			// isoParam4Label
			// 
			resources.ApplyResources(this.isoParam4Label, "isoParam4Label");
			this.isoParam4Label.Name = "isoParam4Label";
			// 
			// isoUnit8Label
			// 
			resources.ApplyResources(this.isoUnit8Label, "isoUnit8Label");
			this.isoUnit8Label.Name = "isoUnit8Label";
			// 
			// isoParam1TextBox
			// 
			resources.ApplyResources(this.isoParam1TextBox, "isoParam1TextBox");
			this.isoParam1TextBox.Name = "isoParam1TextBox";
			this.isoParam1TextBox.Leave += new System.EventHandler(this.isoParam1TextBox_Leave);
			// 
			// isoUnit7Label
			// 
			resources.ApplyResources(this.isoUnit7Label, "isoUnit7Label");
			this.isoUnit7Label.Name = "isoUnit7Label";
			// 
			// isoParam3Label
			// 
			resources.ApplyResources(this.isoParam3Label, "isoParam3Label");
			this.isoParam3Label.Name = "isoParam3Label";
			// 
			// isoUnit6Label
			// 
			resources.ApplyResources(this.isoUnit6Label, "isoUnit6Label");
			this.isoUnit6Label.Name = "isoUnit6Label";
			// 
			// isoParam2Label
			// 
			resources.ApplyResources(this.isoParam2Label, "isoParam2Label");
			this.isoParam2Label.Name = "isoParam2Label";
			// 
			// isoUnit5Label
			// 
			resources.ApplyResources(this.isoUnit5Label, "isoUnit5Label");
			this.isoUnit5Label.Name = "isoUnit5Label";
			// 
			// isoUnit4Label
			// 
			resources.ApplyResources(this.isoUnit4Label, "isoUnit4Label");
			this.isoUnit4Label.Name = "isoUnit4Label";
			// 
			// isoUnit3Label
			// 
			resources.ApplyResources(this.isoUnit3Label, "isoUnit3Label");
			this.isoUnit3Label.Name = "isoUnit3Label";
			// 
			// isoUnit2Label
			// 
			resources.ApplyResources(this.isoUnit2Label, "isoUnit2Label");
			this.isoUnit2Label.Name = "isoUnit2Label";
			// 
			// isoUnit1Label
			// 
			resources.ApplyResources(this.isoUnit1Label, "isoUnit1Label");
			this.isoUnit1Label.Name = "isoUnit1Label";
			// 
			// isoParam1Label
			// 
			resources.ApplyResources(this.isoParam1Label, "isoParam1Label");
			this.isoParam1Label.Name = "isoParam1Label";
			// 
			// valuePage
			// 
			this.valuePage.BackColor = System.Drawing.SystemColors.Control;
			this.valuePage.Controls.Add(this.prefixToRealButton);
			this.valuePage.Controls.Add(this.onlyValidCheckBox);
			this.valuePage.Controls.Add(this.lineValCheckBox);
			this.valuePage.Controls.Add(this.debugPanel);
			this.valuePage.Controls.Add(this.label27);
			this.valuePage.Controls.Add(this.outputDataPanel);
			this.valuePage.Controls.Add(this.label10);
			this.valuePage.Controls.Add(this.panel9);
			this.valuePage.Controls.Add(this.exportButton);
			resources.ApplyResources(this.valuePage, "valuePage");
			this.valuePage.Name = "valuePage";
			// 
			// prefixToRealButton
			// 
			resources.ApplyResources(this.prefixToRealButton, "prefixToRealButton");
			this.prefixToRealButton.Name = "prefixToRealButton";
			this.prefixToRealButton.UseVisualStyleBackColor = true;
			this.prefixToRealButton.Click += new System.EventHandler(this.prefixToRealButton_Click);
			// 
			// onlyValidCheckBox
			// 
			resources.ApplyResources(this.onlyValidCheckBox, "onlyValidCheckBox");
			this.onlyValidCheckBox.Checked = true;
			this.onlyValidCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.onlyValidCheckBox.Name = "onlyValidCheckBox";
			this.onlyValidCheckBox.UseVisualStyleBackColor = true;
			// 
			// lineValCheckBox
			// 
			resources.ApplyResources(this.lineValCheckBox, "lineValCheckBox");
			this.lineValCheckBox.Checked = true;
			this.lineValCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.lineValCheckBox.Name = "lineValCheckBox";
			this.lineValCheckBox.UseVisualStyleBackColor = true;
			this.lineValCheckBox.CheckedChanged += new System.EventHandler(this.lineValCheckBox_CheckedChanged);
			// 
			// debugPanel
			// 
			this.debugPanel.Controls.Add(this.btnClearLog);
			this.debugPanel.Controls.Add(this.txtLog);
			this.debugPanel.Controls.Add(this.graphPanelLabel);
			this.debugPanel.Controls.Add(this.panel4);
			this.debugPanel.Controls.Add(this.recomPlotRdoBtn);
			this.debugPanel.Controls.Add(this.recomPlotNum);
			resources.ApplyResources(this.debugPanel, "debugPanel");
			this.debugPanel.Name = "debugPanel";
			// 
			// btnClearLog
			// 
			resources.ApplyResources(this.btnClearLog, "btnClearLog");
			this.btnClearLog.Name = "btnClearLog";
			this.btnClearLog.UseVisualStyleBackColor = true;
			this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
			// 
			// txtLog
			// 
			this.txtLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtLog, "txtLog");
			this.txtLog.Name = "txtLog";
			// 
			// graphPanelLabel
			// 
			resources.ApplyResources(this.graphPanelLabel, "graphPanelLabel");
			this.graphPanelLabel.Name = "graphPanelLabel";
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.label8);
			this.panel4.Controls.Add(this.label6);
			this.panel4.Controls.Add(this.label7);
			this.panel4.Controls.Add(this.label5);
			this.panel4.Controls.Add(this.clearAxisButton);
			this.panel4.Controls.Add(this.detectCornerButton);
			this.panel4.Controls.Add(this.label4);
			this.panel4.Controls.Add(this.tboxChgPnt);
			this.panel4.Controls.Add(this.bwRadioButton);
			this.panel4.Controls.Add(this.originalRadioButton);
			this.panel4.Controls.Add(this.decideForeBackBtn);
			this.panel4.Controls.Add(this.yDetectNum);
			this.panel4.Controls.Add(this.numDiffThreshold);
			this.panel4.Controls.Add(this.xDetectNum);
			this.panel4.Controls.Add(this.numThresholdGroup);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// clearAxisButton
			// 
			resources.ApplyResources(this.clearAxisButton, "clearAxisButton");
			this.clearAxisButton.Name = "clearAxisButton";
			this.clearAxisButton.UseVisualStyleBackColor = true;
			this.clearAxisButton.Click += new System.EventHandler(this.clearAxisButton_Click);
			// 
			// detectCornerButton
			// 
			resources.ApplyResources(this.detectCornerButton, "detectCornerButton");
			this.detectCornerButton.Name = "detectCornerButton";
			this.detectCornerButton.UseVisualStyleBackColor = true;
			this.detectCornerButton.Click += new System.EventHandler(this.detectCornerButton_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// tboxChgPnt
			// 
			resources.ApplyResources(this.tboxChgPnt, "tboxChgPnt");
			this.tboxChgPnt.Name = "tboxChgPnt";
			// 
			// bwRadioButton
			// 
			resources.ApplyResources(this.bwRadioButton, "bwRadioButton");
			this.bwRadioButton.Name = "bwRadioButton";
			this.bwRadioButton.UseVisualStyleBackColor = true;
			this.bwRadioButton.CheckedChanged += new System.EventHandler(this.bwRadioButton_CheckedChanged);
			// 
			// originalRadioButton
			// 
			resources.ApplyResources(this.originalRadioButton, "originalRadioButton");
			this.originalRadioButton.Name = "originalRadioButton";
			this.originalRadioButton.UseVisualStyleBackColor = true;
			this.originalRadioButton.CheckedChanged += new System.EventHandler(this.originalRadioButton_CheckedChanged);
			// 
			// decideForeBackBtn
			// 
			resources.ApplyResources(this.decideForeBackBtn, "decideForeBackBtn");
			this.decideForeBackBtn.Name = "decideForeBackBtn";
			this.decideForeBackBtn.UseVisualStyleBackColor = true;
			this.decideForeBackBtn.Click += new System.EventHandler(this.decideForeBackBtn_Click);
			// 
			// yDetectNum
			// 
			resources.ApplyResources(this.yDetectNum, "yDetectNum");
			this.yDetectNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.yDetectNum.Name = "yDetectNum";
			this.yDetectNum.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
			// 
			// numDiffThreshold
			// 
			resources.ApplyResources(this.numDiffThreshold, "numDiffThreshold");
			this.numDiffThreshold.Maximum = new decimal(new int[] {
            720,
            0,
            0,
            0});
			this.numDiffThreshold.Name = "numDiffThreshold";
			this.numDiffThreshold.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
			// 
			// xDetectNum
			// 
			resources.ApplyResources(this.xDetectNum, "xDetectNum");
			this.xDetectNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.xDetectNum.Name = "xDetectNum";
			this.xDetectNum.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
			// 
			// numThresholdGroup
			// 
			resources.ApplyResources(this.numThresholdGroup, "numThresholdGroup");
			this.numThresholdGroup.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numThresholdGroup.Name = "numThresholdGroup";
			this.numThresholdGroup.ValueChanged += new System.EventHandler(this.numThresholdGroup_ValueChanged);
			// 
			// recomPlotRdoBtn
			// 
			resources.ApplyResources(this.recomPlotRdoBtn, "recomPlotRdoBtn");
			this.recomPlotRdoBtn.Name = "recomPlotRdoBtn";
			this.recomPlotRdoBtn.UseVisualStyleBackColor = true;
			// 
			// recomPlotNum
			// 
			resources.ApplyResources(this.recomPlotNum, "recomPlotNum");
			this.recomPlotNum.Name = "recomPlotNum";
			this.recomPlotNum.ReadOnly = true;
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			this.label27.Click += new System.EventHandler(this.label27_Click);
			// 
			// outputDataPanel
			// 
			this.outputDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.outputDataPanel.Controls.Add(this.chartCheckBox);
			this.outputDataPanel.Controls.Add(this.directionLabel);
			this.outputDataPanel.Controls.Add(this.directionPanel);
			this.outputDataPanel.Controls.Add(this.openCheckBox);
			this.outputDataPanel.Controls.Add(this.label28);
			this.outputDataPanel.Controls.Add(this.formatPanel);
			this.outputDataPanel.Controls.Add(this.exportInfoText);
			this.outputDataPanel.Controls.Add(this.delimiterLabel);
			this.outputDataPanel.Controls.Add(this.delimiterPanel);
			resources.ApplyResources(this.outputDataPanel, "outputDataPanel");
			this.outputDataPanel.Name = "outputDataPanel";
			// 
			// chartCheckBox
			// 
			resources.ApplyResources(this.chartCheckBox, "chartCheckBox");
			this.chartCheckBox.Checked = true;
			this.chartCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chartCheckBox.Name = "chartCheckBox";
			this.chartCheckBox.UseVisualStyleBackColor = true;
			// 
			// directionLabel
			// 
			resources.ApplyResources(this.directionLabel, "directionLabel");
			this.directionLabel.Name = "directionLabel";
			// 
			// directionPanel
			// 
			this.directionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.directionPanel.Controls.Add(this.matrixRdoBtn);
			this.directionPanel.Controls.Add(this.verticalRdoBtn);
			resources.ApplyResources(this.directionPanel, "directionPanel");
			this.directionPanel.Name = "directionPanel";
			// 
			// matrixRdoBtn
			// 
			resources.ApplyResources(this.matrixRdoBtn, "matrixRdoBtn");
			this.matrixRdoBtn.Name = "matrixRdoBtn";
			this.matrixRdoBtn.UseVisualStyleBackColor = true;
			// 
			// verticalRdoBtn
			// 
			resources.ApplyResources(this.verticalRdoBtn, "verticalRdoBtn");
			this.verticalRdoBtn.Checked = true;
			this.verticalRdoBtn.Name = "verticalRdoBtn";
			this.verticalRdoBtn.TabStop = true;
			this.verticalRdoBtn.UseVisualStyleBackColor = true;
			this.verticalRdoBtn.CheckedChanged += new System.EventHandler(this.verticalRdoBtn_CheckedChanged);
			// 
			// openCheckBox
			// 
			resources.ApplyResources(this.openCheckBox, "openCheckBox");
			this.openCheckBox.Checked = true;
			this.openCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.openCheckBox.Name = "openCheckBox";
			this.openCheckBox.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			// 
			// formatPanel
			// 
			this.formatPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.formatPanel.Controls.Add(this.excelRdoBtn);
			this.formatPanel.Controls.Add(this.csvRdoBtn);
			resources.ApplyResources(this.formatPanel, "formatPanel");
			this.formatPanel.Name = "formatPanel";
			// 
			// excelRdoBtn
			// 
			resources.ApplyResources(this.excelRdoBtn, "excelRdoBtn");
			this.excelRdoBtn.Name = "excelRdoBtn";
			this.excelRdoBtn.UseVisualStyleBackColor = true;
			this.excelRdoBtn.CheckedChanged += new System.EventHandler(this.excelRdoBtn_CheckedChanged);
			// 
			// csvRdoBtn
			// 
			resources.ApplyResources(this.csvRdoBtn, "csvRdoBtn");
			this.csvRdoBtn.Checked = true;
			this.csvRdoBtn.Name = "csvRdoBtn";
			this.csvRdoBtn.TabStop = true;
			this.csvRdoBtn.UseVisualStyleBackColor = true;
			this.csvRdoBtn.CheckedChanged += new System.EventHandler(this.csvRdoBtn_CheckedChanged);
			// 
			// exportInfoText
			// 
			this.exportInfoText.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.exportInfoText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.exportInfoText, "exportInfoText");
			this.exportInfoText.Name = "exportInfoText";
			this.exportInfoText.ReadOnly = true;
			this.exportInfoText.TextChanged += new System.EventHandler(this.exportInfoText_TextChanged);
			// 
			// delimiterLabel
			// 
			resources.ApplyResources(this.delimiterLabel, "delimiterLabel");
			this.delimiterLabel.Name = "delimiterLabel";
			// 
			// delimiterPanel
			// 
			this.delimiterPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.delimiterPanel.Controls.Add(this.tabRdoBtn);
			this.delimiterPanel.Controls.Add(this.commaRdoBtn);
			resources.ApplyResources(this.delimiterPanel, "delimiterPanel");
			this.delimiterPanel.Name = "delimiterPanel";
			// 
			// tabRdoBtn
			// 
			resources.ApplyResources(this.tabRdoBtn, "tabRdoBtn");
			this.tabRdoBtn.Name = "tabRdoBtn";
			this.tabRdoBtn.UseVisualStyleBackColor = true;
			// 
			// commaRdoBtn
			// 
			resources.ApplyResources(this.commaRdoBtn, "commaRdoBtn");
			this.commaRdoBtn.Checked = true;
			this.commaRdoBtn.Name = "commaRdoBtn";
			this.commaRdoBtn.TabStop = true;
			this.commaRdoBtn.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// panel9
			// 
			this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel9.Controls.Add(this.sweep2Panel);
			resources.ApplyResources(this.panel9, "panel9");
			this.panel9.Name = "panel9";
			// 
			// sweep2Panel
			// 
			resources.ApplyResources(this.sweep2Panel, "sweep2Panel");
			this.sweep2Panel.Controls.Add(this.s2TextBoxModel);
			this.sweep2Panel.Controls.Add(this.s2LabelModel);
			this.sweep2Panel.Name = "sweep2Panel";
			// 
			// s2TextBoxModel
			// 
			resources.ApplyResources(this.s2TextBoxModel, "s2TextBoxModel");
			this.s2TextBoxModel.Name = "s2TextBoxModel";
			this.s2TextBoxModel.TabStop = false;
			this.s2TextBoxModel.TextChanged += new System.EventHandler(this.s2TextBoxModel_TextChanged);
			this.s2TextBoxModel.Enter += new System.EventHandler(this.s2TextBoxModel_Enter);
			// 
			// s2LabelModel
			// 
			resources.ApplyResources(this.s2LabelModel, "s2LabelModel");
			this.s2LabelModel.Name = "s2LabelModel";
			// 
			// exportButton
			// 
			resources.ApplyResources(this.exportButton, "exportButton");
			this.exportButton.Name = "exportButton";
			this.exportButton.UseVisualStyleBackColor = true;
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			// 
			// ColorInfoTextBox
			// 
			resources.ApplyResources(this.ColorInfoTextBox, "ColorInfoTextBox");
			this.ColorInfoTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.ColorInfoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ColorInfoTextBox.Name = "ColorInfoTextBox";
			this.ColorInfoTextBox.ReadOnly = true;
			this.ColorInfoTextBox.TabStop = false;
			// 
			// InfoTextBoxBack
			// 
			this.InfoTextBoxBack.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.InfoTextBoxBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.InfoTextBoxBack.Cursor = System.Windows.Forms.Cursors.Arrow;
			resources.ApplyResources(this.InfoTextBoxBack, "InfoTextBoxBack");
			this.InfoTextBoxBack.ForeColor = System.Drawing.Color.White;
			this.InfoTextBoxBack.Name = "InfoTextBoxBack";
			this.InfoTextBoxBack.ReadOnly = true;
			this.InfoTextBoxBack.TabStop = false;
			// 
			// InfoTextBox
			// 
			this.InfoTextBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.InfoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.InfoTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
			resources.ApplyResources(this.InfoTextBox, "InfoTextBox");
			this.InfoTextBox.ForeColor = System.Drawing.Color.White;
			this.InfoTextBox.Name = "InfoTextBox";
			this.InfoTextBox.ReadOnly = true;
			this.InfoTextBox.TabStop = false;
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// graphMenu
			// 
			this.graphMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.graphMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gFileMenuItem,
            this.gEditMenuItem,
            this.gViewMenuItem,
            this.gImageMenuItem,
            this.gToolMenuItem,
            this.gHelpMenuItem});
			resources.ApplyResources(this.graphMenu, "graphMenu");
			this.graphMenu.Name = "graphMenu";
			// 
			// gFileMenuItem
			// 
			this.gFileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gNewProjMenuItem,
            this.gOpenToolStripMenuItem,
            this.gSaveToolStripMenuItem,
            this.gSaveAsToolStripMenuItem,
            this.gExportToolStripMenuItem,
            this.gPrintToolStripMenuItem,
            this.gGraphSettingMenuItem,
            this.menuLine,
            this.gFinishMenuItem});
			this.gFileMenuItem.Name = "gFileMenuItem";
			resources.ApplyResources(this.gFileMenuItem, "gFileMenuItem");
			// 
			// gNewProjMenuItem
			// 
			this.gNewProjMenuItem.Name = "gNewProjMenuItem";
			resources.ApplyResources(this.gNewProjMenuItem, "gNewProjMenuItem");
			this.gNewProjMenuItem.Click += new System.EventHandler(this.newProjMenuItem_Click);
			// 
			// gOpenToolStripMenuItem
			// 
			this.gOpenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gOpenProjMenuItem,
            this.gOpenSimulationDataToolStripMenuItem});
			this.gOpenToolStripMenuItem.Name = "gOpenToolStripMenuItem";
			resources.ApplyResources(this.gOpenToolStripMenuItem, "gOpenToolStripMenuItem");
			// 
			// gOpenProjMenuItem
			// 
			this.gOpenProjMenuItem.Name = "gOpenProjMenuItem";
			resources.ApplyResources(this.gOpenProjMenuItem, "gOpenProjMenuItem");
			this.gOpenProjMenuItem.Click += new System.EventHandler(this.gOpenProjMenuItem_Click);
			// 
			// gOpenSimulationDataToolStripMenuItem
			// 
			this.gOpenSimulationDataToolStripMenuItem.Name = "gOpenSimulationDataToolStripMenuItem";
			resources.ApplyResources(this.gOpenSimulationDataToolStripMenuItem, "gOpenSimulationDataToolStripMenuItem");
			this.gOpenSimulationDataToolStripMenuItem.Click += new System.EventHandler(this.gOpenSimulationDataToolStripMenuItem_Click);
			// 
			// gSaveToolStripMenuItem
			// 
			this.gSaveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gSaveProjMenuItem});
			this.gSaveToolStripMenuItem.Name = "gSaveToolStripMenuItem";
			resources.ApplyResources(this.gSaveToolStripMenuItem, "gSaveToolStripMenuItem");
			// 
			// gSaveProjMenuItem
			// 
			this.gSaveProjMenuItem.Name = "gSaveProjMenuItem";
			resources.ApplyResources(this.gSaveProjMenuItem, "gSaveProjMenuItem");
			this.gSaveProjMenuItem.Click += new System.EventHandler(this.gSaveProjMenuItem_Click);
			// 
			// gSaveAsToolStripMenuItem
			// 
			this.gSaveAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gSaveAsProjMenuItem});
			this.gSaveAsToolStripMenuItem.Name = "gSaveAsToolStripMenuItem";
			resources.ApplyResources(this.gSaveAsToolStripMenuItem, "gSaveAsToolStripMenuItem");
			// 
			// gSaveAsProjMenuItem
			// 
			this.gSaveAsProjMenuItem.Name = "gSaveAsProjMenuItem";
			resources.ApplyResources(this.gSaveAsProjMenuItem, "gSaveAsProjMenuItem");
			this.gSaveAsProjMenuItem.Click += new System.EventHandler(this.gSaveAsProjMenuItem_Click);
			// 
			// gExportToolStripMenuItem
			// 
			this.gExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gSingleGraphToolStripMenuItem,
            this.gAllGraphToolStripMenuItem,
            this.gExportAllGraphMOSFETToolStripMenuItem});
			this.gExportToolStripMenuItem.Name = "gExportToolStripMenuItem";
			resources.ApplyResources(this.gExportToolStripMenuItem, "gExportToolStripMenuItem");
			// 
			// gSingleGraphToolStripMenuItem
			// 
			this.gSingleGraphToolStripMenuItem.Name = "gSingleGraphToolStripMenuItem";
			resources.ApplyResources(this.gSingleGraphToolStripMenuItem, "gSingleGraphToolStripMenuItem");
			this.gSingleGraphToolStripMenuItem.Click += new System.EventHandler(this.exportSingleGraphToolStripMenuItem_Click);
			// 
			// gAllGraphToolStripMenuItem
			// 
			this.gAllGraphToolStripMenuItem.Name = "gAllGraphToolStripMenuItem";
			resources.ApplyResources(this.gAllGraphToolStripMenuItem, "gAllGraphToolStripMenuItem");
			this.gAllGraphToolStripMenuItem.Click += new System.EventHandler(this.exportAllGraphToolStripMenuItem_Click);
			// 
			// gExportAllGraphMOSFETToolStripMenuItem
			// 
			this.gExportAllGraphMOSFETToolStripMenuItem.Name = "gExportAllGraphMOSFETToolStripMenuItem";
			resources.ApplyResources(this.gExportAllGraphMOSFETToolStripMenuItem, "gExportAllGraphMOSFETToolStripMenuItem");
			this.gExportAllGraphMOSFETToolStripMenuItem.Click += new System.EventHandler(this.exportAllGraphMOSFETToolStripMenuItem_Click);
			// 
			// gPrintToolStripMenuItem
			// 
			this.gPrintToolStripMenuItem.Name = "gPrintToolStripMenuItem";
			resources.ApplyResources(this.gPrintToolStripMenuItem, "gPrintToolStripMenuItem");
			this.gPrintToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// gGraphSettingMenuItem
			// 
			this.gGraphSettingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gLoadGSMenuItem,
            this.gSaveGSMenuItem});
			this.gGraphSettingMenuItem.Name = "gGraphSettingMenuItem";
			resources.ApplyResources(this.gGraphSettingMenuItem, "gGraphSettingMenuItem");
			// 
			// gLoadGSMenuItem
			// 
			this.gLoadGSMenuItem.Name = "gLoadGSMenuItem";
			resources.ApplyResources(this.gLoadGSMenuItem, "gLoadGSMenuItem");
			this.gLoadGSMenuItem.Click += new System.EventHandler(this.loadGSMenuItem_Click);
			// 
			// gSaveGSMenuItem
			// 
			this.gSaveGSMenuItem.Name = "gSaveGSMenuItem";
			resources.ApplyResources(this.gSaveGSMenuItem, "gSaveGSMenuItem");
			this.gSaveGSMenuItem.Click += new System.EventHandler(this.saveGSMenuItem_Click);
			// 
			// menuLine
			// 
			this.menuLine.Name = "menuLine";
			resources.ApplyResources(this.menuLine, "menuLine");
			// 
			// gFinishMenuItem
			// 
			this.gFinishMenuItem.Name = "gFinishMenuItem";
			resources.ApplyResources(this.gFinishMenuItem, "gFinishMenuItem");
			this.gFinishMenuItem.Click += new System.EventHandler(this.finishMenuItem_Click);
			// 
			// gEditMenuItem
			// 
			this.gEditMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gReadMenuItem});
			this.gEditMenuItem.Name = "gEditMenuItem";
			resources.ApplyResources(this.gEditMenuItem, "gEditMenuItem");
			// 
			// gReadMenuItem
			// 
			resources.ApplyResources(this.gReadMenuItem, "gReadMenuItem");
			this.gReadMenuItem.Name = "gReadMenuItem";
			this.gReadMenuItem.Click += new System.EventHandler(this.gReadMenuItem_Click);
			// 
			// gViewMenuItem
			// 
			this.gViewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gMagnifMenuItem,
            this.gFitMenuItem,
            this.gExpandMenuItem,
            this.gReduceMenuItem});
			this.gViewMenuItem.Name = "gViewMenuItem";
			resources.ApplyResources(this.gViewMenuItem, "gViewMenuItem");
			// 
			// gMagnifMenuItem
			// 
			this.gMagnifMenuItem.Name = "gMagnifMenuItem";
			resources.ApplyResources(this.gMagnifMenuItem, "gMagnifMenuItem");
			this.gMagnifMenuItem.Click += new System.EventHandler(this.magnifMenuItem_Click);
			// 
			// gFitMenuItem
			// 
			this.gFitMenuItem.Name = "gFitMenuItem";
			resources.ApplyResources(this.gFitMenuItem, "gFitMenuItem");
			this.gFitMenuItem.Click += new System.EventHandler(this.fitMenuItem_Click);
			// 
			// gExpandMenuItem
			// 
			this.gExpandMenuItem.Name = "gExpandMenuItem";
			resources.ApplyResources(this.gExpandMenuItem, "gExpandMenuItem");
			this.gExpandMenuItem.Click += new System.EventHandler(this.expandMenuItem_Click);
			// 
			// gReduceMenuItem
			// 
			this.gReduceMenuItem.Name = "gReduceMenuItem";
			resources.ApplyResources(this.gReduceMenuItem, "gReduceMenuItem");
			this.gReduceMenuItem.Click += new System.EventHandler(this.reduceMenuItem_Click);
			// 
			// gImageMenuItem
			// 
			this.gImageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gFileSelectMenuItem,
            this.gClipBordMenuItem,
            this.gWindowCapMenuItem,
            this.gRangeCapMenuItem,
            this.toolStripMenuItem1,
            this.gRotateMenuItem,
            this.gFlipHrizontalMenuItem,
            this.gFlipVerticalMenuItem,
            this.gTrimmingMenuItem,
            this.gCancelTrimMenuItem});
			this.gImageMenuItem.Name = "gImageMenuItem";
			resources.ApplyResources(this.gImageMenuItem, "gImageMenuItem");
			// 
			// gFileSelectMenuItem
			// 
			resources.ApplyResources(this.gFileSelectMenuItem, "gFileSelectMenuItem");
			this.gFileSelectMenuItem.Name = "gFileSelectMenuItem";
			this.gFileSelectMenuItem.Click += new System.EventHandler(this.gFileSelectMenuItem_Click);
			// 
			// gClipBordMenuItem
			// 
			resources.ApplyResources(this.gClipBordMenuItem, "gClipBordMenuItem");
			this.gClipBordMenuItem.Name = "gClipBordMenuItem";
			this.gClipBordMenuItem.Click += new System.EventHandler(this.gClipBordMenuItem_Click);
			// 
			// gWindowCapMenuItem
			// 
			resources.ApplyResources(this.gWindowCapMenuItem, "gWindowCapMenuItem");
			this.gWindowCapMenuItem.Name = "gWindowCapMenuItem";
			this.gWindowCapMenuItem.Click += new System.EventHandler(this.gWindowCapMenuItem_Click);
			// 
			// gRangeCapMenuItem
			// 
			resources.ApplyResources(this.gRangeCapMenuItem, "gRangeCapMenuItem");
			this.gRangeCapMenuItem.Name = "gRangeCapMenuItem";
			this.gRangeCapMenuItem.Click += new System.EventHandler(this.gRangeCapMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// gRotateMenuItem
			// 
			resources.ApplyResources(this.gRotateMenuItem, "gRotateMenuItem");
			this.gRotateMenuItem.Name = "gRotateMenuItem";
			this.gRotateMenuItem.Click += new System.EventHandler(this.gRotateMenuItem_Click);
			// 
			// gFlipHrizontalMenuItem
			// 
			resources.ApplyResources(this.gFlipHrizontalMenuItem, "gFlipHrizontalMenuItem");
			this.gFlipHrizontalMenuItem.Name = "gFlipHrizontalMenuItem";
			this.gFlipHrizontalMenuItem.Click += new System.EventHandler(this.gFlipHrizontalMenuItem_Click);
			// 
			// gFlipVerticalMenuItem
			// 
			resources.ApplyResources(this.gFlipVerticalMenuItem, "gFlipVerticalMenuItem");
			this.gFlipVerticalMenuItem.Name = "gFlipVerticalMenuItem";
			this.gFlipVerticalMenuItem.Click += new System.EventHandler(this.gFlipVerticalMenuItem_Click);
			// 
			// gTrimmingMenuItem
			// 
			resources.ApplyResources(this.gTrimmingMenuItem, "gTrimmingMenuItem");
			this.gTrimmingMenuItem.Name = "gTrimmingMenuItem";
			this.gTrimmingMenuItem.Click += new System.EventHandler(this.gTrimmingMenuItem_Click);
			// 
			// gCancelTrimMenuItem
			// 
			this.gCancelTrimMenuItem.Name = "gCancelTrimMenuItem";
			resources.ApplyResources(this.gCancelTrimMenuItem, "gCancelTrimMenuItem");
			this.gCancelTrimMenuItem.Click += new System.EventHandler(this.gCancelTrimMenuItem_Click);
			// 
			// gToolMenuItem
			// 
			this.gToolMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gSettingMenuItem});
			this.gToolMenuItem.Name = "gToolMenuItem";
			resources.ApplyResources(this.gToolMenuItem, "gToolMenuItem");
			// 
			// gSettingMenuItem
			// 
			this.gSettingMenuItem.Name = "gSettingMenuItem";
			resources.ApplyResources(this.gSettingMenuItem, "gSettingMenuItem");
			this.gSettingMenuItem.Click += new System.EventHandler(this.settingMenuItem_Click);
			// 
			// gHelpMenuItem
			// 
			this.gHelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gLicenseMenuItem,
            this.gInfoMenuItem});
			this.gHelpMenuItem.Name = "gHelpMenuItem";
			resources.ApplyResources(this.gHelpMenuItem, "gHelpMenuItem");
			// 
			// gLicenseMenuItem
			// 
			this.gLicenseMenuItem.Name = "gLicenseMenuItem";
			resources.ApplyResources(this.gLicenseMenuItem, "gLicenseMenuItem");
			this.gLicenseMenuItem.Click += new System.EventHandler(this.licenseMenuItem_Click);
			// 
			// gInfoMenuItem
			// 
			this.gInfoMenuItem.Name = "gInfoMenuItem";
			resources.ApplyResources(this.gInfoMenuItem, "gInfoMenuItem");
			this.gInfoMenuItem.Click += new System.EventHandler(this.infoMenuItem_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "csv";
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// traceMenu
			// 
			this.traceMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.traceMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tFileMenuItem,
            this.tEditMenuItem,
            this.tViewMenuItem,
            this.tToolMenuItem,
            this.tHelpMenuItem});
			resources.ApplyResources(this.traceMenu, "traceMenu");
			this.traceMenu.Name = "traceMenu";
			// 
			// tFileMenuItem
			// 
			this.tFileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tNewProjMenuItem,
            this.tOpenToolStripMenuItem,
            this.tSaveToolStripMenuItem,
            this.tSaveAsToolStripMenuItem,
            this.tExportToolStripMenuItem,
            this.tPrintToolStripMenuItem,
            this.tGraphSettingMenuItem,
            this.toolStripMenuItem2,
            this.tFinishMenuItem});
			this.tFileMenuItem.Name = "tFileMenuItem";
			resources.ApplyResources(this.tFileMenuItem, "tFileMenuItem");
			// 
			// tNewProjMenuItem
			// 
			this.tNewProjMenuItem.Name = "tNewProjMenuItem";
			resources.ApplyResources(this.tNewProjMenuItem, "tNewProjMenuItem");
			this.tNewProjMenuItem.Click += new System.EventHandler(this.newProjMenuItem_Click);
			// 
			// tOpenToolStripMenuItem
			// 
			this.tOpenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tOpenProjMenuItem});
			this.tOpenToolStripMenuItem.Name = "tOpenToolStripMenuItem";
			resources.ApplyResources(this.tOpenToolStripMenuItem, "tOpenToolStripMenuItem");
			// 
			// tOpenProjMenuItem
			// 
			this.tOpenProjMenuItem.Name = "tOpenProjMenuItem";
			resources.ApplyResources(this.tOpenProjMenuItem, "tOpenProjMenuItem");
			this.tOpenProjMenuItem.Click += new System.EventHandler(this.tOpenProjMenuItem_Click);
			// 
			// tSaveToolStripMenuItem
			// 
			this.tSaveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSaveProjMenuItem});
			this.tSaveToolStripMenuItem.Name = "tSaveToolStripMenuItem";
			resources.ApplyResources(this.tSaveToolStripMenuItem, "tSaveToolStripMenuItem");
			// 
			// tSaveProjMenuItem
			// 
			this.tSaveProjMenuItem.Name = "tSaveProjMenuItem";
			resources.ApplyResources(this.tSaveProjMenuItem, "tSaveProjMenuItem");
			this.tSaveProjMenuItem.Click += new System.EventHandler(this.tSaveProjMenuItem_Click);
			// 
			// tSaveAsToolStripMenuItem
			// 
			this.tSaveAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSaveAsProjMenuItem});
			this.tSaveAsToolStripMenuItem.Name = "tSaveAsToolStripMenuItem";
			resources.ApplyResources(this.tSaveAsToolStripMenuItem, "tSaveAsToolStripMenuItem");
			// 
			// tSaveAsProjMenuItem
			// 
			this.tSaveAsProjMenuItem.Name = "tSaveAsProjMenuItem";
			resources.ApplyResources(this.tSaveAsProjMenuItem, "tSaveAsProjMenuItem");
			this.tSaveAsProjMenuItem.Click += new System.EventHandler(this.tSaveAsProjMenuItem_Click);
			// 
			// tExportToolStripMenuItem
			// 
			this.tExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSingleGraphToolStripMenuItem,
            this.tAllGraphToolStripMenuItem,
            this.tExportAllGraphMOSFETToolStripMenuItem});
			this.tExportToolStripMenuItem.Name = "tExportToolStripMenuItem";
			resources.ApplyResources(this.tExportToolStripMenuItem, "tExportToolStripMenuItem");
			// 
			// tSingleGraphToolStripMenuItem
			// 
			this.tSingleGraphToolStripMenuItem.Name = "tSingleGraphToolStripMenuItem";
			resources.ApplyResources(this.tSingleGraphToolStripMenuItem, "tSingleGraphToolStripMenuItem");
			this.tSingleGraphToolStripMenuItem.Click += new System.EventHandler(this.exportSingleGraphToolStripMenuItem_Click);
			// 
			// tAllGraphToolStripMenuItem
			// 
			this.tAllGraphToolStripMenuItem.Name = "tAllGraphToolStripMenuItem";
			resources.ApplyResources(this.tAllGraphToolStripMenuItem, "tAllGraphToolStripMenuItem");
			this.tAllGraphToolStripMenuItem.Click += new System.EventHandler(this.exportAllGraphToolStripMenuItem_Click);
			// 
			// tExportAllGraphMOSFETToolStripMenuItem
			// 
			this.tExportAllGraphMOSFETToolStripMenuItem.Name = "tExportAllGraphMOSFETToolStripMenuItem";
			resources.ApplyResources(this.tExportAllGraphMOSFETToolStripMenuItem, "tExportAllGraphMOSFETToolStripMenuItem");
			this.tExportAllGraphMOSFETToolStripMenuItem.Click += new System.EventHandler(this.exportAllGraphMOSFETToolStripMenuItem_Click);
			// 
			// tPrintToolStripMenuItem
			// 
			this.tPrintToolStripMenuItem.Name = "tPrintToolStripMenuItem";
			resources.ApplyResources(this.tPrintToolStripMenuItem, "tPrintToolStripMenuItem");
			this.tPrintToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// tGraphSettingMenuItem
			// 
			this.tGraphSettingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tLoadGSMenuItem,
            this.tSaveGSMenuItem});
			this.tGraphSettingMenuItem.Name = "tGraphSettingMenuItem";
			resources.ApplyResources(this.tGraphSettingMenuItem, "tGraphSettingMenuItem");
			// 
			// tLoadGSMenuItem
			// 
			this.tLoadGSMenuItem.Name = "tLoadGSMenuItem";
			resources.ApplyResources(this.tLoadGSMenuItem, "tLoadGSMenuItem");
			this.tLoadGSMenuItem.Click += new System.EventHandler(this.loadGSMenuItem_Click);
			// 
			// tSaveGSMenuItem
			// 
			this.tSaveGSMenuItem.Name = "tSaveGSMenuItem";
			resources.ApplyResources(this.tSaveGSMenuItem, "tSaveGSMenuItem");
			this.tSaveGSMenuItem.Click += new System.EventHandler(this.saveGSMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// tFinishMenuItem
			// 
			this.tFinishMenuItem.Name = "tFinishMenuItem";
			resources.ApplyResources(this.tFinishMenuItem, "tFinishMenuItem");
			this.tFinishMenuItem.Click += new System.EventHandler(this.finishMenuItem_Click);
			// 
			// tEditMenuItem
			// 
			this.tEditMenuItem.Name = "tEditMenuItem";
			resources.ApplyResources(this.tEditMenuItem, "tEditMenuItem");
			// 
			// tViewMenuItem
			// 
			this.tViewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tMagnifMenuItem,
            this.tFitMenuItem,
            this.tExpandMenuItem,
            this.tReduceMenuItem});
			this.tViewMenuItem.Name = "tViewMenuItem";
			resources.ApplyResources(this.tViewMenuItem, "tViewMenuItem");
			// 
			// tMagnifMenuItem
			// 
			this.tMagnifMenuItem.Name = "tMagnifMenuItem";
			resources.ApplyResources(this.tMagnifMenuItem, "tMagnifMenuItem");
			this.tMagnifMenuItem.Click += new System.EventHandler(this.magnifMenuItem_Click);
			// 
			// tFitMenuItem
			// 
			this.tFitMenuItem.Name = "tFitMenuItem";
			resources.ApplyResources(this.tFitMenuItem, "tFitMenuItem");
			this.tFitMenuItem.Click += new System.EventHandler(this.fitMenuItem_Click);
			// 
			// tExpandMenuItem
			// 
			this.tExpandMenuItem.Name = "tExpandMenuItem";
			resources.ApplyResources(this.tExpandMenuItem, "tExpandMenuItem");
			this.tExpandMenuItem.Click += new System.EventHandler(this.expandMenuItem_Click);
			// 
			// tReduceMenuItem
			// 
			this.tReduceMenuItem.Name = "tReduceMenuItem";
			resources.ApplyResources(this.tReduceMenuItem, "tReduceMenuItem");
			this.tReduceMenuItem.Click += new System.EventHandler(this.reduceMenuItem_Click);
			// 
			// tToolMenuItem
			// 
			this.tToolMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSettingMenuItem});
			this.tToolMenuItem.Name = "tToolMenuItem";
			resources.ApplyResources(this.tToolMenuItem, "tToolMenuItem");
			// 
			// tSettingMenuItem
			// 
			this.tSettingMenuItem.Name = "tSettingMenuItem";
			resources.ApplyResources(this.tSettingMenuItem, "tSettingMenuItem");
			this.tSettingMenuItem.Click += new System.EventHandler(this.settingMenuItem_Click);
			// 
			// tHelpMenuItem
			// 
			this.tHelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tLicenseMenuItem,
            this.tInfoMenuItem});
			this.tHelpMenuItem.Name = "tHelpMenuItem";
			resources.ApplyResources(this.tHelpMenuItem, "tHelpMenuItem");
			// 
			// tLicenseMenuItem
			// 
			this.tLicenseMenuItem.Name = "tLicenseMenuItem";
			resources.ApplyResources(this.tLicenseMenuItem, "tLicenseMenuItem");
			this.tLicenseMenuItem.Click += new System.EventHandler(this.licenseMenuItem_Click);
			// 
			// tInfoMenuItem
			// 
			this.tInfoMenuItem.Name = "tInfoMenuItem";
			resources.ApplyResources(this.tInfoMenuItem, "tInfoMenuItem");
			this.tInfoMenuItem.Click += new System.EventHandler(this.infoMenuItem_Click);
			// 
			// defValMenu
			// 
			this.defValMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.defValMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.dEditMenuItem,
            this.dViewMenuItem,
            this.dToolMenuItem,
            this.dHelpMenuItem});
			resources.ApplyResources(this.defValMenu, "defValMenu");
			this.defValMenu.Name = "defValMenu";
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dNewProjMenuItem,
            this.dOpenToolStripMenuItem,
            this.dSaveToolStripMenuItem,
            this.dSaveAsToolStripMenuItem,
            this.dExportToolStripMenuItem,
            this.dPrintToolStripMenuItem,
            this.dGraphSettingMenuItem,
            this.toolStripMenuItem3,
            this.dFinishMenuItem});
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			// 
			// dNewProjMenuItem
			// 
			this.dNewProjMenuItem.Name = "dNewProjMenuItem";
			resources.ApplyResources(this.dNewProjMenuItem, "dNewProjMenuItem");
			this.dNewProjMenuItem.Click += new System.EventHandler(this.newProjMenuItem_Click);
			// 
			// dOpenToolStripMenuItem
			// 
			this.dOpenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dOpenProjMenuItem});
			this.dOpenToolStripMenuItem.Name = "dOpenToolStripMenuItem";
			resources.ApplyResources(this.dOpenToolStripMenuItem, "dOpenToolStripMenuItem");
			// 
			// dOpenProjMenuItem
			// 
			this.dOpenProjMenuItem.Name = "dOpenProjMenuItem";
			resources.ApplyResources(this.dOpenProjMenuItem, "dOpenProjMenuItem");
			this.dOpenProjMenuItem.Click += new System.EventHandler(this.dOpenProjMenuItem_Click);
			// 
			// dSaveToolStripMenuItem
			// 
			this.dSaveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dSaveProjMenuItem});
			this.dSaveToolStripMenuItem.Name = "dSaveToolStripMenuItem";
			resources.ApplyResources(this.dSaveToolStripMenuItem, "dSaveToolStripMenuItem");
			// 
			// dSaveProjMenuItem
			// 
			this.dSaveProjMenuItem.Name = "dSaveProjMenuItem";
			resources.ApplyResources(this.dSaveProjMenuItem, "dSaveProjMenuItem");
			this.dSaveProjMenuItem.Click += new System.EventHandler(this.dSaveProjMenuItem_Click);
			// 
			// dSaveAsToolStripMenuItem
			// 
			this.dSaveAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dSaveAsProjMenuItem});
			this.dSaveAsToolStripMenuItem.Name = "dSaveAsToolStripMenuItem";
			resources.ApplyResources(this.dSaveAsToolStripMenuItem, "dSaveAsToolStripMenuItem");
			// 
			// dSaveAsProjMenuItem
			// 
			this.dSaveAsProjMenuItem.Name = "dSaveAsProjMenuItem";
			resources.ApplyResources(this.dSaveAsProjMenuItem, "dSaveAsProjMenuItem");
			this.dSaveAsProjMenuItem.Click += new System.EventHandler(this.dSaveAsProjMenuItem_Click);
			// 
			// dExportToolStripMenuItem
			// 
			this.dExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dSingleGraphToolStripMenuItem,
            this.dAllGraphToolStripMenuItem,
            this.dExportAllGraphMOSFETToolStripMenuItem});
			this.dExportToolStripMenuItem.Name = "dExportToolStripMenuItem";
			resources.ApplyResources(this.dExportToolStripMenuItem, "dExportToolStripMenuItem");
			// 
			// dSingleGraphToolStripMenuItem
			// 
			this.dSingleGraphToolStripMenuItem.Name = "dSingleGraphToolStripMenuItem";
			resources.ApplyResources(this.dSingleGraphToolStripMenuItem, "dSingleGraphToolStripMenuItem");
			this.dSingleGraphToolStripMenuItem.Click += new System.EventHandler(this.exportSingleGraphToolStripMenuItem_Click);
			// 
			// dAllGraphToolStripMenuItem
			// 
			this.dAllGraphToolStripMenuItem.Name = "dAllGraphToolStripMenuItem";
			resources.ApplyResources(this.dAllGraphToolStripMenuItem, "dAllGraphToolStripMenuItem");
			this.dAllGraphToolStripMenuItem.Click += new System.EventHandler(this.exportAllGraphToolStripMenuItem_Click);
			// 
			// dExportAllGraphMOSFETToolStripMenuItem
			// 
			this.dExportAllGraphMOSFETToolStripMenuItem.Name = "dExportAllGraphMOSFETToolStripMenuItem";
			resources.ApplyResources(this.dExportAllGraphMOSFETToolStripMenuItem, "dExportAllGraphMOSFETToolStripMenuItem");
			this.dExportAllGraphMOSFETToolStripMenuItem.Click += new System.EventHandler(this.exportAllGraphMOSFETToolStripMenuItem_Click);
			// 
			// dPrintToolStripMenuItem
			// 
			this.dPrintToolStripMenuItem.Name = "dPrintToolStripMenuItem";
			resources.ApplyResources(this.dPrintToolStripMenuItem, "dPrintToolStripMenuItem");
			this.dPrintToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// dGraphSettingMenuItem
			// 
			this.dGraphSettingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dLoadGSMenuItem,
            this.dSaveGSMenuItem});
			this.dGraphSettingMenuItem.Name = "dGraphSettingMenuItem";
			resources.ApplyResources(this.dGraphSettingMenuItem, "dGraphSettingMenuItem");
			// 
			// dLoadGSMenuItem
			// 
			this.dLoadGSMenuItem.Name = "dLoadGSMenuItem";
			resources.ApplyResources(this.dLoadGSMenuItem, "dLoadGSMenuItem");
			this.dLoadGSMenuItem.Click += new System.EventHandler(this.loadGSMenuItem_Click);
			// 
			// dSaveGSMenuItem
			// 
			this.dSaveGSMenuItem.Name = "dSaveGSMenuItem";
			resources.ApplyResources(this.dSaveGSMenuItem, "dSaveGSMenuItem");
			this.dSaveGSMenuItem.Click += new System.EventHandler(this.saveGSMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// dFinishMenuItem
			// 
			this.dFinishMenuItem.Name = "dFinishMenuItem";
			resources.ApplyResources(this.dFinishMenuItem, "dFinishMenuItem");
			this.dFinishMenuItem.Click += new System.EventHandler(this.finishMenuItem_Click);
			// 
			// dEditMenuItem
			// 
			this.dEditMenuItem.Name = "dEditMenuItem";
			resources.ApplyResources(this.dEditMenuItem, "dEditMenuItem");
			// 
			// dViewMenuItem
			// 
			this.dViewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dMagnifMenuItem,
            this.dFitMenuItem,
            this.dExpandMenuItem,
            this.dReduceMenuItem});
			this.dViewMenuItem.Name = "dViewMenuItem";
			resources.ApplyResources(this.dViewMenuItem, "dViewMenuItem");
			// 
			// dMagnifMenuItem
			// 
			this.dMagnifMenuItem.Name = "dMagnifMenuItem";
			resources.ApplyResources(this.dMagnifMenuItem, "dMagnifMenuItem");
			this.dMagnifMenuItem.Click += new System.EventHandler(this.magnifMenuItem_Click);
			// 
			// dFitMenuItem
			// 
			this.dFitMenuItem.Name = "dFitMenuItem";
			resources.ApplyResources(this.dFitMenuItem, "dFitMenuItem");
			this.dFitMenuItem.Click += new System.EventHandler(this.fitMenuItem_Click);
			// 
			// dExpandMenuItem
			// 
			this.dExpandMenuItem.Name = "dExpandMenuItem";
			resources.ApplyResources(this.dExpandMenuItem, "dExpandMenuItem");
			this.dExpandMenuItem.Click += new System.EventHandler(this.expandMenuItem_Click);
			// 
			// dReduceMenuItem
			// 
			this.dReduceMenuItem.Name = "dReduceMenuItem";
			resources.ApplyResources(this.dReduceMenuItem, "dReduceMenuItem");
			this.dReduceMenuItem.Click += new System.EventHandler(this.reduceMenuItem_Click);
			// 
			// dToolMenuItem
			// 
			this.dToolMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dSettingMenuItem});
			this.dToolMenuItem.Name = "dToolMenuItem";
			resources.ApplyResources(this.dToolMenuItem, "dToolMenuItem");
			// 
			// dSettingMenuItem
			// 
			this.dSettingMenuItem.Name = "dSettingMenuItem";
			resources.ApplyResources(this.dSettingMenuItem, "dSettingMenuItem");
			this.dSettingMenuItem.Click += new System.EventHandler(this.settingMenuItem_Click);
			// 
			// dHelpMenuItem
			// 
			this.dHelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dLicenseMenuItem,
            this.dInfoMenuItem});
			this.dHelpMenuItem.Name = "dHelpMenuItem";
			resources.ApplyResources(this.dHelpMenuItem, "dHelpMenuItem");
			// 
			// dLicenseMenuItem
			// 
			this.dLicenseMenuItem.Name = "dLicenseMenuItem";
			resources.ApplyResources(this.dLicenseMenuItem, "dLicenseMenuItem");
			this.dLicenseMenuItem.Click += new System.EventHandler(this.licenseMenuItem_Click);
			// 
			// dInfoMenuItem
			// 
			this.dInfoMenuItem.Name = "dInfoMenuItem";
			resources.ApplyResources(this.dInfoMenuItem, "dInfoMenuItem");
			this.dInfoMenuItem.Click += new System.EventHandler(this.infoMenuItem_Click);
			// 
			// pictPanel
			// 
			resources.ApplyResources(this.pictPanel, "pictPanel");
			this.pictPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.pictPanel.Controls.Add(this.pictGraph);
			this.pictPanel.Name = "pictPanel";
			this.pictPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictPanel_DragDrop);
			this.pictPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictPanel_DragEnter);
			// 
			// gScaleTxtBox
			// 
			resources.ApplyResources(this.gScaleTxtBox, "gScaleTxtBox");
			this.gScaleTxtBox.Name = "gScaleTxtBox";
			this.gScaleTxtBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gScaleTxtBox_KeyDown);
			this.gScaleTxtBox.Leave += new System.EventHandler(this.gScaleTxtBox_Leave);
			// 
			// scaleMinusButton
			// 
			resources.ApplyResources(this.scaleMinusButton, "scaleMinusButton");
			this.scaleMinusButton.Name = "scaleMinusButton";
			this.scaleMinusButton.UseVisualStyleBackColor = true;
			this.scaleMinusButton.Click += new System.EventHandler(this.scaleMinusButton_Click);
			// 
			// scalePlusButton
			// 
			resources.ApplyResources(this.scalePlusButton, "scalePlusButton");
			this.scalePlusButton.Name = "scalePlusButton";
			this.scalePlusButton.UseVisualStyleBackColor = true;
			this.scalePlusButton.Click += new System.EventHandler(this.scalePlusButton_Click);
			// 
			// scaleLabel
			// 
			resources.ApplyResources(this.scaleLabel, "scaleLabel");
			this.scaleLabel.Name = "scaleLabel";
			// 
			// fitWindowButton
			// 
			resources.ApplyResources(this.fitWindowButton, "fitWindowButton");
			this.fitWindowButton.Name = "fitWindowButton";
			this.fitWindowButton.UseVisualStyleBackColor = true;
			this.fitWindowButton.Click += new System.EventHandler(this.fitWindowButton_Click);
			// 
			// captureTimer
			// 
			this.captureTimer.Interval = 3000;
			this.captureTimer.Tick += new System.EventHandler(this.captureTimer_Tick);
			// 
			// openRDSFileDialog
			// 
			resources.ApplyResources(this.openRDSFileDialog, "openRDSFileDialog");
			// 
			// projMenu
			// 
			this.projMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.projMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pFileMenuItem,
            this.pViewMenuItem,
            this.pImageMenuItem,
            this.pToolMenuItem,
            this.pHelpMenuItem});
			resources.ApplyResources(this.projMenu, "projMenu");
			this.projMenu.Name = "projMenu";
			// 
			// pFileMenuItem
			// 
			this.pFileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pNewProjMenuItem,
            this.pOpenToolStripMenuItem,
            this.pSaveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.pExportToolStripMenuItem,
            this.pPrintToolStripMenuItem,
            this.toolStripMenuItem4,
            this.pFinishMenuItem});
			this.pFileMenuItem.Name = "pFileMenuItem";
			resources.ApplyResources(this.pFileMenuItem, "pFileMenuItem");
			// 
			// pNewProjMenuItem
			// 
			this.pNewProjMenuItem.Name = "pNewProjMenuItem";
			resources.ApplyResources(this.pNewProjMenuItem, "pNewProjMenuItem");
			this.pNewProjMenuItem.Click += new System.EventHandler(this.newProjMenuItem_Click);
			// 
			// pOpenToolStripMenuItem
			// 
			this.pOpenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pOpenProjMenuItem,
            this.pOpenGraphMenuItem});
			this.pOpenToolStripMenuItem.Name = "pOpenToolStripMenuItem";
			resources.ApplyResources(this.pOpenToolStripMenuItem, "pOpenToolStripMenuItem");
			// 
			// pOpenProjMenuItem
			// 
			this.pOpenProjMenuItem.Name = "pOpenProjMenuItem";
			resources.ApplyResources(this.pOpenProjMenuItem, "pOpenProjMenuItem");
			this.pOpenProjMenuItem.Click += new System.EventHandler(this.pOpenProjMenuItem_Click);
			// 
			// pOpenGraphMenuItem
			// 
			this.pOpenGraphMenuItem.Name = "pOpenGraphMenuItem";
			resources.ApplyResources(this.pOpenGraphMenuItem, "pOpenGraphMenuItem");
			this.pOpenGraphMenuItem.Click += new System.EventHandler(this.pOpenGraphMenuItem_Click);
			// 
			// pSaveToolStripMenuItem
			// 
			this.pSaveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pSaveProjMenuItem});
			this.pSaveToolStripMenuItem.Name = "pSaveToolStripMenuItem";
			resources.ApplyResources(this.pSaveToolStripMenuItem, "pSaveToolStripMenuItem");
			// 
			// pSaveProjMenuItem
			// 
			this.pSaveProjMenuItem.Name = "pSaveProjMenuItem";
			resources.ApplyResources(this.pSaveProjMenuItem, "pSaveProjMenuItem");
			this.pSaveProjMenuItem.Click += new System.EventHandler(this.pSaveProjMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pSaveAsProjMenuItem,
            this.pSaveGraphMenuItem,
            this.pSaveSingleGraphMenuItem});
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
			// 
			// pSaveAsProjMenuItem
			// 
			this.pSaveAsProjMenuItem.Name = "pSaveAsProjMenuItem";
			resources.ApplyResources(this.pSaveAsProjMenuItem, "pSaveAsProjMenuItem");
			this.pSaveAsProjMenuItem.Click += new System.EventHandler(this.pSaveAsProjMenuItem_Click);
			// 
			// pSaveGraphMenuItem
			// 
			this.pSaveGraphMenuItem.Name = "pSaveGraphMenuItem";
			resources.ApplyResources(this.pSaveGraphMenuItem, "pSaveGraphMenuItem");
			this.pSaveGraphMenuItem.Click += new System.EventHandler(this.pSaveGraphMenuItem_Click);
			// 
			// pSaveSingleGraphMenuItem
			// 
			this.pSaveSingleGraphMenuItem.Name = "pSaveSingleGraphMenuItem";
			resources.ApplyResources(this.pSaveSingleGraphMenuItem, "pSaveSingleGraphMenuItem");
			this.pSaveSingleGraphMenuItem.Click += new System.EventHandler(this.pSaveSingleGraphMenuItem_Click);
			// 
			// pExportToolStripMenuItem
			// 
			this.pExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pExportSingleGraphToolStripMenuItem,
            this.pExportAllGraphToolStripMenuItem,
            this.pExportAllGraphMOSFETToolStripMenuItem});
			this.pExportToolStripMenuItem.Name = "pExportToolStripMenuItem";
			resources.ApplyResources(this.pExportToolStripMenuItem, "pExportToolStripMenuItem");
			// 
			// pExportSingleGraphToolStripMenuItem
			// 
			this.pExportSingleGraphToolStripMenuItem.Name = "pExportSingleGraphToolStripMenuItem";
			resources.ApplyResources(this.pExportSingleGraphToolStripMenuItem, "pExportSingleGraphToolStripMenuItem");
			this.pExportSingleGraphToolStripMenuItem.Click += new System.EventHandler(this.exportSingleGraphToolStripMenuItem_Click);
			// 
			// pExportAllGraphToolStripMenuItem
			// 
			this.pExportAllGraphToolStripMenuItem.Name = "pExportAllGraphToolStripMenuItem";
			resources.ApplyResources(this.pExportAllGraphToolStripMenuItem, "pExportAllGraphToolStripMenuItem");
			this.pExportAllGraphToolStripMenuItem.Click += new System.EventHandler(this.exportAllGraphToolStripMenuItem_Click);
			// 
			// pExportAllGraphMOSFETToolStripMenuItem
			// 
			resources.ApplyResources(this.pExportAllGraphMOSFETToolStripMenuItem, "pExportAllGraphMOSFETToolStripMenuItem");
			this.pExportAllGraphMOSFETToolStripMenuItem.Name = "pExportAllGraphMOSFETToolStripMenuItem";
			this.pExportAllGraphMOSFETToolStripMenuItem.Click += new System.EventHandler(this.exportAllGraphMOSFETToolStripMenuItem_Click);
			// 
			// pPrintToolStripMenuItem
			// 
			this.pPrintToolStripMenuItem.Name = "pPrintToolStripMenuItem";
			resources.ApplyResources(this.pPrintToolStripMenuItem, "pPrintToolStripMenuItem");
			this.pPrintToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			// 
			// pFinishMenuItem
			// 
			this.pFinishMenuItem.Name = "pFinishMenuItem";
			resources.ApplyResources(this.pFinishMenuItem, "pFinishMenuItem");
			this.pFinishMenuItem.Click += new System.EventHandler(this.finishMenuItem_Click);
			// 
			// pViewMenuItem
			// 
			this.pViewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pMagnifMenuItem,
            this.pFitMenuItem,
            this.pExpandMenuItem,
            this.pReduceMenuItem});
			this.pViewMenuItem.Name = "pViewMenuItem";
			resources.ApplyResources(this.pViewMenuItem, "pViewMenuItem");
			// 
			// pMagnifMenuItem
			// 
			this.pMagnifMenuItem.Name = "pMagnifMenuItem";
			resources.ApplyResources(this.pMagnifMenuItem, "pMagnifMenuItem");
			this.pMagnifMenuItem.Click += new System.EventHandler(this.magnifMenuItem_Click);
			// 
			// pFitMenuItem
			// 
			this.pFitMenuItem.Name = "pFitMenuItem";
			resources.ApplyResources(this.pFitMenuItem, "pFitMenuItem");
			this.pFitMenuItem.Click += new System.EventHandler(this.fitMenuItem_Click);
			// 
			// pExpandMenuItem
			// 
			this.pExpandMenuItem.Name = "pExpandMenuItem";
			resources.ApplyResources(this.pExpandMenuItem, "pExpandMenuItem");
			this.pExpandMenuItem.Click += new System.EventHandler(this.expandMenuItem_Click);
			// 
			// pReduceMenuItem
			// 
			this.pReduceMenuItem.Name = "pReduceMenuItem";
			resources.ApplyResources(this.pReduceMenuItem, "pReduceMenuItem");
			this.pReduceMenuItem.Click += new System.EventHandler(this.reduceMenuItem_Click);
			// 
			// pImageMenuItem
			// 
			this.pImageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pRangeCapMenuItem});
			this.pImageMenuItem.Name = "pImageMenuItem";
			resources.ApplyResources(this.pImageMenuItem, "pImageMenuItem");
			// 
			// pRangeCapMenuItem
			// 
			this.pRangeCapMenuItem.Name = "pRangeCapMenuItem";
			resources.ApplyResources(this.pRangeCapMenuItem, "pRangeCapMenuItem");
			this.pRangeCapMenuItem.Click += new System.EventHandler(this.pRangeCapMenuItem_Click);
			// 
			// pToolMenuItem
			// 
			this.pToolMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pSettingMenuItem,
            this.pDeviceMenuItem});
			this.pToolMenuItem.Name = "pToolMenuItem";
			resources.ApplyResources(this.pToolMenuItem, "pToolMenuItem");
			// 
			// pSettingMenuItem
			// 
			this.pSettingMenuItem.Name = "pSettingMenuItem";
			resources.ApplyResources(this.pSettingMenuItem, "pSettingMenuItem");
			this.pSettingMenuItem.Click += new System.EventHandler(this.settingMenuItem_Click);
			// 
			// pDeviceMenuItem
			// 
			this.pDeviceMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pConvertMos2MenuItem,
            this.pConvertDio2MenuItem});
			this.pDeviceMenuItem.Name = "pDeviceMenuItem";
			resources.ApplyResources(this.pDeviceMenuItem, "pDeviceMenuItem");
			// 
			// pConvertMos2MenuItem
			// 
			this.pConvertMos2MenuItem.Name = "pConvertMos2MenuItem";
			resources.ApplyResources(this.pConvertMos2MenuItem, "pConvertMos2MenuItem");
			this.pConvertMos2MenuItem.Click += new System.EventHandler(this.pConvertMos2MenuItem_Click);
			// 
			// pConvertDio2MenuItem
			// 
			this.pConvertDio2MenuItem.Name = "pConvertDio2MenuItem";
			resources.ApplyResources(this.pConvertDio2MenuItem, "pConvertDio2MenuItem");
			this.pConvertDio2MenuItem.Click += new System.EventHandler(this.pConvertDio2MenuItem_Click);
			// 
			// pHelpMenuItem
			// 
			this.pHelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pLicenseMenuItem,
            this.pInfoMenuItem});
			this.pHelpMenuItem.Name = "pHelpMenuItem";
			resources.ApplyResources(this.pHelpMenuItem, "pHelpMenuItem");
			// 
			// pLicenseMenuItem
			// 
			this.pLicenseMenuItem.Name = "pLicenseMenuItem";
			resources.ApplyResources(this.pLicenseMenuItem, "pLicenseMenuItem");
			this.pLicenseMenuItem.Click += new System.EventHandler(this.licenseMenuItem_Click);
			// 
			// pInfoMenuItem
			// 
			this.pInfoMenuItem.Name = "pInfoMenuItem";
			resources.ApplyResources(this.pInfoMenuItem, "pInfoMenuItem");
			this.pInfoMenuItem.Click += new System.EventHandler(this.infoMenuItem_Click);
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// printPreviewDialog
			// 
			resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
			this.printPreviewDialog.Document = this.printDocument;
			this.printPreviewDialog.Name = "printPreviewDialog";
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			this.printDialog.UseEXDialog = true;
			// 
			// debugGraphDataButton
			// 
			resources.ApplyResources(this.debugGraphDataButton, "debugGraphDataButton");
			this.debugGraphDataButton.Name = "debugGraphDataButton";
			this.debugGraphDataButton.UseVisualStyleBackColor = true;
			this.debugGraphDataButton.Click += new System.EventHandler(this.debugGraphDataButton_Click);
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.debugGraphDataButton);
			this.Controls.Add(this.projMenu);
			this.Controls.Add(this.fitWindowButton);
			this.Controls.Add(this.scaleLabel);
			this.Controls.Add(this.scalePlusButton);
			this.Controls.Add(this.scaleMinusButton);
			this.Controls.Add(this.gScaleTxtBox);
			this.Controls.Add(this.pictPanel);
			this.Controls.Add(this.InfoTextBox);
			this.Controls.Add(this.InfoTextBoxBack);
			this.Controls.Add(this.ColorInfoTextBox);
			this.Controls.Add(this.controlTab);
			this.Controls.Add(this.graphMenu);
			this.Controls.Add(this.traceMenu);
			this.Controls.Add(this.defValMenu);
			this.KeyPreview = true;
			this.MainMenuStrip = this.graphMenu;
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseWheel);
			((System.ComponentModel.ISupportInitialize)(this.pictGraph)).EndInit();
			this.controlTab.ResumeLayout(false);
			this.projectPage.ResumeLayout(false);
			this.projectPage.PerformLayout();
			this.OptionPanel.ResumeLayout(false);
			this.OptionPanel.PerformLayout();
			this.scaleInfoPanel.ResumeLayout(false);
			this.scaleInfoPanel.PerformLayout();
			this.constPanel.ResumeLayout(false);
			this.constPanel.PerformLayout();
			this.graphPage.ResumeLayout(false);
			this.graphPage.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tracePage.ResumeLayout(false);
			this.tracePage.PerformLayout();
			this.panel11.ResumeLayout(false);
			this.pnlView.ResumeLayout(false);
			this.pnlView.PerformLayout();
			this.tracePanel.ResumeLayout(false);
			this.tracePanel.PerformLayout();
			this.pnlPlot.ResumeLayout(false);
			this.pnlPlot.PerformLayout();
			this.linearPanel.ResumeLayout(false);
			this.linearPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.plotNumBox)).EndInit();
			this.listPanel.ResumeLayout(false);
			this.listPanel.PerformLayout();
			this.isoPanel.ResumeLayout(false);
			this.isoPanel.PerformLayout();
			this.valuePage.ResumeLayout(false);
			this.valuePage.PerformLayout();
			this.debugPanel.ResumeLayout(false);
			this.debugPanel.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.yDetectNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDiffThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xDetectNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numThresholdGroup)).EndInit();
			this.outputDataPanel.ResumeLayout(false);
			this.outputDataPanel.PerformLayout();
			this.directionPanel.ResumeLayout(false);
			this.directionPanel.PerformLayout();
			this.formatPanel.ResumeLayout(false);
			this.formatPanel.PerformLayout();
			this.delimiterPanel.ResumeLayout(false);
			this.delimiterPanel.PerformLayout();
			this.panel9.ResumeLayout(false);
			this.sweep2Panel.ResumeLayout(false);
			this.sweep2Panel.PerformLayout();
			this.graphMenu.ResumeLayout(false);
			this.graphMenu.PerformLayout();
			this.traceMenu.ResumeLayout(false);
			this.traceMenu.PerformLayout();
			this.defValMenu.ResumeLayout(false);
			this.defValMenu.PerformLayout();
			this.pictPanel.ResumeLayout(false);
			this.pictPanel.PerformLayout();
			this.projMenu.ResumeLayout(false);
			this.projMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
