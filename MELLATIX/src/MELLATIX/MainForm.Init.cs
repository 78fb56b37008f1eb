/*
 * Sets up the main window and loads graph images. On load it fills the combo box lists, reads a
 * config file to create the device generator, creates the project and image processor, applies the
 * license flags to controls, and shows a splash screen meanwhile. initVar resets the controls of
 * the current graph to their defaults, enabling each one according to the license. An image from a
 * file, the clipboard path or trimming goes through loadImageBmp, which copies it into graphData,
 * detects the background threshold and frame corner, and enters area adjustment. Layout helpers
 * move, widen or shrink controls so that neighbours do not overlap.
 */
using MELLATIX;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace MELLATIX
{
	public partial class MainForm : Form
	{
		private void ShowPictBtn_Click(object sender, EventArgs e)
		{
			this.openFileDialog.FileName = "";
			this.openFileDialog.Filter = "All images|*.bmp;*.bib;*.jpg;*.jpeg;*.jpe;*.jfif;*.gif;*.png|Bitmap File(*.bmp;*.bib)|*.bmp;*.bib|JPEG(*.jpg;*.jpeg;*.jpe;*.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif|GIF(*.gif)|*.gif|PNG(*.png)|*.png";
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.loadImageFile(this.openFileDialog.FileName);
				this.openFileDialog.InitialDirectory = "";
			}
		}

		private void savePictBtn_Click(object sender, EventArgs e)
		{
			if (this.graphData.mBmp != null)
			{
				this.saveFileDialog.FileName = this.project.getGraphName(this.project.getCurrentID());
				this.saveFileDialog.DefaultExt = "bmp";
				this.saveFileDialog.Filter = "Bitmap|*.bmp;*.bib|PNG|*.png|JPEG|*.jpg;*.jpeg;*.jpe;*.jfif|GIF|*.gif|All images|*.bmp;*.bib;*.jpg;*.jpeg;*.jpe;*.jfif;*.gif;*.png";
				// Any result other than Cancel is taken as confirmation.
				if (this.saveFileDialog.ShowDialog() != DialogResult.Cancel)
				{
					// rotateGraph leaves the full-resolution turned image in scaledBmp, and that
					// is what gets saved; scaleChange runs afterwards for the view.
					this.rotateGraph();
					if (this.imgProc.saveImageFile(this.scaledBmp, this.saveFileDialog.FileName, this.saveFileDialog.FilterIndex, this.messageLang))
					{
						Util.showInfoMessage(this.saveFileDialog.FileName + Environment.NewLine + this.messageLang.getString("TraM0001_saveimage"));
					}
					this.scaleChange();
					return;
				}
			}
			else
			{
				Util.showWarningMessage(this.messageLang.getString("TraE0001a_nonimage") + Environment.NewLine + this.messageLang.getString("TraE0001b_nonimage"));
			}
		}

		private void sendPictBtn_Click(object sender, EventArgs e)
		{
			if (this.graphData.mBmp != null)
			{
				this.rotateGraph();
				Bitmap bitmap = new Bitmap(this.scaledBmp);
				Clipboard.SetImage(bitmap); // not disposed: Mono's clipboard hands this bitmap out when it is pasted
				this.scaleChange();
				return;
			}
			Util.showWarningMessage(this.messageLang.getString("TraE0001a_nonimage") + Environment.NewLine + this.messageLang.getString("TraE0001b_nonimage"));
		}

		private void loadImageFile(string filePath)
		{
			Bitmap bitmap = this.imgProc.readImageFile(filePath, this.messageLang);
			if (bitmap != null)
			{
				// The picture box and loadImageBmp each get their own copy, because loadImageBmp
				// disposes its argument. The loaded bitmap is disposed here afterwards.
				this.pictGraph.Image = new Bitmap(bitmap);
				this.loadImageBmp(new Bitmap(bitmap));
				this.graphData.graphPath = filePath;
				bitmap.Dispose();
				// A full collection that also runs pending finalizers frees the memory of bitmaps
				// replaced by the load at once.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
			}
		}

		/// <summary>
		/// Takes ownership of bitmap and disposes it at the end, so callers pass a copy. The
		/// picture box, mBmp and backBmp each get a separate copy. Order matters: initVar(true)
		/// clears the working rectangle, detectBackColor builds scaledBmp and mBmpBW,
		/// detectCorner(true, false) sets the working rectangle from the detected frame, and only
		/// then are the view scaled and area adjustment entered.
		/// </summary>
		private void loadImageBmp(Bitmap bitmap)
		{
			this.txtLog.Text = "";
			if (this.graphData == null)
			{
				this.graphData = new CGraphData(CGraphData.DEFAULT_NAME);
			}
			this.graphData.initTraceData();
			this.graphData.initGraphVal();
			this.changeAppStatus(MainForm.Status.nonImage);
			this.pictGraph.Image = new Bitmap(bitmap);
			this.graphData.mBmp = new Bitmap(bitmap);
			this.backBmp = new Bitmap(bitmap);
			// initVar leaves the state at editProject; it is switched to adjustArea below, once
			// detection has finished.
			this.initVar(true);
			this.detectBackColor();
			this.detectCorner(true, false);
			this.setInitControl();
			this.scaleChange();
			this.changeAppStatus(MainForm.Status.adjustArea);
			this.drawGraph(false);
			this.leftRadioButton.Checked = true;
			this.showChartTypePanel();
			if (bitmap != null)
			{
				bitmap.Dispose();
			}
		}

		/// <summary>
		/// Sets defaults: 0 plot points and 70 for both detection counts. appEnabled gates almost
		/// every control; fileEnabled gates the open and save items.
		/// </summary>
		private void initVar(bool isResetAdjustRect)
		{
			int plotNum = 0;
			int detectNum = 70;
			bool appEnabled = this.licenseData.isEnabledApp();
			bool fileEnabled = this.licenseData.isOfficial() || this.licenseData.isTrialOnly();
			this.project.getProjectType();
			if (appEnabled)
			{
				// Trace data is cleared only when the application is enabled.
				this.initTraceVar();
				this.graphData.initGraphVal();
			}
			this.nowAngle = 0f;
			this.gScaleTxtBox.Text = "1.0";
			this.prevSelectedPoint = 0;
			this.showAngWindow = false;
			this.pOpenToolStripMenuItem.Enabled = (fileEnabled && appEnabled);
			this.pSaveToolStripMenuItem.Enabled = (fileEnabled && appEnabled);
			this.gOpenToolStripMenuItem.Enabled = fileEnabled;
			this.gSaveToolStripMenuItem.Enabled = fileEnabled;
			this.tOpenToolStripMenuItem.Enabled = fileEnabled;
			this.tSaveToolStripMenuItem.Enabled = fileEnabled;
			this.dOpenToolStripMenuItem.Enabled = fileEnabled;
			this.dSaveToolStripMenuItem.Enabled = fileEnabled;
			this.saveAsToolStripMenuItem.Enabled = (fileEnabled && appEnabled);
			this.gSaveAsToolStripMenuItem.Enabled = this.saveAsToolStripMenuItem.Enabled;
			this.tSaveAsToolStripMenuItem.Enabled = this.saveAsToolStripMenuItem.Enabled;
			this.dSaveAsToolStripMenuItem.Enabled = this.saveAsToolStripMenuItem.Enabled;
			this.pRangeCapMenuItem.Enabled = appEnabled;
			this.gReadMenuItem.Enabled = appEnabled;
			this.gFileSelectMenuItem.Enabled = appEnabled;
			this.gClipBordMenuItem.Enabled = appEnabled;
			this.gWindowCapMenuItem.Enabled = appEnabled;
			this.gRangeCapMenuItem.Enabled = appEnabled;
			this.gRotateMenuItem.Enabled = appEnabled;
			this.gFlipHrizontalMenuItem.Enabled = appEnabled;
			this.gFlipVerticalMenuItem.Enabled = appEnabled;
			this.gTrimmingMenuItem.Enabled = appEnabled;
			this.typeComboBox.Enabled = appEnabled;
			this.addGraphButton.Enabled = appEnabled;
			this.deleteGraphButton.Enabled = appEnabled;
			this.changeNameButton.Enabled = appEnabled;
			this.pNewProjMenuItem.Enabled = appEnabled;
			this.gNewProjMenuItem.Enabled = appEnabled;
			this.tNewProjMenuItem.Enabled = appEnabled;
			this.dNewProjMenuItem.Enabled = appEnabled;
			this.pExportToolStripMenuItem.Enabled = appEnabled;
			this.gExportToolStripMenuItem.Enabled = appEnabled;
			this.tExportToolStripMenuItem.Enabled = appEnabled;
			this.dExportToolStripMenuItem.Enabled = appEnabled;
			this.exportAllGraphbutton.Enabled = appEnabled;
			this.saveAllImageButton1.Enabled = appEnabled;
			this.showPictBtn.Enabled = appEnabled;
			this.savePictBtn.Enabled = appEnabled;
			this.sendPictBtn.Enabled = appEnabled;
			this.fitWindowButton.Enabled = appEnabled;
			this.xZeroTextBox.Text = "";
			this.xZeroTextBox.Enabled = appEnabled;
			this.xFullTextBox.Text = "";
			this.xFullTextBox.Enabled = appEnabled;
			// Index 6 is the "*1" entry of the unit list built in MainForm_Load, i.e. no prefix.
			this.xUnitComboBox.SelectedIndex = 6;
			this.xUnitComboBox.Enabled = appEnabled;
			// Index 0 is the blank entry, meaning no fixed number of decimals.
			this.decNumComboBox.SelectedIndex = 0;
			this.decNumComboBox.Enabled = appEnabled;
			this.decNumComboBoxY.SelectedIndex = 0;
			// Y decimals start disabled because "same as X" is checked just below.
			this.decNumComboBoxY.Enabled = false;
			this.cboxSameAsX.Checked = true;
			this.cboxSameAsX.Enabled = appEnabled;
			this.xScaleComboBox.SelectedIndex = 0;
			this.xScaleComboBox.Enabled = appEnabled;
			this.yZeroTextBox.Text = "";
			this.yZeroTextBox.Enabled = appEnabled;
			this.yFullTextBox.Text = "";
			this.yFullTextBox.Enabled = appEnabled;
			this.yUnitComboBox.SelectedIndex = 6;
			this.yUnitComboBox.Enabled = appEnabled;
			this.yScaleComboBox.SelectedIndex = 0;
			this.yScaleComboBox.Enabled = appEnabled;
			this.decadePtTextBox.Text = "";
			this.recomNumPnt.Text = "";
			this.recomStep.Text = "";
			this.addTraceButton.Enabled = appEnabled;
			this.deleteTraceButton.Enabled = appEnabled;
			this.reTraceButton.Enabled = appEnabled;
			this.cancelTraceButton.Enabled = appEnabled;
			this.connectLineButton.Enabled = appEnabled;
			this.blackFitCheckBox.Enabled = appEnabled;
			this.xLinearCheckBox.Enabled = appEnabled;
			this.leftRetryButton.Enabled = appEnabled;
			this.rightRetryButton.Enabled = appEnabled;
			this.areaRetryButton.Enabled = appEnabled;
			this.leftDeleteButton.Enabled = appEnabled;
			this.rightDeleteButton.Enabled = appEnabled;
			this.areaDeleteButton.Enabled = appEnabled;
			this.traceListBox.Enabled = appEnabled;
			this.upTraceButton.Enabled = appEnabled;
			this.downTraceButton.Enabled = appEnabled;
			this.recomPlotRdoBtn.Enabled = appEnabled;
			this.chartTypeCmbBox.Enabled = appEnabled;
			this.chartTypeCmbBox.SelectedIndex = 0;
			this.deletePointButton.Enabled = false;
			this.addPointButton.Enabled = false;
			this.plotRetryButton.Enabled = appEnabled;
			this.plotListView.Enabled = appEnabled;
			this.upPlotBtn.Enabled = appEnabled;
			this.leftPlotBtn.Enabled = appEnabled;
			this.rightPlotBtn.Enabled = appEnabled;
			this.downPlotBtn.Enabled = appEnabled;
			this.innerCheckBox.Enabled = appEnabled;
			this.axisCheckBox.Enabled = appEnabled;
			this.traceLineMCheckBox.Enabled = appEnabled;
			this.traceLineSCheckBox.Enabled = appEnabled;
			this.traceLineDCheckBox.Enabled = appEnabled;
			this.plotCheckBox.Enabled = appEnabled;
			this.invalidCheckBox.Enabled = appEnabled;
			this.lineValCheckBox.Enabled = appEnabled;
			this.onlyValidCheckBox.Enabled = appEnabled;
			this.exportButton.Enabled = appEnabled;
			this.openCheckBox.Enabled = appEnabled;
			this.openCheckBox.Checked = appEnabled;
			this.chartCheckBox.Enabled = appEnabled;
			this.chartCheckBox.Checked = appEnabled;
			this.commaRdoBtn.Enabled = appEnabled;
			this.tabRdoBtn.Enabled = appEnabled;
			this.csvRdoBtn.Enabled = appEnabled;
			this.excelRdoBtn.Enabled = appEnabled;
			this.lineValCheckBox.Checked = true;
			this.onlyValidCheckBox.Checked = true;
			this.innerCheckBox.Checked = true;
			this.traceLineMCheckBox.Checked = true;
			this.traceLineSCheckBox.Checked = true;
			this.plotCheckBox.Checked = true;
			this.invalidCheckBox.Checked = true;
			this.csvRdoBtn.Checked = true;
			// The comma and tab options are enabled here whatever the license.
			this.commaRdoBtn.Enabled = true;
			this.tabRdoBtn.Enabled = true;
			this.commaRdoBtn.Checked = true;
			this.verticalRdoBtn.Checked = true;
			this.plotNumBox.Text = this.recomNumPnt.Text;
			// The numeric Value set here follows the Text assignment above it.
			this.plotNumBox.Value = (decimal)plotNum;
			this.xDetectNum.Value = (decimal)detectNum;
			this.yDetectNum.Value = (decimal)detectNum;
			this.alreadyFitDecade = false;
			if (isResetAdjustRect)
			{
				// When isResetAdjustRect is false, the current working rectangle is kept.
				this.adjustingRect = default(Rectangle);
			}
			this.connectPoints = new ArrayList();
			this.threePoints = new MainForm.ThreePointInfo[4];
			this.connectAddIndex = new ArrayList();
			this.changeAppStatus(MainForm.Status.editProject);
			this.Adjustment_ComponentLocation();
		}

		private void setTitleText(string projectFilePath)
		{
			// An empty or null path clears projectPath and shows the bare title.
			if (string.IsNullOrEmpty(projectFilePath))
			{
				this.projectPath = "";
				base.Text = "ELRAVO";
				return;
			}
			this.projectPath = projectFilePath;
			base.Text = Path.GetFileName(projectFilePath) + " - ELRAVO";
		}

		private void initTraceVar()
		{
			// The verticals array keeps its length; only its entries are cleared.
			VerticalLine[] lines = this.verticals;
			if (lines != null)
			{
				Array.Clear(lines, 0, lines.Length);
			}
			this.initPlotListView();
			this.traceListBox.Items.Clear();
			this.graphData.initTraceData();
			// Controls are removed from the end, because removing one shifts the indices of those
			// after it.
			for (int i = this.sweep2Panel.Controls.Count - 1; i >= 0; i--)
			{
				Control control = this.sweep2Panel.Controls[i];
				this.sweep2Panel.Controls.Remove(control);
			}
			CGraphData data = this.graphData;
			// Only the first sweep label and text box of graphData are put back, at fixed
			// positions.
			Label label = data.mSweep2Label[0];
			TextBox textBox = data.mSweep2TextBox[0];
			textBox.TabIndex = 0;
			textBox.TabStop = true;
			textBox.Enter += this.s2TextBoxModel_Enter;
			textBox.TextChanged += this.s2TextBoxModel_TextChanged;
			this.sweep2Panel.Controls.Add(label);
			this.sweep2Panel.Controls.Add(textBox);
			label.Left = 10;
			label.Top = 18;
			textBox.Left = 27;
			textBox.Top = 15;
			textBox.Enabled = true;
		}

		private void setInitControl()
		{
			this.setAllTraceButtonEnable(true);
			this.originalRadioButton.Checked = true;
			this.decideGraphAreaButton.Enabled = true;
			this.cancelAdjustButton.Enabled = true;
			this.threePButton.Enabled = true;
			this.areaDetectButton.Enabled = true;
			this.areaDetectFrameButton.Enabled = true;
			this.cancelTraceButton.Enabled = false;
			this.topRadioButton.Enabled = true;
			this.bottomRadioButton.Enabled = true;
			this.leftRadioButton.Enabled = true;
			this.rightRadioButton.Enabled = true;
		}

		private void initPlotListView()
		{
			int pointNum = 0;
			// For the ProjectType.ISO7637_2 project type the count comes from the pulse type: 2
			// gives 7 points, 3 or 4 give 3, and any other gives 4.
			if (this.project.getProjectType() == ProjectType.ISO7637_2)
			{
				switch (this.graphData.mPulseType)
				{
				case 2:
					pointNum = 7;
					break;
				case 3:
				case 4:
					pointNum = 3;
					break;
				default:
					pointNum = 4;
					break;
				}
			}
			else
			{
				CGraphData data = this.graphData;
				int chartType = data.mChartType;
				if (chartType == 0)
				{
					Point[][] plotPoints = data.mPlotPoints;
					// For chart type 0, with at most one plot row the count comes from
					// getPlotPointNum; otherwise it is the length of the first row.
					if (plotPoints.Length <= 1)
					{
						pointNum = this.getPlotPointNum();
					}
					else
					{
						pointNum = plotPoints[0].Length;
					}
				}
				else if (chartType == 1)
				{
					pointNum = this.getPlotPointNum();
				}
			}
			this.plotListView.Items.Clear();
			int third = pointNum / 3;
			for (int i = 0; i < pointNum; i++)
			{
				// With a trial-only license and more than 4 points, only the first, last, third
				// and two-thirds entries are listed. For 10 points, third is 3, giving items 1, 4,
				// 7 and 10.
				if (!this.licenseData.isTrialOnly() || pointNum <= 4 || i == 0 || i == pointNum - 1 || i == third || i == third << 1)
				{
					this.plotListView.Items.Add((i + 1).ToString());
				}
			}
			// After a rebuild no plot point is active.
			this.graphData.activePlotPointNo = -1;
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			IntPtr dc = GetDC(IntPtr.Zero);
			// The device values are divided by 96 and only written to the debug output.
			double dpiX = (double)GetDeviceCaps(dc, 88) / 96.0;
			double dpiY = (double)GetDeviceCaps(dc, 90) / 96.0;
			ReleaseDC(IntPtr.Zero, dc);
			Debug.WriteLine(dpiX + "," + dpiY);
			this.setCompoLocation();
			this.changingGraph = false;
			this.movingGraphOrder = false;
			CLicenseData license = new CLicenseData();
			this.licenseData = license;
			// The license is checked before any control whose state depends on it is set up.
			license.checkLicenseCode(this.messageLang);
			SplashScreen splashScreen = new SplashScreen();
			splashScreen.Show();
			splashScreen.Refresh();
			SendKeys.SendWait("");
			// Prefixes run from largest to smallest with "*1" at index 6, which initVar selects by
			// default.
			string[] unitNames = new string[]
			{
				"E : Exa",
				"P : Peta",
				"T : Tera",
				"G : Giga",
				"M : Mega",
				"k : kilo",
				"*1",
				"m : milli",
				"u : micro",
				"n : nano",
				"p : pico",
				"f : femto",
				"a : atto"
			};
			this.xUnitComboBox.Items.Clear();
			this.yUnitComboBox.Items.Clear();
			for (int i = 0; i < unitNames.Length; i++)
			{
				this.xUnitComboBox.Items.Add(unitNames[i]);
				this.yUnitComboBox.Items.Add(unitNames[i]);
			}
			this.setChartTypeCmbBox();
			this.decNumComboBox.Items.Clear();
			this.decNumComboBoxY.Items.Clear();
			// A blank entry at index 0 comes before 0 to 8, so index n+1 means n decimals.
			this.decNumComboBox.Items.Add("");
			this.decNumComboBoxY.Items.Add("");
			for (int i = 0; i < 9; i++)
			{
				this.decNumComboBox.Items.Add(i);
				this.decNumComboBoxY.Items.Add(i);
			}
			this.xScaleComboBox.Items.Clear();
			this.xScaleComboBox.Items.Add("linear");
			this.xScaleComboBox.Items.Add("logarithm");
			this.yScaleComboBox.Items.Clear();
			this.yScaleComboBox.Items.Add("linear");
			this.yScaleComboBox.Items.Add("logarithm");
			string exeDir = Path.GetDirectoryName(Application.ExecutablePath) + "\\";
			string cfgName = "elravo.cfg";
			string path = exeDir + cfgName;
			// The config file is looked up next to the executable under a first name, then under a
			// second. If neither exists a warning is shown and rxGenerator stays null, which
			// leaves the device list empty.
			if (!File.Exists(path))
			{
				cfgName = "rodemx.cfg";
				path = exeDir + cfgName;
				if (!File.Exists(path))
				{
					Util.showWarningMessage(this.messageLang.getString("TraE0002_nonfile") + Environment.NewLine + path);
				}
				else
				{
					this.rxGenerator = new RXGenerator(path, this.messageLang);
				}
			}
			else
			{
				this.rxGenerator = new RXGenerator(path, this.messageLang);
			}
			RXGenerator rxGenerator = this.rxGenerator;
			string[] deviceNames = null;
			if (rxGenerator != null)
			{
				deviceNames = rxGenerator.getRXDeviceList();
				// Device names are listed only when isAnyX is true.
				if (this.licenseData.isAnyX())
				{
					for (int i = 0; i < deviceNames.Length; i++)
					{
						deviceNames[i].ToUpper();
						this.deviceComboBox.Items.Add(deviceNames[i]);
					}
				}
			}
			this.project = new CProject();
			this.project.setCurrentID(0);
			// The project takes the first device name, or an empty name when there is none.
			if (deviceNames != null && deviceNames.Length > 0)
			{
				this.project.changeDeviceName(deviceNames[0]);
			}
			else
			{
				this.project.changeDeviceName("");
			}
			this.imgProc = new ImageProcesser();
			this.graphData = this.project.getGraphData(0);
			// Without an enabled application the type list is emptied and no graph row is added.
			if (!this.licenseData.isEnabledApp())
			{
				this.typeComboBox.Items.Clear();
			}
			else
			{
				if (!this.licenseData.isAnyX())
				{
					this.typeComboBox.Items.Remove("ELRAVO-X");
				}
				if (!this.licenseData.isOfficial())
				{
					this.typeComboBox.Items.Remove("ISO7637-2");
				}
				this.typeComboBox.SelectedIndex = 0;
				if (this.deviceComboBox.Items.Count > 0)
				{
					this.deviceComboBox.SelectedIndex = 0;
				}
				// Rows are numbered from 1, with the graph name as a subitem.
				this.graphListView.Items.Add((this.graphListView.Items.Count + 1).ToString());
				this.graphListView.Items[0].SubItems.Add(this.project.getGraphData(0).name);
				this.graphListView.Items[0].Selected = true;
			}
			this.currentTabIndex = 0;
			this.initVar(true);
			// No image is loaded yet, so the trace buttons start disabled after initVar.
			this.setAllTraceButtonEnable(false);
			this.cancelTraceButton.Enabled = false;
			this.cornerNumLabel.Text = "in(0,0)(0,0)";
			this.pictGraph.AllowDrop = this.licenseData.isEnabledApp();
			this.pictPanel.AllowDrop = this.licenseData.isEnabledApp();
			// The pulse constant tables are stored on the form for use elsewhere; nothing in this
			// method reads them.
			this.pulse1Const = new double[]
			{
				20.0,
				-110.0,
				2.0,
				1.0,
				0.5,
				200.0,
				50.0,
				0.0
			};
			this.pulse2aConst = new double[]
			{
				13.5,
				50.0,
				50.0,
				0.8,
				0.0,
				0.0
			};
			this.pulse2bConst = new double[]
			{
				12.0,
				10.0,
				1.0,
				1.0,
				1.0,
				1.0,
				0.0
			};
			this.pulse3aConst = new double[]
			{
				40.0,
				-150.0,
				150.0,
				5.0,
				100.0,
				10.0,
				90.0,
				0.0
			};
			this.pulse3bConst = new double[]
			{
				20.0,
				110.0,
				150.0,
				5.0,
				100.0,
				10.0,
				90.0,
				0.0
			};
			// The axis and vertical-segment layers are shown only with a development-enabled
			// license.
			this.traceLineDCheckBox.Enabled = this.licenseData.isEnabledDev();
			this.traceLineDCheckBox.Visible = this.licenseData.isEnabledDev();
			this.traceLineDCheckBox.Checked = this.licenseData.isDevelop();
			this.axisCheckBox.Enabled = this.licenseData.isEnabledDev();
			this.axisCheckBox.Visible = this.licenseData.isEnabledDev();
			this.axisCheckBox.Checked = this.licenseData.isDevelop();
			if (this.licenseData.isEnabledDev())
			{
				this.setDebugLogForm();
			}
			// Menu items start in the state for no image.
			this.setMenuItemEnabled((int)MainForm.Status.nonImage);
			this.openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			this.userSetting.createVendorList(this.messageLang);
			// The splash screen stays up for a further second before it closes.
			Thread.Sleep(1000);
			splashScreen.Close();
		}

		private void setCompoLocation()
		{
			// fitLeftToRight moves the left control, so the scale controls are pushed leftward one
			// after another from fitWindowButton.
			this.fitLeftToRight(this.scalePlusButton, this.fitWindowButton);
			this.fitLeftToRight(this.gScaleTxtBox, this.scalePlusButton);
			this.fitLeftToRight(this.scaleMinusButton, this.gScaleTxtBox);
			this.fitLeftToRight(this.scaleLabel, this.scaleMinusButton);
			this.fitRightToLeft(this.projectNameLabel, this.nameTextBox);
			this.fitRightToLeft(this.projectTypeLabel, this.typeComboBox);
			if (this.nameTextBox.Left > this.typeComboBox.Left)
			{
				this.fitLeftLocation(this.nameTextBox, this.typeComboBox);
				this.fitLeftLocation(this.nameTextBox, this.deviceComboBox);
			}
			else
			{
				this.fitLeftLocation(this.typeComboBox, this.nameTextBox);
				this.fitLeftLocation(this.typeComboBox, this.deviceComboBox);
			}
			this.setFontSizeFitPanel(this.rangeStepLabel, this.scaleInfoPanel);
			this.setFontSizeFitPanel(this.scaleInfoNoteLabel, this.scaleInfoPanel);
			this.fitRightToLeft(this.savePictBtn, this.sendPictBtn);
			this.setSizeFitPanel(this.sendPictBtn, this.controlTab);
			this.fitRightToLeft(this.decideGraphAreaButton, this.cancelAdjustButton);
			this.fitRightToLeft(this.areaDetectButton, this.areaDetectFrameButton);
			this.fitRightToLeft(this.xScaleLabel, this.xScaleComboBox);
			this.fitRightToLeft(this.xAxisLimitsLabel, this.xZeroTextBox);
			this.fitRightToLeft(this.xZeroTextBox, this.xRangeMidLabel);
			this.fitRightToLeft(this.xRangeMidLabel, this.xFullTextBox);
			this.fitRightToLeft(this.decadePtLabel, this.decadePtTextBox);
			// The combo's left edge is saved so that a quarter of its shift can be added to its
			// width. For example, a shift of 20 px widens it by 5.
			int left = this.decNumComboBox.Left;
			this.fitRightToLeft(this.xDecNumLabel, this.decNumComboBox);
			int widthGain = (this.decNumComboBox.Left - left) / 4;
			this.decNumComboBox.Width += widthGain;
			this.fitRightToLeft(this.decNumComboBox, this.btnFitDecade);
			this.fitRightToLeft(this.recomNumPntLabel, this.recomNumPnt);
			this.fitRightToLeft(this.recomNumPnt, this.recomStepLabel);
			this.fitRightToLeft(this.recomStepLabel, this.recomStep);
			this.fitRightToLeft(this.yScaleLabel, this.yScaleComboBox);
			this.fitRightToLeft(this.yAxisLimitsLabel, this.yZeroTextBox);
			this.fitRightToLeft(this.yZeroTextBox, this.yRangeMidLabel);
			this.fitRightToLeft(this.yRangeMidLabel, this.yFullTextBox);
			left = this.decNumComboBoxY.Left;
			this.fitRightToLeft(this.yDecNumLabel, this.decNumComboBoxY);
			widthGain = (this.decNumComboBoxY.Left - left) / 4;
			this.decNumComboBoxY.Width += widthGain;
			this.fitRightToLeft(this.decNumComboBoxY, this.cboxSameAsX);
			this.setFontSizeFitPanel(this.traceListLabel, this.tracePanel);
			this.setFontSizeFitRight(this.partTraceLabel, this.leftRetryButton);
			this.setFontSizeFitRight(this.partDeleteLabel, this.leftDeleteButton);
			this.fitRightToLeft(this.plotCheckBox, this.invalidCheckBox);
			this.fitRightToLeft(this.traceLineMCheckBox, this.traceLineSCheckBox);
			this.fitRightWidth(this.excelRdoBtn, this.formatPanel);
			this.fitRightWidth(this.commaRdoBtn, this.delimiterPanel);
			this.fitRightWidth(this.verticalRdoBtn, this.directionPanel);
			this.fitRightToLeft(this.formatPanel, this.delimiterPanel);
			this.fitRightToLeft(this.delimiterPanel, this.directionPanel);
			this.fitRightToLeft(this.formatPanel, this.delimiterLabel);
			this.fitRightToLeft(this.delimiterPanel, this.directionLabel);
		}

		private void fitRightToLeft(Control leftCompo, Control rightCompo)
		{
			// The right control moves to start at the left control's right edge, and only on
			// overlap; it is never moved back.
			if (leftCompo.Right > rightCompo.Left)
			{
				rightCompo.Left = leftCompo.Right;
			}
		}

		private void fitLeftToRight(Control leftCompo, Control rightCompo)
		{
			if (leftCompo.Right > rightCompo.Left)
			{
				// The left control moves so its right edge touches the right control's left edge.
				leftCompo.Left = rightCompo.Left - leftCompo.Width;
			}
		}

		private void fitLeftLocation(Control parent, Control child)
		{
			child.Left = parent.Left;
		}

		private void fitRightWidth(Control child, Control panel)
		{
			int rightEdge = child.Width + child.Left;
			if (panel.Width < rightEdge)
			{
				// The panel only widens to hold the child; it never shrinks.
				panel.Width = child.Left + child.Width;
			}
		}

		private void setFontSizeFitRight(Control left, Control right)
		{
			if (left.Right > right.Left)
			{
				// The font shrinks by 1 pt per pass until the left control's right edge no longer
				// passes the right control's left edge.
				while (left.Right > right.Left)
				{
					float size = left.Font.Size;
					FontFamily fontFamily = left.Font.FontFamily;
					left.Font = new Font(fontFamily, size - 1f);
				}
			}
		}

		private void setFontSizeFitUnder(Control upper, Control under)
		{
			if (under.Top < upper.Bottom)
			{
				while (under.Top < upper.Bottom)
				{
					float size = upper.Font.Size;
					FontFamily fontFamily = upper.Font.FontFamily;
					upper.Font = new Font(fontFamily, size - 1f);
				}
			}
		}

		private void setFontSizeFitPanel(Control child, Control panel)
		{
			int rightEdge = child.Width + child.Left;
			if (panel.Width < rightEdge)
			{
				// Shrinking stops when the child fits the panel or the font reaches 1 pt.
				while (child.Font.Size > 1f)
				{
					float size = child.Font.Size;
					FontFamily fontFamily = child.Font.FontFamily;
					child.Font = new Font(fontFamily, size - 1f);
					rightEdge = child.Width + child.Left;
					if (panel.Width >= rightEdge)
					{
						break;
					}
				}
			}
		}

		private void setSizeFitPanel(Button child, Control panel)
		{
			int rightEdge = child.Width + child.Left;
			if (panel.Width < rightEdge)
			{
				// Each pass reduces the font by 1 pt and the width by 8 px, and stops when the
				// button fits, or at 1 pt, or at a width of 2 px.
				while (child.Font.Size > 1f && child.Width > 2)
				{
					float size = child.Font.Size;
					FontFamily fontFamily = child.Font.FontFamily;
					child.Font = new Font(fontFamily, size - 1f);
					child.Width -= 8;
					rightEdge = child.Width + child.Left;
					if (panel.Width >= rightEdge)
					{
						break;
					}
				}
			}
		}

		private void setDebugLogForm()
		{
			DebugLogForm debugLogForm = new DebugLogForm();
			this.debugLogForm = debugLogForm;
			debugLogForm.Show();
			this.debugGraphDataButton.Visible = true;
			this.debugGraphDataButton.Enabled = true;
		}

		private void setChartTypeCmbBox()
		{
			string[] typeNames;
			// The ja-JP UI culture gets its own names and any other culture gets English ones;
			// both lists keep the same order.
			if (Thread.CurrentThread.CurrentUICulture.Name == "ja-JP")
			{
				typeNames = new string[]
				{
					"等間隔",
					"任意点"
				};
			}
			else
			{
				typeNames = new string[]
				{
					"Linear",
					"List"
				};
			}
			this.chartTypeCmbBox.Items.Clear();
			for (int i = 0; i < typeNames.Length; i++)
			{
				this.chartTypeCmbBox.Items.Add(typeNames[i]);
			}
		}

		private void MainForm_SizeChanged(object sender, EventArgs e)
		{
			this.resizeComponent();
		}

		private void resizeComponent()
		{
			// The picture panel fills the form minus fixed margins of 408 px in width and 147 px
			// in height. The info boxes follow its width, and the colour box sits 84 px below the
			// panel's height.
			this.pictPanel.SetBounds(this.pictPanel.Left, this.pictPanel.Top, base.Width - 408, base.Height - 147);
			this.InfoTextBox.SetBounds(this.InfoTextBox.Left, this.InfoTextBox.Top, this.pictPanel.Width, this.InfoTextBox.Height);
			this.InfoTextBoxBack.SetBounds(this.InfoTextBoxBack.Left, this.InfoTextBoxBack.Top, this.pictPanel.Width, this.InfoTextBoxBack.Height);
			this.ColorInfoTextBox.SetBounds(this.ColorInfoTextBox.Left, this.pictPanel.Height + 84, this.pictPanel.Width, this.ColorInfoTextBox.Height);
			this.pnlPlot.SetBounds(this.pnlPlot.Left, this.pnlPlot.Top, this.pnlPlot.Width, this.controlTab.Height - 327);
			this.pnlView.SetBounds(this.pnlView.Left, this.controlTab.Height - 85, this.pnlView.Width, this.pnlView.Height);
			this.lblView.SetBounds(this.pnlView.Left + 6, this.pnlView.Top - 6, this.lblView.Width, this.lblView.Height);
			this.plotListView.SetBounds(this.plotListView.Left, this.plotListView.Top, this.plotListView.Width, this.pnlPlot.Height - 32);
		}

		private void detectBackColor()
		{
			decimal multiplier = 3m;
			decimal groupScale = 16m;
			this.nowAngle = 0f;
			// rotateGraph rebuilds scaledBmp, and a copy of it becomes the starting point of
			// mBmpBW.
			this.rotateGraph();
			Bitmap bitmap = this.scaledBmp;
			if (bitmap != null)
			{
				this.graphData.mBmpBW = new Bitmap(bitmap);
				int threshold = this.imgProc.detectBackColor(this.scaledBmp, this.adjustingRect, this.userSetting.backColorAlgorithm);
				// When the detected threshold equals the current group value, the difference
				// threshold is set to group × 16 × 3 (5 gives 240) and decideForeBack runs.
				// Otherwise only the group value is updated here.
				if (this.numThresholdGroup.Value == (decimal)threshold)
				{
					this.numThresholdGroup.Value = (decimal)threshold;
					this.numDiffThreshold.Value = this.numThresholdGroup.Value * groupScale * multiplier;
					this.decideForeBack();
					return;
				}
				this.numThresholdGroup.Value = (decimal)threshold;
			}
		}

		private bool detectCorner(bool isDetectCorner, bool inFrame)
		{
			decimal yNum = this.yDetectNum.Value;
			// The X and Y detection counts come from the numeric controls. With isDetectCorner, a
			// successful detection moves the working rectangle to the detected frame through
			// setAdjustRect, which clamps it to the image.
			bool detected = this.imgProc.detectCorner(this.graphData, this.messageLang, this.adjustingRect, (int)this.xDetectNum.Value, (int)yNum, isDetectCorner, inFrame);
			if (isDetectCorner && detected)
			{
				this.setAdjustRect(this.graphData.mFrameRect);
			}
			return detected;
		}
	}
}
