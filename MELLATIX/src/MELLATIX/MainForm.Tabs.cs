/*
 * These MainForm members cover four jobs. They validate ISO pulse parameters typed into eight
 * shared text boxes and map each box to a per-pulse slot in graphData.isoParams. They hold the
 * handlers that redraw the graph or refresh export readiness when options change, and the CSV
 * writers. They react to tab switches by setting status, menus and trace controls, and they
 * owner-draw the tabs. Most handlers do nothing while changingGraph is set, so controls changed in
 * code during a graph switch cause no redraw or re-check.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace MELLATIX
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Validates one pulse box and stores the result in graphData.isoParams. index arrives as
		/// the box's position in the default array and is remapped for some boxes to the slot used
		/// by saveISOPramsToCrassData (pulse 1 box 7 goes to slot 11). The active plot is redrawn
		/// afterwards.
		/// </summary>
		private void updatePulseParams(int index, TextBox txtBox)
		{
			double  val=0;
			// mPulseType 0 to 4 selects pulse 1, 2a, 2b, 3a and 3b, the same order used for the
			// default arrays in the check methods.
			switch (graphData.mPulseType) {
				case 0: //パルス1
					switch (index) {
						case 1:
							//幅(前半方形波幅)
							val=checkPulseParamMinOrMax(txtBox,0,false,1,false);
							break;
						case 3:
							//ｔe(前半方形波指数)
							val=checkPulseParamMinOrMax(txtBox,0,true,3,false);
							break;
						case 7:
							//tb 
							val=checkPulseParamMinOrMax(txtBox,0,true,7,false);
							// tb of pulse 1 lives in isoParams slot 11, not slot 7.
							index=11;
							break;
						default:
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							break;
					}
					break;
				case 1: //パルス2-a
					switch (index) {
						case 1:
							//ta 
							val=checkPulseParamMinOrMax(txtBox,0,true,1,false);
							break;
						case 5:
							//tb 
							val=checkPulseParamMinOrMax(txtBox,0,true,5,false);
							// tb of pulse 2a is box 5 but isoParams slot 11.
							index=11;
							break;
						default:
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							break;
					}
					break;
				case 2: //パルス2-b
					// The switch is on index-2, so case 0 is box 2, case 2 is box 4 (to slot 9),
					// case 3 is box 5 (slot 10) and case 4 is box 6 (slot 11). Validation still
					// uses the unshifted index for the default.
					switch (index-2) {
						case 0:
							//ta 
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							break;
						case 2:
							//te 
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							index=9;
							break;
						case 3:
							//tb1 
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							index=10;
							break;
						case 4:
							//tb2 
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							index=11;
							break;
						default:
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							break;
					}
					break;
				case 3:
				case 4:
					//------パルス3a,3b-------------
					double te=0;
					double tbe=0;
					double min=0;
					double logval = 0;
					// Offset by one: case 0 is box 1 (ts), case 3 box 4 (te), case 4 box 5 (tb1),
					// case 5 box 6 (tb2), case 6 box 7 (tb).
					switch (index-1) {
						case 0:
							//ts
							if (graphData.mPulseType==3) {
								// For 3a, ts must be 0 or less; for 3b it must be 0 or more.
								val=checkPulseParamMinOrMax(txtBox,0,false,index);
							}
							if (graphData.mPulseType==4) {
								val=checkPulseParamMinOrMax(txtBox,0,true,index);
							}
							break;
						case 1:
							//ta1
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							break;
						case 2:
							//ta2
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							break;
						case 3:
							//te
							te=checkPulseParamMinOrMax(txtBox,0,true,index);
							double.TryParse(isoParam6TextBox.Text,out tbe);
							logval = Math.Pow(10,3);
							min=te/logval;
							//round down
							double p;
							int q;
							p = tbe / min;
							q = (int)p;
							if (p!=q) {
								double r;
								r = (q!=0)?q:1;
								tbe = r * min;
								isoParam6TextBox.Text=tbe.ToString();
							}
							val=te;
							// Here te writes tb1 and tb2 straight into slots 7 and 8. With
							// isSetLimit true, a value below min is raised to min instead of reset
							// to the default.
							graphData.isoParams[7]=checkPulseParamMinOrMax(isoParam6TextBox,min,true,5,true);
							graphData.isoParams[8]=checkPulseParamMinOrMax(isoParam7TextBox,min,true,6,true);
							break;
						case 4:
							//tb1
							tbe=checkPulseParamMinOrMax(txtBox,0,true,index);
							double.TryParse(isoParam5TextBox.Text,out te);
							logval = Math.Pow(10,3);
							min=te/logval;
							double t;
							//round down num of tbe
							t = tbe / min;
							int s;
							s = (int)t;
							if (t!=s) {
								int u;
								u = (s!=0)?s:1;
								tbe = u * min;
								txtBox.Text=tbe.ToString();
							}
							// Revalidated with min as the lower bound and stored in slot 7.
							val=checkPulseParamMinOrMax(txtBox,min,true,index,true);
							index=7;
							break;
						case 5:
							//tb2
							val=checkPulseParamMinOrMax(txtBox,0,true,index,true);
							index=8;
							break;
						case 6:
							//tb 
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							index=11;
							break;
						default:
							val=checkPulseParamMinOrMax(txtBox,0,true,index);
							break;
					}
					break;
			}
			// By now index holds the isoParams slot, after any remapping above.
			graphData.isoParams[index]=val;
			updateActivePlot();
		}

		/// <summary>
		/// Accepts the parsed value if it equals the pulse's default or lies within [min, max].
		/// Otherwise it shows a range message naming the parameter and restores the default in both
		/// the box and the return value.
		/// </summary>
		private double checkPulseParam(TextBox txtBox,double min,double max,int defaultIndex,string name)
		{
			double val=0;
			double defaultVal=0;
			//pulse params default
			switch (graphData.mPulseType) {
				case 0:
					defaultVal=pulse1Const[defaultIndex];
					break;
				case 1:
					defaultVal=pulse2aConst[defaultIndex];
					break;
				case 2:
					defaultVal=pulse2bConst[defaultIndex];
					break;
				case 3:
					defaultVal=pulse3aConst[defaultIndex];
					break;
				case 4:
					defaultVal=pulse3bConst[defaultIndex];
					break;
			}
			val=0;
			// Unparsable text always fails. A value equal to the default passes even when it falls
			// outside the range.
			if (!(double.TryParse(txtBox.Text,out val)) || (val!=defaultVal && (val<min || val>max))) {
				Util.showInfoMessage(name + "は " + min + " ～ " + max + "の値に設定して下さい。");
				val=defaultVal;
				txtBox.Text=val.ToString();
			}

			return val;
		}

		/// <summary>
		/// Checks a box against one bound: with isMinLimit the value must be at least limit,
		/// otherwise at most limit. Rejected input becomes limit when isSetLimit is true, else the
		/// pulse's default at defaultIndex, and the box text is rewritten to match. Example: limit
		/// 0, isMinLimit true, text "-3" gives the default.
		/// </summary>
		private double checkPulseParamMinOrMax(TextBox txtBox, double limit, bool isMinLimit, int defaultIndex,bool isSetLimit =false)
		{
			double defaultVal = 0,ret;
			//pulse params default
			switch (graphData.mPulseType)
			{
				case 0:
					defaultVal = pulse1Const[defaultIndex];
					break;
				case 1:
					defaultVal = pulse2aConst[defaultIndex];
					break;
				case 2:
					defaultVal = pulse2bConst[defaultIndex];
					break;
				case 3:
					defaultVal = pulse3aConst[defaultIndex];
					break;
				case 4:
					defaultVal = pulse3bConst[defaultIndex];
					break;
			}
			ret = 0;
			// The short-circuit runs the bound test only after a successful parse, so empty or
			// non-numeric text always falls back.
			if (!(double.TryParse(txtBox.Text,out ret) && (isMinLimit ? ret >= limit : !(ret > limit)))) {
				ret = isSetLimit?limit:defaultVal;
				txtBox.Text = ret.ToString();
			}
			return ret;
		}


		//************************************************
		// チェックボックスのチェックが外れた
		// 
		// 2014/03/12
		//************************************************
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{

		}

		//**************************************************
		// 内側の目盛り　チェック
		// 
		// 2014/03/12
		//**************************************************
		private void innerCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Redraws only outside a graph switch and once a scaled bitmap exists; the other
			// display check boxes below use the same guard.
			if (!changingGraph && scaledBmp != null) {
				drawGraph(true);
			}
		}

		//**************************************************
		// 軸線表示のチェックが外れた
		// 
		// 2014/03/12
		//**************************************************
		private void axisCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!changingGraph && scaledBmp != null) {
				drawGraph(true);
			}
		}

		//**************************************************
		// プロットの表示チェック
		// 
		// 2014/03/12
		//**************************************************
		private void plotCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!changingGraph && scaledBmp != null) {
				drawGraph(true);
			}
		}

		//**************************************************
		// 解析不可領域
		// 
		// 2014/03/12
		//**************************************************
		private void invalidCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!changingGraph && scaledBmp != null) {
				drawGraph(true);
			}
		}

		//**************************************************
		// トレースラインM
		// 
		// 2014/03/12
		//**************************************************
		private void traceLineMCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!changingGraph && scaledBmp != null) {
				drawGraph(true);
			}
		}

		//**************************************************
		// トレースラインS
		// 
		// 2014/03/12
		//**************************************************
		private void traceLineSCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!changingGraph && scaledBmp != null) {
				drawGraph(true);
			}
		}

		//**************************************************
		// トレースラインD
		// 
		// 2014/03/12
		//**************************************************
		private void traceLineDCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!changingGraph && scaledBmp != null) {
				drawGraph(true);
			}
		}

		//**************************************************
		// 単位接頭語除去
		// 
		// 2014/10/06
		//**************************************************
		private void prefixToRealButton_Click(object sender, EventArgs e)
		{
			// Works on graphData's sweep values; this handler does not re-run checkInputInfo
			// itself.
			graphData.convertPrefixSweep2();
		}

		//**************************************************
		// スイープ値入力欄-フォーカス
		// 
		// 2014/03/12
		//**************************************************
		private void s2TextBoxModel_Enter(object sender, EventArgs e)
		{
			// TabIndex was set in giveEventHandlerToSweep2 to the box's position in
			// mSweep2TextBox, so it doubles as the trace number that gains focus before the
			// redraw.
			graphData.focusedTraceNo = ((TextBox)sender).TabIndex;
			drawGraph(true);
		}

		//**************************************************
		// スイープ値入力欄-値変更
		// 
		// 2014/03/12
		//**************************************************
		private void s2TextBoxModel_TextChanged(object sender, EventArgs e)
		{
			// Each edit to a sweep value re-evaluates whether export is allowed.
			if (!changingGraph) {
				checkInputInfo();
			}
		}

		//**************************************************
		// ライン値出力チェック
		// 
		// 2014/03/12
		//**************************************************
		private void lineValCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!changingGraph) {
				// Stored in the project first, because checkInputInfo reads the setting back
				// through getIsOutputLineVal.
				project.setIsOutputLineVal(lineValCheckBox.Checked);
				checkInputInfo();
			}
		}

		//**************************************************
		// エクスポート ボタンクリック
		// 
		// 2014/03/12
		//**************************************************
		private void exportButton_Click(object sender, EventArgs e)
		{
			exportGraph(false,false);
		}

		//**************************************************
		// CSV radio button チェック
		// 
		// 2014/03/12
		//**************************************************
		private void csvRdoBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (!changingGraph) {
				// Separator choice applies only to CSV; opening the file and adding a chart apply
				// only to Excel.
				commaRdoBtn.Enabled = true;
				tabRdoBtn.Enabled = true;
				openCheckBox.Enabled = false;
				chartCheckBox.Enabled = false;
			}
		}

		//**************************************************
		// Excel radio button チェック
		// 
		// 2014/03/12
		//**************************************************
		private void excelRdoBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (!changingGraph) {
				commaRdoBtn.Enabled = false;
				tabRdoBtn.Enabled = false;
				// The Excel options follow the export button state left by checkInputInfo, and the
				// chart option also stays off while isMinusLog is true.
				openCheckBox.Enabled = exportButton.Enabled;
				chartCheckBox.Enabled = exportButton.Enabled && !graphData.isMinusLog();
			}
		}

		//**************************************************
		// CSVに出力
		// 
		// 2014/03/12
		//**************************************************
		private void exportCsv(string fileName)
		{
			string sep = ",";
			// Comma is the default separator; tab is used only when its radio button is checked.
			if (tabRdoBtn.Checked) {
				sep = "\t";
			}
			string rslt;
			// Matrix and vertical layouts take the same options: line values, valid-only rows and
			// trial mode.
			if (matrixRdoBtn.Checked) {
				rslt = graphData.getOutPutTextMatrix(sep, lineValCheckBox.Checked, onlyValidCheckBox.Checked,licenseData.isTrialOnly());
			} else {
				rslt = graphData.getOutPutTextVertical(sep, lineValCheckBox.Checked, onlyValidCheckBox.Checked,licenseData.isTrialOnly());
			}
			// Written as Shift-JIS. The success message appears only when writeString reports
			// success.
			if (FileManager.writeString(fileName, rslt, false, "shift-jis", "csv" + messageLang.getString("TraE0012_i/owrite"), messageLang)) {
				Util.showInfoMessage(fileName + Environment.NewLine + messageLang.getString("TraM0013_export"));
			}
		}

		//**************************************************
		// 全てのグラフをCSVに出力
		// 
		// 2014/11/22
		//**************************************************
		private void exportCsvAllGraph(string fileName)
		{
			// Always comma-separated and always in vertical layout, whatever the separator and
			// layout buttons show.
			string sep = ",";
			string rslt="";
			CGraphData[] graphDatas = project.getCanExportGraphData();
			int ii;
			// Each exportable graph adds its name on one line, then its vertical table. With no
			// exportable graphs an empty string is written.
			for (ii = 0; ii <= graphDatas.Length-1; ii++) {
				CGraphData graph = graphDatas[ii];
				rslt = rslt + graph.name + Environment.NewLine;
				rslt = rslt + graph.getOutPutTextVertical(sep, lineValCheckBox.Checked, onlyValidCheckBox.Checked,licenseData.isTrialOnly());
			}
			if (FileManager.writeString(fileName, rslt, false, "shift-jis", "csv" + messageLang.getString("TraE0012_i/owrite"), messageLang)) {
				Util.showInfoMessage(fileName + Environment.NewLine + messageLang.getString("TraM0013_export"));
			}
		}

		//**************************************************
		// エクスポート情報欄の表示
		// 
		// 2014/03/12
		//**************************************************
		private void checkInputInfo()
		{
			// Checks the export preconditions in a fixed order. The first one that fails adds its
			// message and disables export, open and chart, and the later checks are skipped. Only
			// when all pass is export enabled.
			string info = "";

			graphData.isRequiredSweep2(project.getIsOutputLineVal());

			if (!licenseData.isEnabledApp()) {
				//無効でアプリを利用できません
				info = info + messageLang.getString("TraW0001_nonlicense") + Environment.NewLine;
				exportButton.Enabled = false;
				openCheckBox.Enabled = false;
				chartCheckBox.Enabled = false;
			} else if (licenseData.isTrialOnly() && project.getProjectType()==ProjectType.ISO7637_2) {
				//試用版では利用できません
				info = info + messageLang.getString("TraM0018_trialiso") + Environment.NewLine;
				exportButton.Enabled = false;
				openCheckBox.Enabled = false;
				chartCheckBox.Enabled = false;
			} else if (graphData.mBmp == null) {
				//画像が読み込めていません
				info = info + messageLang.getString("TraW0002_nongraph") + Environment.NewLine;
				exportButton.Enabled = false;
				openCheckBox.Enabled = false;
				chartCheckBox.Enabled = false;
			} else if (!isCorrectScale()) {
				//x、y軸の目盛り値を正しく入力してください
				info = info + messageLang.getString("TraW0003_xyaxis") + Environment.NewLine;
				exportButton.Enabled = false;
				openCheckBox.Enabled = false;
				chartCheckBox.Enabled = false;
			} else if (graphData.getTraceCount() < 1) {
				//抽出したグラフがありません
				info = info + messageLang.getString("TraW0004_nonplot") + Environment.NewLine;
				exportButton.Enabled = false;
				openCheckBox.Enabled = false;
				chartCheckBox.Enabled = false;
			} else if (graphData.isRequiredSweep2(project.getIsOutputLineVal()) && lineValCheckBox.Checked && !graphData.checkFillSweep2()) {
				//「ライン値を出力」する場合は、スイープ値を入力してください
				info = info + messageLang.getString("TraW0005_sweep2") + Environment.NewLine;
				exportButton.Enabled = false;
				openCheckBox.Enabled = false;
				chartCheckBox.Enabled = false;
			} else {
				exportButton.Enabled = true;
				// Open and chart stay tied to the Excel choice; the chart is also blocked for
				// negative log scales.
				openCheckBox.Enabled = excelRdoBtn.Checked;
				chartCheckBox.Enabled = excelRdoBtn.Checked && !graphData.isMinusLog();
			}

			exportInfoText.Text = info;
		}

		private void originalRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires on both the button being unchecked and the one being checked,
			// so filtering on Checked gives one redraw per switch.
			if (((RadioButton)sender).Checked && !changingGraph && scaledBmp != null) drawGraph(true);
		}

		private void bwRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked && !changingGraph && scaledBmp != null) drawGraph(true);
		}

		//**************************************************
		// Auto-Detect ボタン　クリック
		// 
		// 2014/03/12
		//**************************************************
		private void detectCornerButton_Click(object sender, EventArgs e)
		{
			// Redraws after corner detection so the detected corners are shown.
			detectCorner(true, true);
			drawGraph(true);
		}

		//**************************************************
		// Clear Axis ボタン　クリック
		// 
		// 2014/03/12
		//**************************************************
		private void clearAxisButton_Click(object sender, EventArgs e)
		{
			//すでに軸線が認識されている場合は、除去する
			if (clearAxis()) {
				//判定しなかった直線を判定
				complementAxis();
				// Checking the black-and-white button fires bwRadioButton_CheckedChanged, which
				// redraws. drawGraph is called directly only when that button is already selected.
				if (originalRadioButton.Checked) {
					bwRadioButton.Checked = true;
				} else {
					drawGraph(true);
				}
			}
		}

		//**************************************************
		// 指定する区域の内外を判定する
		// 
		// 2014/03/12
		//**************************************************
		private void decideForeBack()
		{
			if (scaledBmp != null) {
				// The threshold is the spin box value, which numThresholdGroup_ValueChanged may
				// have just set.
				decimal threshold = numDiffThreshold.Value;
				imgProc.decideForeBack(graphData.mBmpBW, scaledBmp, adjustingRect, threshold);
				//白黒画像を表示
				if (bwRadioButton.Checked) {
					drawGraph(true);
				} else if (originalRadioButton.Checked) {
					bwRadioButton.Checked = true;
				}
			}
		}

		//**************************************************
		// グループ化の値を変更
		// 
		// 2014/03/12
		//**************************************************
		private void numThresholdGroup_ValueChanged(object sender, EventArgs e)
		{
			int multiplier = 3;
			int groupScale = 16;
			decimal threshold;
			// Example: a group value of 2 gives 2 * 16 * 3 = 96. numDiffThreshold must allow the
			// result, since NumericUpDown throws on a value outside its Minimum and Maximum.
			threshold = numThresholdGroup.Value * groupScale * multiplier;
			numDiffThreshold.Value = threshold;
			decideForeBack();
		}

		//**************************************************
		// 色ｙり分け　実行ボタン
		// 
		// 2014/03/12
		//**************************************************
		private void decideForeBackBtn_Click(object sender, EventArgs e)
		{
			// Skipped until an image is loaded.
			if (graphData.mBmp != null) {
				decideForeBack();
			}
		}

		//**************************************************
		// ログをクリアする
		// 
		// 2014/03/12
		//**************************************************
		private void btnClearLog_Click(object sender, EventArgs e)
		{
			txtLog.Text = "";
		}

		//**************************************************
		// 上下のタブで表示を切り替える
		// 時系列にタブ番号が増えてゆく仕組み
		// 2014/03/12
		//**************************************************
		private void controlTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!changingGraph) {
				// The tab index is stored and drives menu enabling before the per-tab setup below.
				int tabIndex = controlTab.SelectedIndex;
				currentTabIndex = tabIndex;
				Debug.WriteLine("currentTabIndx:" + tabIndex);
				setMenuItemEnabled(currentTabIndex);
				//---- ロードしたグラフが選択された時---- 
				if (controlTab.SelectedIndex == 1) {
					/*ソフトウェアのステータスを変更画像なし、グラフエリア指定、指定完了*/
					/*メニューバーの変更*/
					drawGraph(true);

					if (graphData.mBmp == null) {
						changeAppStatus(MainForm.Status.nonImage);
					} else {
						changeAppStatus(MainForm.Status.adjustArea);
					}
					changeMenuBar(1);
					// Graph-area editing is disabled for ISO7637_2 projects.
					setGraphAreaUIEnable((project.getProjectType()==ProjectType.ISO7637_2)==false);
					//対数目盛り数入力欄変更
					if (graphData.mXLog) {
						decadePtTextBox.Enabled = true;
						btnFitDecade.Enabled = true;
					} else {
						decadePtTextBox.Enabled = false;
						btnFitDecade.Enabled = false;
					}

					autoRecalcNumPoints(false);
					drawGraph(false);
					//---- トレースが選択された時---- 
				} else if (controlTab.SelectedIndex == 2) {
					/*制御パネルの有効化制御*/
					xLinearCheckBox.Enabled=(project.getProjectType()==ProjectType.X);
					xLinearCheckBox.Checked=graphData.isXLinear;
					int chartType;
					// Three states follow: no image, an image with no traces, or existing traces,
					// where ISO projects and chart types 0 and 1 each get their own button set.
					if (graphData.mBmp == null) {
						setAllTraceButtonEnable(false);
						cancelTraceButton.Enabled = false;
						chartTypeCmbBox.Enabled = true;
						changeAppStatus(MainForm.Status.waitTrace);
					} else if (graphData.getTraceCount() == 0) {
						setAllTraceButtonEnable(false);
						cancelTraceButton.Enabled = false;
						addTraceButton.Enabled = true;
						chartTypeCmbBox.Enabled = true;
						setPlotModeButtonEnable(true);
						changeAppStatus(MainForm.Status.waitTrace);
					} else {
						/*メニューバーの変更*/
						if (project.getProjectType()==ProjectType.ISO7637_2) {
							setAllTraceButtonEnable(false);
							cancelTraceButton.Enabled = false;
							chartTypeCmbBox.Enabled = false;
							threePButton.Enabled = false;
							areaDetectButton.Enabled = false;
							areaDetectFrameButton.Enabled = false;

							// The pulse's components must be laid out before
							// loadISOPramsToComponent, because the box-to-slot mapping depends on
							// the pulse type.
							switch (graphData.mPulseType) {
								case 0:
									setPulse1Compo();
									break;
								case 1:
									setPulse2aCompo();
									break;
								case 2:
									setPulse2bCompo();
									break;
								case 3:
									setPulse3aCompo();
									break;
								case 4:
									setPulse3bCompo();
									break;
							}

							loadISOPramsToComponent();
							// Trial licenses can view ISO parameters but not edit them.
							if(licenseData.isTrialOnly()){
								setISOTextBoxEnabled(false);
							}
						} else {
							chartType = graphData.mChartType;
							if (chartType == 0) {
								setAllTraceButtonEnable(true);
								cancelTraceButton.Enabled = false;
							} else if (chartType == 1) {
								setTraceButtonEnable(false);
								addTraceButton.Enabled = true;
								reTraceButton.Enabled = true;
								deleteTraceButton.Enabled = true;
								traceListBox.Enabled = true;
								upTraceButton.Enabled = true;
								downTraceButton.Enabled = true;
								chartTypeCmbBox.Enabled = true;
							}
						}
						changeAppStatus(MainForm.Status.waitTrace);
						recalcAllPlot();

						// With an active trace and a list selection the plot is refreshed
						// directly; otherwise the last trace in the list is selected.
						if (graphData.activeTraceNo >= 0 && traceListBox.SelectedIndex >= 0) {
							updateActivePlot();
						} else {
							traceListBox.SelectedIndex = graphData.getTraceCount() - 1;
						}
					}
					changeMenuBar(2);
				} else if (controlTab.SelectedIndex == 3) {
					/*最初のテキストボックスを選択*/
					/*メニューバーの変更*/
					outputDataPanel.Enabled=(project.getProjectType()!=ProjectType.X);
					checkInputInfo();
					changeAppStatus(MainForm.Status.editNumDef);
					graphData.focusedTraceNo = 0;
					// Focusing the first sweep box also fires s2TextBoxModel_Enter for that box.
					graphData.mSweep2TextBox[0].Focus();
					changeMenuBar(3);
				} else if (controlTab.SelectedIndex == 0) {
					/*ステータスを変更. プロジェクト編集*/
					/*メニューバーの変更*/
					changeAppStatus(MainForm.Status.editProject);
					changeMenuBar(0);
				} else {
					changeMenuBar(0);
				}
				// Every branch ends with a full redraw.
				drawGraph(true);
			}
		}

		private void setMenuItemEnabled(int selectedTabIndex)
		{
			// Each capture or trimming item needs its own tab, a trial or official license, and an
			// enabled application.
			pRangeCapMenuItem.Enabled = (selectedTabIndex == 0 && (licenseData.isTrialOnly() || licenseData.isOfficial()) &&  licenseData.isEnabledApp());
			gRangeCapMenuItem.Enabled = (selectedTabIndex == 1 && (licenseData.isTrialOnly() || licenseData.isOfficial()) && licenseData.isEnabledApp());
			gTrimmingMenuItem.Enabled = (selectedTabIndex == 1 && (licenseData.isTrialOnly() || licenseData.isOfficial()) && licenseData.isEnabledApp());
		}
		/// <summary>
		/// Copies the boxes into isoParams using each pulse's own slot layout. This mapping must
		/// match loadISOPramsToComponent and the index remaps in updatePulseParams. TryParse writes
		/// 0 into the slot when the text does not parse.
		/// </summary>
		private void saveISOPramsToCrassData()
		{
			switch (graphData.mPulseType) {
				case 0:
					double.TryParse(isoParam1TextBox.Text,out graphData.isoParams[0]);
					double.TryParse(isoParam2TextBox.Text,out graphData.isoParams[1]);
					double.TryParse(isoParam3TextBox.Text,out graphData.isoParams[2]);
					double.TryParse(isoParam4TextBox.Text,out graphData.isoParams[3]);
					double.TryParse(isoParam5TextBox.Text,out graphData.isoParams[4]);
					double.TryParse(isoParam6TextBox.Text,out graphData.isoParams[5]);
					double.TryParse(isoParam7TextBox.Text,out graphData.isoParams[6]);
					double.TryParse(isoParam8TextBox.Text,out graphData.isoParams[11]);
					break;
				case 1:
					double.TryParse(isoParam1TextBox.Text,out graphData.isoParams[0]);
					double.TryParse(isoParam2TextBox.Text,out graphData.isoParams[1]);
					double.TryParse(isoParam3TextBox.Text,out graphData.isoParams[2]);
					double.TryParse(isoParam4TextBox.Text,out graphData.isoParams[3]);
					double.TryParse(isoParam5TextBox.Text,out graphData.isoParams[4]);
					double.TryParse(isoParam6TextBox.Text,out graphData.isoParams[11]);
					break;
				case 2:
					double.TryParse(isoParam1TextBox.Text,out graphData.isoParams[0]);
					double.TryParse(isoParam2TextBox.Text,out graphData.isoParams[1]);
					double.TryParse(isoParam3TextBox.Text,out graphData.isoParams[2]);
					double.TryParse(isoParam4TextBox.Text,out graphData.isoParams[3]);
					double.TryParse(isoParam5TextBox.Text,out graphData.isoParams[9]);
					double.TryParse(isoParam6TextBox.Text,out graphData.isoParams[10]);
					double.TryParse(isoParam7TextBox.Text,out graphData.isoParams[11]);
					break;
				case 3:
				case 4:
					double.TryParse(isoParam1TextBox.Text,out graphData.isoParams[0]);
					double.TryParse(isoParam2TextBox.Text,out graphData.isoParams[1]);
					double.TryParse(isoParam3TextBox.Text,out graphData.isoParams[2]);
					double.TryParse(isoParam4TextBox.Text,out graphData.isoParams[3]);
					double.TryParse(isoParam5TextBox.Text,out graphData.isoParams[4]);
					double.TryParse(isoParam6TextBox.Text,out graphData.isoParams[7]);
					double.TryParse(isoParam7TextBox.Text,out graphData.isoParams[8]);
					double.TryParse(isoParam8TextBox.Text,out graphData.isoParams[11]);
					break;
			}
		}
		/// <summary>
		/// The reverse of saveISOPramsToCrassData: it fills the boxes from the same slots, so both
		/// methods must change together.
		/// </summary>
		private void loadISOPramsToComponent()
		{
			switch (graphData.mPulseType) {
				case 0:
					isoParam1TextBox.Text=graphData.isoParams[0].ToString();
					isoParam2TextBox.Text=graphData.isoParams[1].ToString();
					isoParam3TextBox.Text=graphData.isoParams[2].ToString();
					isoParam4TextBox.Text=graphData.isoParams[3].ToString();
					isoParam5TextBox.Text=graphData.isoParams[4].ToString();
					isoParam6TextBox.Text=graphData.isoParams[5].ToString();
					isoParam7TextBox.Text=graphData.isoParams[6].ToString();
					isoParam8TextBox.Text=graphData.isoParams[11].ToString();
					break;
				case 1:
					isoParam1TextBox.Text=graphData.isoParams[0].ToString();
					isoParam2TextBox.Text=graphData.isoParams[1].ToString();
					isoParam3TextBox.Text=graphData.isoParams[2].ToString();
					isoParam4TextBox.Text=graphData.isoParams[3].ToString();
					isoParam5TextBox.Text=graphData.isoParams[4].ToString();
					isoParam6TextBox.Text=graphData.isoParams[11].ToString();
					break;
				case 2:
					isoParam1TextBox.Text=graphData.isoParams[0].ToString();
					isoParam2TextBox.Text=graphData.isoParams[1].ToString();
					isoParam3TextBox.Text=graphData.isoParams[2].ToString();
					isoParam4TextBox.Text=graphData.isoParams[3].ToString();
					isoParam5TextBox.Text=graphData.isoParams[9].ToString();
					isoParam6TextBox.Text=graphData.isoParams[10].ToString();
					isoParam7TextBox.Text=graphData.isoParams[11].ToString();
					break;
				case 3:
				case 4:
					isoParam1TextBox.Text=graphData.isoParams[0].ToString();
					isoParam2TextBox.Text=graphData.isoParams[1].ToString();
					isoParam3TextBox.Text=graphData.isoParams[2].ToString();
					isoParam4TextBox.Text=graphData.isoParams[3].ToString();
					isoParam5TextBox.Text=graphData.isoParams[4].ToString();
					isoParam6TextBox.Text=graphData.isoParams[7].ToString();
					isoParam7TextBox.Text=graphData.isoParams[8].ToString();
					isoParam8TextBox.Text=graphData.isoParams[11].ToString();
					break;
			}
		}
		//**************************************************
		// 全てのスイープ値入力欄にイベント処理を追加
		// 
		// 2014/03/12
		//**************************************************
		private void giveEventHandlerToSweep2()
		{
			// TabIndex restarts at 0 for each graph, so it equals the box's position in that
			// graph's mSweep2TextBox. Handlers are added with +=, so running this twice on the
			// same boxes would call each handler twice per event.
			foreach (CGraphData graph in project.getAllGraphData()) {
				int ig = 0;
				foreach (TextBox txtBox in graph.mSweep2TextBox) {
					txtBox.TabIndex = ig;
					txtBox.Enter += s2TextBoxModel_Enter;
					txtBox.TextChanged += s2TextBoxModel_TextChanged;
					ig++;
				}
			}
		}

		private void changeMenuBar(int tabIndex)
		{
			// All four menus are hidden first, so a tab index outside 0 to 3 leaves none visible.
			graphMenu.Visible = false;
			traceMenu.Visible = false;
			defValMenu.Visible = false;
			projMenu.Visible = false;

			if (tabIndex == 0) {
				projMenu.Visible = true;
			} else if (tabIndex == 1) {
				graphMenu.Visible = true;
			} else if (tabIndex == 2) {
				traceMenu.Visible = true;
			} else if (tabIndex == 3) {
				defValMenu.Visible = true;
			}
		}

		//**************************************************
		// タブの見た目を変更
		// 
		// 2014/03/12
		//**************************************************
		private void controlTab_DrawItem(object sender, DrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			string tabName = controlTab.TabPages[e.Index].Text;
			// Every tab but the first is painted grey while graphListView does not have exactly
			// one item selected, whatever its selection or hover state.
			if (e.Index != 0 && graphListView.SelectedItems.Count != 1) {
			// 選択されていない場合はグレー
				SolidBrush brush1 = new SolidBrush(Color.FromArgb(255, 244, 244, 244));
				SolidBrush brush2 = new SolidBrush(Color.FromArgb(255, 160, 160, 160));
				g.FillRectangle(brush1, e.Bounds);
				g.DrawString(tabName, e.Font, brush2, e.Bounds, sf);
				// Only brushes created here are disposed; the shared Brushes.White and
				// Brushes.Black are left alone.
				brush1.Dispose();
				brush2.Dispose();
			} else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
			// 選択されている場合は白
				g.FillRectangle(Brushes.White, e.Bounds);
				g.DrawString(tabName, e.Font, Brushes.Black, e.Bounds, sf);
			} else if ((e.State & DrawItemState.HotLight) == DrawItemState.HotLight) {
			// マウスカーソルが上にある場合は水色っぽく
				Color color = Color.FromArgb(255, 234, 246, 253);
				Color color2 = Color.FromArgb(255, 167, 217, 245);
				LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, color, color2, 
                LinearGradientMode.Vertical);
				g.FillRectangle(brush, e.Bounds);
				g.DrawString(tabName, e.Font, Brushes.Black, e.Bounds, sf);
				brush.Dispose();
			} else {
			// それ以外は灰色系のグラデーション
				Color color = Color.FromArgb(255, 242, 242, 242);
				Color color2 = Color.FromArgb(255, 207, 207, 207);
				LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, color, color2, 
                LinearGradientMode.Vertical);
				g.FillRectangle(brush, e.Bounds);
				g.DrawString(tabName, e.Font, Brushes.Black, e.Bounds, sf);
				brush.Dispose();
			}
			// The StringFormat is created on every paint, so it is disposed here.
			sf.Dispose();
		}

	}
}
