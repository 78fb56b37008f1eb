/*
 * Covers the status line, the zoom of the graph image, saving and loading graph-setting files, and
 * the project and graph file menus. changeAppStatus turns a Status into a localized message and
 * text color, and only then stores appStatus. Zoom flows from gScaleTxtBox or the plus and minus
 * buttons through convertScaleVal, which clamps graph.scale. It then reaches scaleChange, which
 * rebuilds scaledBmp and backBmp and redraws. Project loading builds a separate CProject and swaps
 * it into project only when the load succeeds. graphListView is then rebuilt with changingGraph
 * raised, so the scale text box handler skips work meanwhile.
 */
using System;
namespace MELLATIX
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The loop repeats only for an unknown status. The default case reports it, replaces s
		/// with waitTrace and reruns the switch, so appStatus is only ever given a value that one
		/// of the cases accepts.
		/// </summary>
		void changeAppStatus(Status s)
		{
			while (true)
			{
				// Yellow is set on every pass and some cases override it with white, so a status
				// never keeps the previous call's color.
				InfoTextBox.ForeColor = System.Drawing.Color.Yellow;
				
				switch (s) {
					case Status.nonImage:
						InfoTextBox.Text = messageLang.getString("TraX0006_nonimage");
						break;
					case Status.adjustArea:
						InfoTextBox.ForeColor = System.Drawing.Color.White;
						InfoTextBox.Text = messageLang.getString("TraX0001_adjustarea");
						break;
					case Status.trimming:
						InfoTextBox.Text = messageLang.getString("TraX0018_trimming");
						break;
					case Status.threePoint:
						InfoTextBox.Text = messageLang.getString("TraX0014_threePoint");
						break;
					case Status.connecting:
						InfoTextBox.Text = messageLang.getString("TraX0002_connecting");
						break;
					case Status.leftDelete:
						InfoTextBox.Text = messageLang.getString("TraX0003_leftdelete");
						break;
					case Status.leftRetry:
						InfoTextBox.Text = messageLang.getString("TraX0004_leftretry");
						break;
					case Status.traceAreaSelect:
						InfoTextBox.Text = messageLang.getString("TraX0019_selecttracearea");
						break;
					case Status.areaTrace:
						InfoTextBox.Text = messageLang.getString("TraX0005_newtrace");
						break;
					case Status.deleteAreaSelect:
						InfoTextBox.Text = messageLang.getString("TraX0020_selectdeletearea");
						break;
					// newTrace shows the same message key as areaTrace.
					case Status.newTrace:
						InfoTextBox.Text = messageLang.getString("TraX0005_newtrace");
						break;
					case Status.rightDelete:
						InfoTextBox.Text = messageLang.getString("TraX0007_rightdelete");
						break;
					case Status.rightRetry:
						InfoTextBox.Text = messageLang.getString("TraX0008_rightretry");
						break;
					case Status.anyPlot:
						InfoTextBox.Text = messageLang.getString("TraX0015_anyPlot");
						break;
					case Status.addPlot:
						InfoTextBox.Text = messageLang.getString("TraX0016_addPlot");
						break;
					case Status.waitTrace:
						InfoTextBox.ForeColor = System.Drawing.Color.White;
						InfoTextBox.Text = messageLang.getString("TraX0009_waittrace");
						break;
					case Status.selectPoint:
						InfoTextBox.Text = messageLang.getString("TraX0010_selectpoint");
						break;
					case Status.editNumDef:
						InfoTextBox.ForeColor = System.Drawing.Color.White;
						InfoTextBox.Text = messageLang.getString("TraX0011_editnumdef");
						break;
					case Status.editOption:
						InfoTextBox.ForeColor = System.Drawing.Color.White;
						InfoTextBox.Text = messageLang.getString("TraX0012_editoption");
						break;
					case Status.editProject:
						InfoTextBox.ForeColor = System.Drawing.Color.White;
						InfoTextBox.Text = messageLang.getString("TraX0021_editproject");
						break;
					case Status.checkLog:
						InfoTextBox.ForeColor = System.Drawing.Color.White;
						InfoTextBox.Text = messageLang.getString("TraX0017_log");
						break;
					default:
						Util.showErrorMessage("App Status Error:" + messageLang.getString("TraX0013a_fault") + System.Environment.NewLine + "ChangeAppStatus()　status = " + s + System.Environment.NewLine + messageLang.getString("TraX0013b_fault"));
						
						s = Status.waitTrace;
						continue;
				}
				
				appStatus = s;
				
				return;
			}
		}
		
		void convertScaleVal(CGraphData graph)
		{
			
			// The text is parsed straight into graph.scale. Below 0.2 it becomes 0.2. Otherwise,
			// with a bitmap loaded, it is capped at the scale that fits the rotated image into
			// 3600 by 1800. Unparsable text gives 1, so "0.1" becomes 0.2 and "abc" becomes 1.
			if (double.TryParse(gScaleTxtBox.Text, out graph.scale))
			{
				if (graph.scale < 0.2)
				{
					
					graph.scale = 0.2;
				}
				else if (graph.mBmp != null)
				{
					double fillScale = getFillScale(3600, 1800, graph);
					if (graph.scale > fillScale)
					{
						graph.scale = fillScale;
					}
				}
			}
			else
			{
				graph.scale = 1;
			}
			// Writing the result back makes the box show the clamped value.
			gScaleTxtBox.Text = "" + graph.scale;
		}
		void convertScaleVal()
		{
			convertScaleVal(graphData);
		}
		/// <summary>
		/// Computes the bounding box of mBmp rotated by graph.angle degrees: width W·|cos|+H·|sin|,
		/// height W·|sin|+H·|cos|, truncated to int. It then finds the largest two-decimal scale
		/// that fits the box into width by height, lowering by 0.01 any scale that would fill an
		/// axis to within one pixel. Example at angle 0 with a 1000 by 500 bitmap into 3600 by
		/// 1800: both axes give 3.60, which fills exactly, so both drop to 3.59 and 3.59 is
		/// returned. If neither axis is positive, graph.scale comes back unchanged.
		/// </summary>
		double getFillScale(int width, int height, CGraphData graph)
		{
			double res = graph.scale;
			
			double aSin = Math.Abs(Math.Sin(graph.angle * Math.PI / 180.0));
			double aCos = Math.Abs(Math.Cos(graph.angle * Math.PI / 180.0));
			double width_w = graph.mBmp.Width * aCos;
			int width_d = (int) (graph.mBmp.Height * aSin + width_w);
			double height_w = graph.mBmp.Height * aCos;
			int height_d = (int) (graph.mBmp.Width * aSin + height_w);
			double wR = width;
			double tWd = width_d;
			double wScale = Math.Floor(wR / tWd * 100) / 100;
			double hR = height;
			double tHd = height_d;
			double hScale = Math.Floor(hR / tHd * 100) / 100;
			if (Math.Abs(tWd * wScale - wR) <= 1)
			{
				wScale = wScale - 0.01;
			}
			if (Math.Abs(tHd * hScale - hR) <= 1)
			{
				hScale = hScale - 0.01;
			}
			// A non-positive scale on one axis is ignored, and the other axis alone decides.
			if (wScale > 0)
			{
				if (hScale > 0)
				{
					res = Math.Min(wScale, hScale);
				}
				else
				{
					res = wScale;
				}
			}
			else if (hScale > 0)
			{
				res = hScale;
			}
			return res;
		}
		
		void scaleChange()
		{
			// Needs both the displayed and the source bitmap. After rotateGraph, scaledBmp is
			// resized by graphData.scale with rounded pixel sizes, and backBmp is replaced by a
			// copy of it once the old one is disposed.
			if (scaledBmp != null && graphData.mBmp != null)
			{
				rotateGraph();
				scaledBmp = new System.Drawing.Bitmap(scaledBmp, Util.roundToInt(scaledBmp.Width * graphData.scale), Util.roundToInt(scaledBmp.Height * graphData.scale));
				if (backBmp != null)
				{
					backBmp.Dispose();
				}
				backBmp = new System.Drawing.Bitmap(scaledBmp);
				// Two collections around WaitForPendingFinalizers reclaim the discarded bitmaps
				// and whatever their finalizers release.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
				drawGraph(true);
				
				// adjustArea falls through to connecting, so both statuses get a second
				// drawGraph(false) pass after the full redraw.
				switch (appStatus)
				{
					case Status.adjustArea:
						
					case Status.connecting:
						drawGraph(false);
						break;
				}
			}
		}
		/// <summary>
		/// The text is normalized before adding val, so the step starts from a valid, clamped
		/// value. It is normalized again afterwards, so the sum is clamped too: at 0.2 the minus
		/// button gives 0.1, which convertScaleVal lifts back to 0.2. nowAngle is reset to 0 before
		/// the rebuild.
		/// </summary>
		void scaleUpDown(double val)
		{

			convertScaleVal();
			
			graphData.scale = graphData.scale + val;
			gScaleTxtBox.Text = "" + graphData.scale;
			
			convertScaleVal();
			
			nowAngle = 0;
			
			scaleChange();
			if (appStatus == Status.adjustArea)
			{
				drawGraph(false);
			}
		}
		/// <summary>
		/// Sets the scale that fits the image into pictPanel's size. This path does not pass
		/// through convertScaleVal, so the 0.2 floor is not applied.
		/// </summary>
		void fitWindow()
		{
			if (graphData.mBmp != null)
			{

				graphData.scale = getFillScale(pictPanel.Width, pictPanel.Height, graphData);
				gScaleTxtBox.Text = "" + graphData.scale;
				
				nowAngle = 0;
				
				scaleChange();
			}
		}
		
		void gScaleTxtBox_Leave(object sender, EventArgs e)
		{
			// While changingGraph is set, leaving the box neither parses nor rescales.
			if (!changingGraph)
			{
				convertScaleVal();
				
				scaleChange();
			}
		}
		
		void gScaleTxtBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return applies the typed value the same way leaving the box does, but without the
			// changingGraph check.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				convertScaleVal();
				
				scaleChange();
			}
		}
		
		void scaleMinusButton_Click(object sender, EventArgs e)
		{
			scaleUpDown(-0.1);
		}
		
		void scalePlusButton_Click(object sender, EventArgs e)
		{
			scaleUpDown(0.1);
		}
		
		void fitWindowButton_Click(object sender, EventArgs e)
		{
			fitWindow();
		}
		
		void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Declining the confirmation cancels the close. finishMenuItem_Click goes through
			// Close, so it asks too.
			if (!Util.showOKCancelDialog(messageLang.getString("ConstM0001_quit")))
			{
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Places the check boxes left to right as M, S, D and axis, each starting where the
		/// previous one ends; plot shares S's left edge and invalid shares D's. S is placed before
		/// D because D's position is read from S.
		/// </summary>
		void Adjustment_ComponentLocation( ){
			
			this.traceLineSCheckBox.Left = this.traceLineMCheckBox.Size.Width+this.traceLineMCheckBox.Location.X;
			this.traceLineDCheckBox.Left = this.traceLineSCheckBox.Size.Width+this.traceLineSCheckBox.Location.X;
			this.plotCheckBox.Left = this.traceLineSCheckBox.Location.X;
			this.invalidCheckBox.Left = this.traceLineDCheckBox.Location.X;
			this.axisCheckBox.Left = this.traceLineDCheckBox.Size.Width+this.traceLineDCheckBox.Location.X;

		}
		
		void saveGSMenuItem_Click(object sender, EventArgs e)
		{
			saveFileDialog.FileName = "graphSetting";
			saveFileDialog.DefaultExt = "rds";  //ファイルの種類
			saveFileDialog.Filter = "RDS File(*.rds)|*.rds"; //拡張子スコープ
			
			if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
			{
				// The log flags come from the combo text "logarithm", and isCorrectScale runs
				// before any value is written.
				graphData.mXLog = xScaleComboBox.Text.Equals("logarithm");
				graphData.mYLog = yScaleComboBox.Text.Equals("logarithm");
				
				isCorrectScale();
				graphData.mSameDecNum = cboxSameAsX.Checked;
				// The file is key=value lines. Booleans are written with bool.ToString as True or
				// False, which bool.TryParse reads back, and units are stored as combo indexes
				// rather than text.
				string @out = "RDS_VERSION=1.0";
				@out = @out + System.Environment.NewLine;
				@out = @out + "X_MIN=" + graphData.mXZero + System.Environment.NewLine + "X_MAX=" + graphData.mXFull + System.Environment.NewLine + "X_UNIT=" + xUnitComboBox.SelectedIndex + System.Environment.NewLine + "X_DECIMAL_PLACES=" + graphData.mDecimalPlacesNumX + System.Environment.NewLine + "X_SCALE=";
				if (graphData.mXLog)
				{
					@out = @out + "LOG";
				}
				else
				{
					@out = @out + "LIN";
				}
				@out = @out + System.Environment.NewLine + "DECADE_POINT=" + graphData.decadePt + System.Environment.NewLine + "Y_MIN=" + graphData.mYZero + System.Environment.NewLine + "Y_MAX=" + graphData.mYFull + System.Environment.NewLine + "Y_UNIT=" + yUnitComboBox.SelectedIndex + System.Environment.NewLine + "Y_DECIMAL_PLACES=" + graphData.mDecimalPlacesNumY + System.Environment.NewLine + "Y_SCALE=";
				if (graphData.mYLog)
				{
					@out = @out + "LOG";
				}
				else
				{
					@out = @out + "LIN";
				}
				@out = @out + System.Environment.NewLine + "SAME_DECIMAL_PLACES=" + graphData.mSameDecNum + System.Environment.NewLine;
				@out = @out + "OUTPUT_VALUE_OF_LINE=" + lineValCheckBox.Checked + System.Environment.NewLine + "ONLY_X_AXIS_OF_VALID_RANGE=" + onlyValidCheckBox.Checked + System.Environment.NewLine + "FORMAT=";
				// FORMAT, DELIMITER and DIRECTION are written empty when neither of their radio
				// buttons is checked, and the loader then leaves those radios untouched.
				if (csvRdoBtn.Checked)
				{
					@out = @out + "CSV";
				}
				else if (excelRdoBtn.Checked)
				{
					@out = @out + "EXCEL";
				}
				@out = @out + System.Environment.NewLine + "DELIMITER=";
				if (commaRdoBtn.Checked)
				{
					@out = @out + "COM";
				}
				else if (tabRdoBtn.Checked)
				{
					@out = @out + "TAB";
				}
				@out = @out + System.Environment.NewLine + "DIRECTION=";
				if (verticalRdoBtn.Checked)
				{
					@out = @out + "VTL";
				}
				else if (matrixRdoBtn.Checked)
				{
					@out = @out + "MTX";
				}
				// The last line has no trailing newline. CHART_TYPE is never written here, and the
				// loader skips it.
				@out = @out + System.Environment.NewLine + "DRAW_CHART=" + chartCheckBox.Checked + System.Environment.NewLine + "OPEN_FILE_AFTER_EXPORTED=" + openCheckBox.Checked;
				
				// Written as UTF-8. The confirmation appears only when writeString returns true.
				if (FileManager.writeString(saveFileDialog.FileName, @out, false, "utf-8", messageLang))
				{
					Util.showInfoMessage(saveFileDialog.FileName + messageLang.getString("TraM0015_saverds"));
				}
			}
		}
		void loadGSMenuItem_Click(object sender, EventArgs e)
		{
			
			if (openRDSFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string res = FileManager.readFile(openRDSFileDialog.FileName, messageLang);
				// Each line is split on '='; the key is the first part and the value the second.
				// RDS_VERSION, CHART_TYPE and unknown keys are skipped, and POINT_NUM is accepted
				// without effect.
				string[] resArry = res.Split('\n');
				for (int i = 0; i < resArry.Length; ++i)
				{
					string[] paramVal = resArry[i].Split('=');
					if (!paramVal[0].Equals("RDS_VERSION"))
					{
						if (paramVal[0].Equals("CHART_TYPE"))
						{
							continue;
						}
						if (paramVal[0].Equals("X_MIN"))
						{
							// Range values are kept as prefixed text and shown unchanged in their
							// boxes.
							graphData.mXZeroPrefixed = paramVal[1];
							xZeroTextBox.Text = graphData.mXZeroPrefixed;
						}
						else if (paramVal[0].Equals("X_MAX"))
						{
							graphData.mXFullPrefixed = paramVal[1];
							xFullTextBox.Text = graphData.mXFullPrefixed;
						}
						else if (paramVal[0].Equals("X_UNIT"))
						{
							int tryVal;
							// An unparsable unit index leaves tryVal at 0, which selects the first
							// unit.
							int.TryParse(paramVal[1], out tryVal);
							xUnitComboBox.SelectedIndex = tryVal;
							graphData.mXUnit = xUnitComboBox.Text;
						}
						else if (paramVal[0].Equals("X_DECIMAL_PLACES"))
						{
							int tryVal;
							// A number n selects combo index n + 1, so "2" selects index 3. Any
							// other text selects index 0.
							if (!int.TryParse(paramVal[1], out tryVal))
							{
								decNumComboBox.SelectedIndex = 0;
							}
							else
							{
								decNumComboBox.SelectedIndex = tryVal + 1;
							}
						}
						else if (paramVal[0].Equals("X_SCALE"))
						{
							if (paramVal[1].Equals("LIN"))
							{
								graphData.mXLog = false;
								xScaleComboBox.SelectedIndex = 0;
							}
							else if (paramVal[1].Equals("LOG"))
							{
								graphData.mXLog = true;
								xScaleComboBox.SelectedIndex = 1;
							}
						}
						else if (paramVal[0].Equals("DECADE_POINT"))
						{
							int tryVal;
							int.TryParse(paramVal[1], out tryVal);
							graphData.decadePt = tryVal;
							decadePtTextBox.Text = "" + graphData.decadePt;
						}
						else if (paramVal[0].Equals("Y_MIN"))
						{
							graphData.mYZeroPrefixed = paramVal[1];
							yZeroTextBox.Text = graphData.mYZeroPrefixed;
						}
						else if (paramVal[0].Equals("Y_MAX"))
						{
							graphData.mYFullPrefixed = paramVal[1];
							yFullTextBox.Text = graphData.mYFullPrefixed;
						}
						else if (paramVal[0].Equals("Y_UNIT"))
						{
							int tryVal;
							int.TryParse(paramVal[1], out tryVal);
							yUnitComboBox.SelectedIndex = tryVal;
							graphData.mYUnit = yUnitComboBox.Text;
						}
						else if (paramVal[0].Equals("Y_DECIMAL_PLACES"))
						{
							int tryVal;
							if (!int.TryParse(paramVal[1], out tryVal))
							{
								decNumComboBoxY.SelectedIndex = 0;
							}
							else
							{
								decNumComboBoxY.SelectedIndex = tryVal + 1;
							}
						}
						else if (paramVal[0].Equals("Y_SCALE"))
						{
							if (paramVal[1].Equals("LIN"))
							{
								graphData.mYLog = false;
								yScaleComboBox.SelectedIndex = 0;
							}
							else if (paramVal[1].Equals("LOG"))
							{
								graphData.mYLog = true;
								yScaleComboBox.SelectedIndex = 1;
							}
						}
						else if (paramVal[0].Equals("SAME_DECIMAL_PLACES"))
						{
							// An unparsable boolean reads as false.
							bool tryVal;
							bool.TryParse(paramVal[1], out tryVal);
							cboxSameAsX.Checked = tryVal;
						}
						else if (paramVal[0].Equals("POINT_NUM"))
						{
							// unsupported now
						}
						else if (paramVal[0].Equals("OUTPUT_VALUE_OF_LINE"))
						{
							bool tryVal;
							bool.TryParse(paramVal[1], out tryVal);
							lineValCheckBox.Checked = tryVal;
						}
						else if (paramVal[0].Equals("ONLY_X_AXIS_OF_VALID_RANGE"))
						{
							bool tryVal;
							bool.TryParse(paramVal[1], out tryVal);
							onlyValidCheckBox.Checked = tryVal;
						}
						else if (paramVal[0].Equals("FORMAT"))
						{
							if (paramVal[1].Equals("CSV"))
							{
								csvRdoBtn.Checked = true;
							}
							else if (paramVal[1].Equals("EXCEL"))
							{
								excelRdoBtn.Checked = true;
							}
						}
						else if (paramVal[0].Equals("DELIMITER"))
						{
							if (paramVal[1].Equals("COM"))
							{
								commaRdoBtn.Checked = true;
							}
							else if (paramVal[1].Equals("TAB"))
							{
								tabRdoBtn.Checked = true;
							}
						}
						else if (paramVal[0].Equals("DIRECTION"))
						{
							if (paramVal[1].Equals("VTL"))
							{
								verticalRdoBtn.Checked = true;
							}
							else if (paramVal[1].Equals("MTX"))
							{
								matrixRdoBtn.Checked = true;
							}
						}
						else if (paramVal[0].Equals("DRAW_CHART"))
						{
							bool tryVal;
							bool.TryParse(paramVal[1], out tryVal);
							chartCheckBox.Checked = tryVal;
						}
						else if (paramVal[0].Equals("OPEN_FILE_AFTER_EXPORTED"))
						{
							bool tryVal;
							bool.TryParse(paramVal[1], out tryVal);
							openCheckBox.Checked = tryVal;
						}
						else
						{
							continue;
						}
					}
				}
				// The chart type comes from the chart type combo, not from the file. The scale
				// check and the shared decimal flag are reapplied once all keys are read.
				graphData.mChartType = chartTypeCmbBox.SelectedIndex;
				
				isCorrectScale();
				graphData.mSameDecNum = cboxSameAsX.Checked;
			}
		}
		
		void gReadMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog.FileName = "";
			openFileDialog.Filter = "All images|*.bmp;*.bib;*.jpg;*.jpeg;*.jpe;*.jfif;*.gif;*.png|Bitmap File(*.bmp;*.bib)|*.bmp;*.bib|JPEG(*.jpg;*.jpeg;*.jpe;*.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif|GIF(*.gif)|*.gif|PNG(*.png)|*.png";
			
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				loadImageFile(openFileDialog.FileName);
			}
		}
		
		void finishMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		void licenseMenuItem_Click(object sender, EventArgs e)
		{
			new DLGLicenseForm(licenseData, messageLang).ShowDialog();
		}
		
		void infoMenuItem_Click(object sender, EventArgs e)
		{
			new DLGHelpForm(preReleaseVersionNumber, messageLang).ShowDialog();
		}
		
		void newProjMenuItem_Click(object sender, EventArgs e)
		{
			createNewProject();
		}
		void pOpenProjMenuItem_Click(object sender, EventArgs e)
		{
			loadRDMProjFromDialog();
		}
		void gOpenProjMenuItem_Click(object sender, EventArgs e)
		{
			loadRDMProjFromDialog();
		}
		void tOpenProjMenuItem_Click(object sender, EventArgs e)
		{
			loadRDMProjFromDialog();
		}
		
		void dOpenProjMenuItem_Click(object sender, EventArgs e)
		{
			loadRDMProjFromDialog();
		}
		void pOpenGraphMenuItem_Click(object sender, EventArgs e)
		{
			// Without an official license the menu item does nothing.
			if (licenseData.isOfficial())
			{
				openFileDialog.FileName = "";
				openFileDialog.Filter = "ELRAVO Graph Data File(.rdmgraph)|*.rdmgraph";
				if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
				{
					loadRDMGraph(openFileDialog.FileName);
				}
			}
		}
		void loadRDMGraph(string fileName)
		{
			
			
			// ELRAVO Graph形式で名前を付けて保存されたファイルを読み込めるように
			RDProjManager saveManager = new RDProjManager();
			
			// The file's graphs are appended to the current project. oldCount marks where they
			// begin, so whether anything loaded is judged from the graph count.
			int oldCount = project.getGraphCount();
			saveManager.loadRDProj(fileName, project, rxGenerator, licenseData, messageLang);
			
			giveEventHandlerToSweep2();
			int count = project.getGraphCount();
			// If graphs were added and the project now mixes devices, exactly the appended range
			// is deleted and an error is shown.
			if (oldCount < count && project.haveDifferentDeviceGraph())
			{
				project.deleteGraph(oldCount, count - oldCount);
				Util.showErrorMessage(messageLang.getString("TraE0023_difftype"));
			}
			else
			{
				for (int i = oldCount; i < count; ++i)
				{
					project.calcGraphPlotPointValue(i);
				}
				changeXDeviceEnabled(typeComboBox.Text.Equals("ELRAVO-X"));
				
				// Rows are appended only for graphs past the existing row count. With 2 rows and 3
				// graphs, one row "3" is added for graph index 2.
				int j = graphListView.Items.Count;
				while (j < project.getGraphCount()){
					
					int k = ++j;
					graphListView.Items.Add("" + k);
					graphListView.Items[j-1].SubItems.Add(project.getGraphData(j-1).name);
				}


				// The first graph of the project becomes current, not the first new one.
				if (project.getGraphCount() > 0)
				{
					graphData = project.getGraphData(0);
					redrawGraphList();
				}
			}
		}
		void createNewProject()
		{
			// The confirmation guards the whole reset, and declining leaves the current project as
			// it is.
			if (Util.showOKCancelDialog(messageLang.getString("TraM0027_deletenowproj")))
			{
				controlTab.SelectedTab = projectPage;
				project.deleteAllGraph();
				graphListView.Items.Clear();
				constPanel.Controls.Clear();
				// Controls are removed from the end so the remaining indexes do not shift during
				// the loop.
				for (int i = sweep2Panel.Controls.Count - 1; i >= 0; --i)
				{
					System.Windows.Forms.Control comp = sweep2Panel.Controls[i];
					sweep2Panel.Controls.Remove(comp);
				}
				pictGraph.Image = null;
				pictGraph.Refresh();
				
				// シート情報クリア
				project.setCurrentID(-1);
				// The old project is disposed after its current ID is cleared and before the new
				// CProject takes its place.
				project.Dispose();
				project = new CProject();
				project.setCurrentID(0);
				
				// 変数を初期化
				initGlobalVar();
				
				// 画面タイトルを初期化
				setTitleText(projectPath);
				
				addGraphButton.Enabled =  true;
				changeNameButton.Enabled =  true;
				
				//プロジェクト設定画面を初期化
				typeComboBox.SelectedIndex = 0;
				deviceComboBox.Enabled = false;
				xDetailsButton.Enabled = false;
				if (deviceComboBox.Items.Count > 0)
				{
					deviceComboBox.SelectedIndex = 0;
				}
				// The first list row is labeled "1" with the name of graph 0 of the new project,
				// and it is selected.
				graphData = project.getGraphData(0);
				int count = graphListView.Items.Count + 1;
				graphListView.Items.Add("" + count);
				graphListView.Items[0].SubItems.Add(project.getGraphData(0).name);
				graphListView.Items[0].Selected = true;
				currentTabIndex = 0;
				initVar(true);
				setAllTraceButtonEnable(false);
				cancelTraceButton.Enabled = false;
				
				// グラフNO範囲をリセット
				cornerNumLabel.Text = "in" + "(" + 0 + "," + 0 + ")(" + 0 + "," + 0 + ")";
				
				// グラフ設定をデフォルトに戻す
				chartTypeCmbBox.SelectedIndex = 0;
				nameTextBox.Text = "";
				
				loadGraphRangeFromGraphData(0);
				
				changeXDeviceEnabled(typeComboBox.Text.Equals("ELRAVO-X"));
				
				
				showChartTypePanel();
				
				exportAllGraphbutton.Enabled = true;
				
				outputScaleInfoCheckBox.Checked = false;
				
				// The export menus follow isEnabledApp, and the open dialog restarts in the user's
				// documents folder.
				pExportToolStripMenuItem.Enabled = licenseData.isEnabledApp();
				gExportToolStripMenuItem.Enabled = licenseData.isEnabledApp();
				tExportToolStripMenuItem.Enabled = licenseData.isEnabledApp();
				dExportToolStripMenuItem.Enabled = licenseData.isEnabledApp();
				setMOSFETExportMenuEnable();
				
				openFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			}
		}
		
		
		/// <summary>
		/// Both the file choice and the replace confirmation must be accepted before loading;
		/// cancelling either leaves the project unchanged.
		/// </summary>
		void loadRDMProjFromDialog()
		{
			if (licenseData.isOfficial())
			{
				openFileDialog.FileName = "";
				openFileDialog.Filter = "ELRAVO Project File(.rdmproj)|*.rdmproj";
				if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
				{
					if (Util.showOKCancelDialog(messageLang.getString("TraM0027_deletenowproj")))
					{
						loadRDMProj(openFileDialog.FileName);
					}
				}
			}
		}
		/// <summary>
		/// Loads into a fresh, emptied CProject first, so if loadRDProj fails, false is returned
		/// and the current project and UI are untouched. On success, the new project replaces the
		/// old one and the UI is cleared and rebuilt from it. The status ends at editProject.
		/// </summary>
		bool loadRDMProj(string fileName)
		{
			CProject newProject = new CProject();
			newProject.deleteAllGraph();
			
			// ELRAVO Graph形式で名前を付けて保存されたファイルを読み込めるように
			RDProjManager saveManager = new RDProjManager();
			
			if (!saveManager.loadRDProj(fileName, newProject, rxGenerator, licenseData, messageLang))
			{
				return false;
			}
			
            project = null;
			project = newProject;
			
			// changingGraph stays set until the rebuild below finishes.
			changingGraph = true;
			outputScaleInfoCheckBox.Checked = newProject.getIsOutputRange();
			
			// clear data
			controlTab.SelectedTab = projectPage;
			graphListView.Items.Clear();
			constPanel.Controls.Clear();
			clearGraphRangeTextBox();
			// The old picture is disposed before the reference is dropped.
			if (pictGraph.Image != null)
			{
				
				
				(pictGraph.Image).Dispose();
			}
			pictGraph.Image = null;
			pictGraph.Refresh();
			
			
			// initialize
			initGlobalVar();
			project.calcAllGraphPlotPointValue();
			
			giveEventHandlerToSweep2();

			setTitleText(fileName);
			
			
			// Details are enabled only for X projects. Adding, renaming and exporting all graphs
			// are disabled for ISO7637_2 projects.
			xDetailsButton.Enabled = (project.getProjectType() == ProjectType.X);
			addGraphButton.Enabled = (project.getProjectType() != ProjectType.ISO7637_2);
			changeNameButton.Enabled = (project.getProjectType() != ProjectType.ISO7637_2);
			exportAllGraphbutton.Enabled = (project.getProjectType() != ProjectType.ISO7637_2);
			setVisibleCheck();
			setOutputOption();
			
			nameTextBox.Text = project.getName();
			// FindString matches by prefix and returns -1 when nothing matches, which clears the
			// combo selection.
			typeComboBox.SelectedIndex = typeComboBox.FindString(project.getProjectTypeStr());
			
			deviceComboBox.SelectedIndex = deviceComboBox.FindString(project.getDeviceName());
			changeXDeviceEnabled(typeComboBox.Text.Equals("ELRAVO-X"));
			
			int i = 0;
			while (i < project.getGraphCount()){
				
				// j is the 1-based label for graph index i - 1.
				int j = ++i;
				graphListView.Items.Add("" + j);
				graphListView.Items[i-1].SubItems.Add(project.getGraphData(i-1).name);
			}

			if (project.getGraphCount() > 0)
			{
				graphData = project.getGraphData(0);
				redrawGraphList();
			}

			setMOSFETExportMenuEnable();
			changingGraph = false;
			changeAppStatus(Status.editProject);
			
			return true;
		}
		
		void setVisibleCheck()
		{
			innerCheckBox.Checked = project.getFrameVisible();
			plotCheckBox.Checked = project.getPointVisible();
			invalidCheckBox.Checked = project.getVoidPointVisible();
			traceLineMCheckBox.Checked = project.getTraceMainVisible();
			traceLineSCheckBox.Checked = project.getTraceSubVisible();
		}
		
		/// <summary>
		/// Paired radio buttons are set as complements, so each pair gets exactly one checked
		/// button from one flag.
		/// </summary>
		void setOutputOption()
		{
			lineValCheckBox.Checked = project.getIsOutputLineVal();
			onlyValidCheckBox.Checked = project.getIsOnlyVoidRange();
			csvRdoBtn.Checked = project.getIsCsv();
			excelRdoBtn.Checked = !project.getIsCsv();
			commaRdoBtn.Checked = project.getIsCommaSeparate();
			tabRdoBtn.Checked = !project.getIsCommaSeparate();
			verticalRdoBtn.Checked = project.getIsVertical();
			matrixRdoBtn.Checked = !project.getIsVertical();
			//点数固定オプションは現在無し
			chartCheckBox.Checked = project.getIsAutoDrawGraph();
			openCheckBox.Checked = project.getIsAutoOpenFile();
		}
		
		
		void gOpenSimulationDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openSimDataFromDialog();
		}
		
		void openSimDataFromDialog()
		{
			openFileDialog.FileName = "";
			openFileDialog.Filter = "ELRAVO File(.rdm)|*.rdm";
			if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
			{
				// Without a current graph, the chosen file is not read.
				if (graphData != null)
				{
					graphData.loadSimData(FileManager.readFile(openFileDialog.FileName, messageLang));
					drawGraph(true);
				}
			}
		}
		
		void pSaveProjMenuItem_Click(object sender, EventArgs e)
		{
			saveOverwriteRDMProj();
		}
		void gSaveProjMenuItem_Click(object sender, EventArgs e)
		{
			saveOverwriteRDMProj();
		}
		void tSaveProjMenuItem_Click(object sender, EventArgs e)
		{
			saveOverwriteRDMProj();
		}
		
		void dSaveProjMenuItem_Click(object sender, EventArgs e)
		{
			saveOverwriteRDMProj();
		}
		
		void pSaveAsProjMenuItem_Click(object sender, EventArgs e)
		{
			saveAsRDMProj();
		}
		
		void gSaveAsProjMenuItem_Click(object sender, EventArgs e)
		{
			saveAsRDMProj();
		}
		
		void tSaveAsProjMenuItem_Click(object sender, EventArgs e)
		{
			saveAsRDMProj();
		}
		
		void dSaveAsProjMenuItem_Click(object sender, EventArgs e)
		{
			saveAsRDMProj();
		}
		
		void pSaveGraphMenuItem_Click(object sender, EventArgs e)
		{
			// ELRAVO Graph形式で名前を付けて保存
			saveRDMGraph(true);
		}
		
		/// <summary>
		/// saveRDMGraph receives false here and true from pSaveGraphMenuItem_Click. This item needs
		/// exactly one selected row.
		/// </summary>
		void pSaveSingleGraphMenuItem_Click(object sender, EventArgs e)
		{
			if (graphListView.SelectedItems.Count != 1)
			{
				Util.showInfoMessage(messageLang.getString("TraM0028_selectonegraph"));
			}
			else
			{
				// ELRAVO Graph形式で名前を付けて保存
				saveRDMGraph(false);
			}
		}
	}
}
