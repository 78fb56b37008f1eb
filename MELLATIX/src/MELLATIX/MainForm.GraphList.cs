/*
 * Handles input on the picture area, small drawing helpers, switching the displayed graph, and the
 * graph list together with project type and device changes. graphListView mirrors project's graphs
 * by index: row i is labeled i + 1 and shows the graph's name. Every handler that adds, removes,
 * swaps or copies graphs updates the rows to match and calls redrawGraphList to refresh names.
 * changeGraph makes one CGraphData current: it rebuilds backBmp, refills the controls and moves
 * that graph's sweep2 labels and boxes into sweep2Panel. changingGraph, movingGraphOrder and
 * isGraphListRemoved are held true only while code itself changes controls or the selection, so
 * event code that reads them can tell those changes apart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using System.Collections;

namespace MELLATIX
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void  setDragDrop(System.Windows.Forms.DragEventArgs e)
		{
			// Every dropped path is written to the debug output, but only the first is acted on. A
			// .rdmproj replaces the project after confirmation, and a .rdmgraph is appended when
			// tab 0 is selected. Otherwise, with tab 1 selected, the file goes to loadImageFile.
			// The extension tests are case-sensitive.
			System.String[] dropFiles = (System.String[]) e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
            int count = 0;
            if(0 < dropFiles.Length){
                do {
                    System.Diagnostics.Debug.WriteLine(dropFiles[count] + "");
                    count = count + 1;
                } while (count < dropFiles.Length);
            }

            if (dropFiles[0].EndsWith(".rdmproj") == true)
            {
                if (Util.showOKCancelDialog(messageLang.getString("TraM0027_deletenowproj")) == true)
                    loadRDMProj(dropFiles[0]);
            }
            else if (dropFiles[0].EndsWith(".rdmgraph") == true && controlTab.SelectedIndex == 0)
                loadRDMGraph(dropFiles[0]);
            else if (controlTab.SelectedIndex == 1)
                loadImageFile(dropFiles[0]);
        }
		private void  setDragEnter(System.Windows.Forms.DragEventArgs e)
		{
            // Drops are refused while trimming, and otherwise accepted only for file-drop data.
            if (appStatus == Status.trimming)
                e.Effect = DragDropEffects.None;
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
		}
		/// <summary>
		/// The picture box and its panel share the same drop handling.
		/// </summary>
		private void  pictGraph_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			setDragDrop(e);
		}
		private void  pictGraph_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			setDragEnter(e);
		}
		private void  pictPanel_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			setDragDrop(e);
		}
		private void  pictPanel_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			setDragEnter(e);
		}
        private void MainForm_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // All shortcuts are ignored until isEnabledApp is true. Modifiers are read from
            // Control.ModifierKeys, the current keyboard state.
            if (licenseData.isEnabledApp() == false) return;

            if (((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != 0) && (e.KeyCode == Keys.V)) // Ctrl + V
            {
                System.Windows.Forms.IDataObject clipBoardData = Clipboard.GetDataObject();
                if (clipBoardData != null)
                {
                    // The clipboard bitmap goes to loadImageBmp, except while editing the project
                    // or trimming.
                    if ((appStatus != Status.editProject) &&
                        (appStatus != Status.trimming) &&
                        clipBoardData.GetDataPresent(DataFormats.Bitmap))
                    {
                        loadImageBmp((Bitmap)clipBoardData.GetData(DataFormats.Bitmap));
                    }
                }
            }
            else if ((licenseData.isDevelop()==true) &&
             ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != 0) && // Ctrl + G
             (e.KeyCode == Keys.G) &&
             ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != 0)
             ) 
            {
                // Runs only when licenseData.isDevelop() is true. Each of the two text files is
                // created in the working directory if missing, with Dispose closing the new
                // stream. Test.exe then runs with them, and the UI thread blocks until it exits;
                // the debug line reports whether Start returned true.
                if (!File.Exists("input.txt"))
                    File.CreateText("input.txt").Dispose();

                if (!File.Exists("output.txt"))
                    File.CreateText("output.txt").Dispose();

                Process test = new Process();
                test.StartInfo.FileName = "Test.exe";
                test.StartInfo.Arguments = "input.txt output.txt";

                bool ret = test.Start();
                test.WaitForExit();
                test.Close();

                if (ret == true)
		            Debug.WriteLine("出力成功");
                else
                    Debug.WriteLine("出力失敗");
            }
        }
/// <summary>
/// Acts only when the wheel position lies within pictPanel's edges. Ctrl zooms by 0.1 per event,
/// down shrinking and up enlarging, except during traceAreaSelect. Otherwise the wheel scrolls the
/// panel, horizontally when Shift is held.
/// </summary>
private void  MainForm_MouseWheel(Object sender, System.Windows.Forms.MouseEventArgs e)
{
	//pictPanels内に存在するカーソルかを判定
	if (pictPanel.Left <= e.X && pictPanel.Right >= e.X && pictPanel.Top <= e.Y && pictPanel.Bottom >= e.Y)
	{
		if (((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) != 0) &&
			appStatus != Status.traceAreaSelect )//ctl + wheel
		{
			if (e.Delta < 0)    //下にスクロールの場合
				scaleUpDown(- 0.1);
			else  //上にスクロールの場合
				scaleUpDown(0.1);
		}
		else
		{
			ScrollProperties prop;
			ScrollableControl pan;
			int scroll, wheel, max, limit;
			pan = pictPanel;
			prop = pan.VerticalScroll;
			
			if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0)
				prop = pan.HorizontalScroll;
				
			// max = Maximum - LargeChange + 1 is the highest Value a user can reach.
			limit = 1 - prop.LargeChange;
					
			max = prop.Maximum + limit;
				
			// One notch down (Delta -120) gives wheel 1 and a step of a quarter LargeChange; with
			// integer division, a Delta smaller than 120 in size gives no scroll. Example:
			// LargeChange 400, Maximum 1000, Value 500, one notch down gives step 100, max 601 and
			// scroll 600.
			wheel = e.Delta / - 120;
			
			
			int	wheelDelta = prop.LargeChange * wheel / 4;
			
			
			scroll = System.Math.Min(System.Math.Max(prop.Value + wheelDelta, prop.Minimum), max);
			
			if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0)
			{
				//横スクロールバー
				Point p = new Point(scroll, pan.VerticalScroll.Value); // 変更後の座標
				// AutoScrollPosition is set with positive coordinates, and the other axis keeps
				// its current value.
				pan.AutoScrollPosition = p;
			}
			else
			{
				//縦スクロールバー
				Point p = new Point(pan.HorizontalScroll.Value, scroll); // 変更後の座標
				pan.AutoScrollPosition = p;
			}
		}
	}
}
		private void  pictGraph_MouseEnter(System.Object sender, System.EventArgs e)
		{
		}
		private void  pictGraph_MouseLeave(System.Object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}
		private void  pictGraph_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		/// <summary>
		/// Stores the difference between the active trace's values at two indexes and keeps only
		/// the newest five.
		/// </summary>
		private void  logXDiff(int nowIndex, int prevIndex)
		{
			int[] trace = graphData.getActiveTrace();
			xDiff.Add(trace[nowIndex] - trace[prevIndex]);
			if (xDiff.Count > 5)
				xDiff.RemoveAt(0);
		}
		/// <summary>
		/// Averages the stored differences and rounds with Util.roundToInt: 2, 3, 3, 4 and 5 give
		/// 3.4 before rounding.
		/// </summary>
		private int getXDiffAverage()
		{
			double sum = 0.0;
			System.Collections.IEnumerator enu = xDiff.GetEnumerator();
			while (enu.MoveNext())
			{
				sum = (int) enu.Current + sum;
			}
			sum = sum / xDiff.Count;
			return Util.roundToInt(sum);
		}
        /// <summary>
        /// A linear scan: true when p equals any element, false for an empty array.
        /// </summary>
        private bool isCollideAxis(int p, int[] axis)
		{
			int	i, axis_count = axis.Length;
			
			for (i = 0; i < axis_count; i++)
			{
                if (p == axis[i])
				{
					return true;
				}
			}
			
			return false;
		}
		/// <summary>
		/// Draws on backBmp and then shows it, and does nothing without scaledBmp or an active plot
		/// number. With points visible and at least one trace, the previously selected point is
		/// drawn red and the active point cyan. Each is a 6-pixel dot centered on its position
		/// times scale, so (50, 20) at scale 2 gives a dot whose corner is at (97, 37).
		/// </summary>
		private void  drawActivePlot()
		{
			if (scaledBmp == null || graphData.activePlotPointNo < 0)
				return ;
			Graphics g;
			g = Graphics.FromImage(backBmp);
            double scale = graphData.scale;
			Pen redPen = new Pen(Color.Red, 1.0f);
			if (plotCheckBox.Checked && graphData.getTraceCount() > 0)
			{
				int i;
				
				redPen.Color = Color.Red;
				redPen.Width = 2.0f;
                graphData.getActivePlots();
                Point p = new Point();
				if (prevSelectedPoint >= 0)
				{
					i = prevSelectedPoint;
					// An index beyond the current plot count is skipped.
					if(i < graphData.getActivePlots().Length)
					{

                        p = graphData.getActivePlots()[i];
                        g.FillEllipse(Brushes.Red, Util.roundToInt(p.X * scale) - 3, Util.roundToInt(p.Y * scale) - 3, 6, 6);
					}
				}
				p = graphData.getActivePlotPoint();
				// An active point at (0, 0) counts as none and is not drawn.
				if (p.X != 0 || p.Y != 0)
				{
                    g.FillEllipse(Brushes.Cyan, Util.roundToInt(p.X * scale) - 3, Util.roundToInt(p.Y * scale) - 3, 6, 6);
				}
				// Remembering the number lets the next call repaint this point red once another
				// point becomes active.
				prevSelectedPoint = graphData.activePlotPointNo;
			}
			g.Dispose();
			redPen.Dispose();
			pictGraph.Image = backBmp;
		}
		/// <summary>
		/// The pen depends on appStatus. adjustArea uses a 3-pixel dashed orange line, red when
		/// radioCheck is set. trimming uses a 1-pixel blue line dashed 5 on and 5 off, aqua when
		/// radioCheck is set, and adds guides offset by diffTB or else diffLR plus the shifted
		/// line. The unshifted line from left,top to right,bottom is drawn last.
		/// </summary>
		private void  drawAdjustLine(Graphics g, bool radioCheck, int left, int top, int right, int bottom, int diffLR, int diffTB)
		{
			Pen pen1 = null;

			switch (appStatus)
			{
				case Status.adjustArea: 
                    pen1 = new Pen(Color.Orange, 3.0f);
					pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    if (radioCheck == true)
                    {
                        pen1.Color = Color.Red;
                    }
					break;
					
				case Status.trimming: 
                    pen1 = new Pen(Color.Blue, 1.0f);
                    if (radioCheck == true)
                    {
                        pen1.Color = Color.Aqua;
                    }
                    float[] pat = new float[2];
                    pat[0] = 5;
                    pat[1] = 5;
                    pen1.DashPattern = pat;
					//新座標点で引く線
					if (diffTB != 0)
					{
						g.DrawLine(pen1, right - 5, top, right + 2, bottom);
						g.DrawLine(pen1, right - 5, top + diffTB, right + 2, bottom + diffTB);
					}
					else if (diffLR != 0)
					{
						g.DrawLine(pen1, left, bottom - 5, right, bottom);
						g.DrawLine(pen1, left + diffLR, bottom - 5, right + diffLR, bottom);
					}
					g.DrawLine(pen1, left + diffLR, top + diffTB, right + diffLR, bottom + diffTB);
					break;
			}
			g.DrawLine(pen1, left, top, right, bottom);
			if (pen1 != null)
				pen1.Dispose();
		}
		/// <summary>
		/// Draws a 45-pixel circle around the mouse point and, for each flag set, a 5-pixel arrow
		/// 30 pixels long pointing outward. The left arrow runs from X - 23 to X - 53 and the right
		/// one from X + 23 to X + 53, both two pixels above the mouse point.
		/// </summary>
		private void  drawTraceArrow(Graphics g, bool leftFlag, bool rightFlag)
		{
			Pen penA = new Pen(Color.Blue, 1.0f);
			g.DrawEllipse(penA, mousePointX - 23, mousePointY - 23, 45, 45);
			// 矢印を描く準備
			penA.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			penA.Width = 5.0f;
			
			int mx;
			int my;
			
			if (leftFlag)
			{
				my = mousePointY - 2;
				mx = mousePointX;
				g.DrawLine(penA, mx - 23, my, mx - 53, my);
			}
			
			if (rightFlag)
			{
				my = mousePointY - 2;
				mx = mousePointX + 22;
				g.DrawLine(penA, mx + 1, my, mx + 31, my);
			}
			
			penA.Dispose();
		}
		/// <summary>
		/// A public entry that reruns scaleChange on the current graph.
		/// </summary>
		public void  drawPreview()
		{
            scaleChange();
        }
		/// <summary>
		/// Shows graph's bitmap resized by its scale as a new bitmap, or clears the picture when
		/// the graph has none.
		/// </summary>
		private void  drawPreview(CGraphData graph)
		{
			Bitmap bmp = graph.mBmp;
			
			if (bmp == null)
			{
                pictGraph.Image = null;
				pictGraph.Refresh();
				return ;
			}
            double scale = graph.scale;
            Bitmap scaled = new Bitmap(graph.mBmp, Util.roundToInt(graph.mBmp.Width * scale), Util.roundToInt(bmp.Height * scale));
            pictGraph.Image = scaled; 
		}
		/// <summary>
		/// Returns scaledBmp when originalRadioButton is checked and mBmpBW when bwRadioButton is
		/// checked. It returns null when neither is checked or no bitmap is loaded.
		/// </summary>
		private Bitmap getBmp()
		{
			if (graphData.mBmp == null)
			{
				return null;
			}
            if (originalRadioButton.Checked == true)
            {
                return scaledBmp;
            }
            else if (bwRadioButton.Checked == true)
            {
                return graphData.mBmpBW;
            }
            else {
                return null;
            }
		}
		/// <summary>
		/// Makes gData current. The previous sweep2 controls are removed from the end, then
		/// changingGraph is raised until every control is refilled. A graph with a bitmap but no
		/// mBmpBW yet first gets a fresh backBmp, its frame rectangle, background detection and,
		/// except for ISO7637_2, corner detection, and then setInitControl runs.
		/// </summary>
		private void  changeGraph(CGraphData gData)
		{
			int i;
			int top;
            int sweep2Count;
            // ■グラフリストのテキスト
            traceListBox.Items.Clear();
            sweep2Count = sweep2Panel.Controls.Count - 1;
            if (0 <= sweep2Count)
            {
                do
                {
                    Control c = sweep2Panel.Controls[sweep2Count];
                    sweep2Panel.Controls.Remove(c);

                    sweep2Count--;
                } while (0 <= sweep2Count);
            }
			graphData = gData;
			changingGraph = true;
            // ■グラフラベル
            txtLog.Text = "";

            pictGraph.Image = graphData.mBmp;

			//拡大率を反映
			gScaleTxtBox.Text = "" + graphData.scale;
            
            alreadyFitDecade = false;
			
			
			if (graphData.mBmp != null && graphData.mBmpBW == null)
			{
				backBmp = new System.Drawing.Bitmap(graphData.mBmp, graphData.mBmp.Width, graphData.mBmp.Height);
				setAdjustRect(graphData.mFrameRect);
				detectBackColor();
				if(project.getProjectType()!=ProjectType.ISO7637_2)
					detectCorner(false, false);
                setInitControl();
			}
			
            // Rescaling comes before the switch to adjustArea, and the frame rectangle is set
            // again afterwards.
            scaleChange();

            changeAppStatus(Status.adjustArea);
			leftRadioButton.Checked = true;
			setAdjustRect(graphData.mFrameRect);
			
			xZeroTextBox.Text = graphData.mXZeroPrefixed;
			xFullTextBox.Text = graphData.mXFullPrefixed;
			yZeroTextBox.Text = graphData.mYZeroPrefixed;
			yFullTextBox.Text = graphData.mYFullPrefixed;

            decadePtTextBox.Text = graphData.decadePt.ToString();
            // Combo selections use FindString prefix matches, so a value missing from a combo
            // clears that combo's selection.
            xUnitComboBox.SelectedIndex = xUnitComboBox.FindString(graphData.mXUnit);
			yUnitComboBox.SelectedIndex = yUnitComboBox.FindString(graphData.mYUnit);
            decNumComboBox.SelectedIndex = decNumComboBox.FindString(graphData.mDecimalPlacesNumX);
            decNumComboBoxY.SelectedIndex = decNumComboBoxY.FindString(graphData.mDecimalPlacesNumY);
            cboxSameAsX.Checked = graphData.mSameDecNum;
            xLinearCheckBox.Checked = graphData.isXLinear;

			if (graphData.mXLog == true)
                xScaleComboBox.SelectedIndex = 1;
			else
                xScaleComboBox.SelectedIndex = 0;

            if (graphData.mYLog == true)
                yScaleComboBox.SelectedIndex = 1;
			else
                yScaleComboBox.SelectedIndex = 0;
				
				
			
			chartTypeCmbBox.SelectedIndex = graphData.mChartType;
            showChartTypePanel();

			// ISO7637_2 graphs disable the trace buttons and load their own parameters. Otherwise,
			// for chart type 0 with traces, plotNumBox shows the first trace's point count; in
			// every other case it shows 0.
			if (project.getProjectType() == ProjectType.ISO7637_2)
			{
				setAllTraceButtonEnable(false);
                loadISOPramsToComponent();
			}
			else
			{
                if (graphData.mChartType == 0)
                {
                    if (graphData.getTraceCount() > 0)
                    {
                        plotNumBox.Value = graphData.mPlotPoints[0].Length;
                    }
                    else
                    {
                        plotNumBox.Value = 0;
                    }
                }
                else
                {
                    plotNumBox.Value = 0;
                }
            }
           
			// Trace list entries are 1-based, and each trace's values are recalculated: pulse
			// values for ISO7637_2, plot values otherwise, with the flag true for X projects.
			for(i = 0;i < graphData.getTraceCount();i++){
                traceListBox.Items.Add(i + 1);
				if (project.getProjectType() == ProjectType.ISO7637_2)
				{
					graphData.calcPulsePointValue(i);
				}
				else
				{
					graphData.calcPlotPointValue(i, project.getProjectType() == ProjectType.X);
				}
			}

            updateActivePlot();

			// Each label sits at left 10 and its box at left 27. Rows are spaced 28 pixels from
			// the previous label, so labels land at 18, 46 and 74 and boxes at 15, 43 and 71.
			for(int j = 0;j < graphData.mSweep2TextBox.Length;j++){
				sweep2Panel.Controls.Add(graphData.mSweep2Label[j]);
				sweep2Panel.Controls.Add(graphData.mSweep2TextBox[j]);
                graphData.mSweep2Label[j].Left = 10;
				graphData.mSweep2TextBox[j].Left = 27;
				if (j == 0)
				{
                    graphData.mSweep2Label[0].Top = 18;
                    graphData.mSweep2TextBox[0].Top = 15;
				}
				else
				{
                    top = graphData.mSweep2Label[j - 1].Top;
                        graphData.mSweep2Label[j].Top = top + 28;
                        graphData.mSweep2TextBox[j].Top = top + 25;
				}
			}
            changingGraph = false;
        }
		/// <summary>
		/// X projects pick a graph from the device's list in a dialog, and cancelling adds nothing.
		/// "Idss" is loaded from templete\Idss.rdmgraph beside the executable or relative to the
		/// working directory, with an error if neither exists. Any other choice adds a graph of
		/// that name and attaches its rx info to the last graph. Other project types add a
		/// default-named graph.
		/// </summary>
		private void  addGraphButton_Click(System.Object sender, System.EventArgs e)
		{
		    if(project.getProjectType() == ProjectType.X)
			{
				DLGXGraphSelectForm f = new DLGXGraphSelectForm(project.getDeviceName(), rxGenerator.getRXGraphList(project.getDeviceName(), false));
				f.ShowDialog();
				
				//OKした場合の処理
				if (!f.isSuccess)
                    return ;
						
				//指定のグラフがリストになかったら、グラフを追加する
				if(f.selectedGraphName.Equals("Idss"))
				{
					string path;
					string fname;
					RDProjManager projMnger = new RDProjManager();
					bool ret; 
					
					path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\";
					fname = @"templete\Idss.rdmgraph";
					if (System.IO.File.Exists(path + fname)==true)
					{
						ret = projMnger.loadRDProj(path + fname, project, rxGenerator, licenseData, messageLang);
					}
					else if (System.IO.File.Exists(fname)==true)
					{
						ret = projMnger.loadRDProj(fname, project, rxGenerator, licenseData, messageLang);
					}						
					else
					{
						Util.showErrorMessage(messageLang.getString("TraE0002_nonfile") + System.Environment.NewLine + path + fname);
                        return;	
					}
			
					if (ret == false) return ;

					giveEventHandlerToSweep2();
				}
				else
				{
					project.addGraph(f.selectedGraphName);
					project.setGraphRXInfo(project.getGraphCount() - 1, rxGenerator.getRXGraphInfo(project.getDeviceName(), f.selectedGraphName));
				}
			}
			else
			{
				project.addGraph(CGraphData.DEFAULT_NAME);
			}
			
			// The new row takes index itemCount, the row count before adding, and the label
			// itemCount + 1.
			int itemCount = graphListView.Items.Count;
			
			graphListView.Items.Add((itemCount + 1).ToString());
			graphListView.Items[itemCount].SubItems.Add(project.getGraphData(itemCount).name);
			
			redrawGraphList();
		}
		/// <summary>
		/// Needs exactly one selected row and a confirmation whose message starts with the 1-based
		/// number.
		/// </summary>
		private void  deleteGraphButton_Click(System.Object sender, System.EventArgs e)
		{
			if (graphListView.SelectedItems.Count == 1)
			{
				int selectIndex = graphListView.SelectedItems[0].Index;
				if (Util.showOKCancelDialog((selectIndex + 1) + messageLang.getString("TraM0020_deletegraphdata")))
				{
					project.deleteGraph(selectIndex);
					
					isGraphListRemoved = true;//InitialToGraph()を読ませないため
					graphListView.Items.Remove(graphListView.SelectedItems[0]);
					isGraphListRemoved = false;
					
					int listIndex;
					int graphId = 0;
					listIndex = selectIndex;
					// Rows after the deleted one have their number lowered by one, so deleting row
					// 2 of 4 relabels "3" and "4" as "2" and "3".
					if (selectIndex < graphListView.Items.Count)
					{
						do 
						{
							int.TryParse(graphListView.Items[listIndex].SubItems[0].Text, out graphId);
							graphListView.Items[listIndex].SubItems[0].Text = (graphId - 1).ToString();
							
							listIndex++;
						}
						while (listIndex < graphListView.Items.Count);
					}
					
					// The same index stays current unless the last row was deleted, in which case
					// the previous one does. Deleting index 3 of 4 makes index 2 current, and
					// deleting the only row passes -1.
					int newGraphId;
					newGraphId = selectIndex;
					if (selectIndex == graphListView.Items.Count)
						newGraphId = selectIndex - 1;
					project.setCurrentID(newGraphId);
					// changeGraph and drawGraph run only while graphs remain.
					if (project.getGraphCount() >= 1)
					{
						changeGraph(project.getGraphData(newGraphId));
                        drawGraph(true);
                    }
					
					changeAppStatus(Status.editProject);
					
					if (project.getGraphCount() > 0)
					{
                        graphListView.Items[newGraphId].Selected = true;
                        redrawGraphList();
					}
				}
			}
		}
		/// <summary>
		/// Needs exactly one selected row. For X projects, the name comes from the device's graph
		/// list, the graph's rx info is replaced and the constant panel reloaded. Other types use a
		/// plain name dialog. Either way, the new name is written to the row and the list is
		/// refreshed.
		/// </summary>
		private void  changeNameButton_Click(System.Object sender, System.EventArgs e)
		{
            if (graphListView.SelectedItems.Count == 1)
			{
				int selectIndex;
				
				selectIndex = graphListView.SelectedItems[0].Index;
				
				if(project.getProjectType() == ProjectType.X)
				{
					DLGXGraphNameForm nameChg = new DLGXGraphNameForm(project.getGraphData(selectIndex).name, project.getDeviceName(), rxGenerator.getRXGraphList(project.getDeviceName(), false));
					nameChg.ShowDialog();
					
					if (nameChg.isChange)
					{
						project.getGraphData(selectIndex).name = nameChg.newName;
						// ■グラフのRX
						project.changeGraphRX(selectIndex, rxGenerator.getRXGraphInfo(project.getDeviceName(), nameChg.newName));
						
						graphListView.Items[selectIndex].SubItems[1].Text = nameChg.newName;
						
						// ■定数
						constPanel.Controls.Clear();
						loadConstValFromGraphData(selectIndex);

                        redrawGraphList();
					}
				}
				else
				{
					DLGGraphNameForm nameChg = new DLGGraphNameForm(project.getGraphData(selectIndex).name, messageLang);
					nameChg.ShowDialog();
					if (nameChg.isChange)
					{
						project.getGraphData(selectIndex).name = nameChg.newName;

						graphListView.Items[selectIndex].SubItems[1].Text = nameChg.newName;

                        redrawGraphList();
					}
				}
			}
		}
		private void  selectGraphTypeButton_Click(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// After project.orderGraphics, each row shows its graph's name, with " #n" added when the
		/// graph's order n is above 1: a graph "Vgs" of order 2 shows as "Vgs #2". Rows are matched
		/// to graphs by index.
		/// </summary>
		private void  redrawGraphList()
		{
            project.orderGraphics();

            for (int i = 0; i < graphListView.Items.Count; i++)
            {
                CGraphData g;
                g = project.getGraphData(i);

                string name;
                int order;
                name = g.name;
                order = g.order;

                if (order > 1)
                {
                    name += " #" + order;
                }

                graphListView.Items[i].SubItems[1].Text = name;
            }
		}
		private void  graphUpButton_Click(System.Object sender, System.EventArgs e)
		{
			moveGraphOrder(- 1);
		}
		private void  graphDownButton_Click(System.Object sender, System.EventArgs e)
		{
			moveGraphOrder(1);
		}
		/// <summary>
		/// Swaps the selected graph with its neighbor, and moves past either end are ignored, so
		/// moving index 0 up does nothing. A clone of the current graph is kept because the first
		/// setGraphData overwrites its slot. The moved graph's row is then selected and made
		/// current, and two collections around WaitForPendingFinalizers reclaim the discarded
		/// objects.
		/// </summary>
		private void  moveGraphOrder(int moveVal)
		{
		    if (graphListView.SelectedItems.Count == 1)
            {
                
                int currentGraphID = graphListView.SelectedItems[0].Index;
                int newGraphId = currentGraphID + moveVal;
                
                if (newGraphId >= 0 && newGraphId < project.getGraphCount())
                {
                    // 交換前グラフを待避
                    CGraphData g = project.getGraphData(currentGraphID).getClone();

                    // 対象リスト上のグラフと交換
                    project.setGraphData(currentGraphID, project.getGraphData(newGraphId));

                    // リスト上の移動先に待避していたグラフを入れる
                    project.setGraphData(newGraphId, g);
                    giveEventHandlerToSweep2();

                    // movingGraphOrderを使って再描画を抑制
                    movingGraphOrder = true;
                    oldPreviewIndex = newGraphId;
                    graphListView.Items[newGraphId].Selected = true;
                    graphListView.Select();
                    project.setCurrentID(newGraphId);
                    Debug.WriteLine("swap=>project->getCurrentID()" + project.getCurrentID());
                    movingGraphOrder = false;
                    redrawGraphList();

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            }
		}
		/// <summary>
		/// Appends a default-named graph and row, then replaces that slot with a clone of the
		/// selected graph, so the copy is a separate object. redrawGraphList then puts the clone's
		/// name on the row in place of the default name.
		/// </summary>
		private void  CopyButton_Click(System.Object sender, System.EventArgs e)
		{
			if (graphListView.SelectedItems.Count == 1)
			{
				int selectIndex = graphListView.SelectedItems[0].Index;
					
				//追加
				project.addGraph(CGraphData.DEFAULT_NAME);
								
				int itemCount = graphListView.Items.Count;
			
				graphListView.Items.Add((itemCount + 1).ToString());
                graphListView.Items[itemCount].SubItems.Add(project.getGraphData(itemCount).name);
				//上書き
				project.setGraphData(itemCount, project.getGraphData(selectIndex).getClone());
				giveEventHandlerToSweep2();
				
                // リスト上の選択をセット
                // movingGraphOrderを使って再描画を抑制
                movingGraphOrder = true;
                oldPreviewIndex = itemCount;
                graphListView.Items[itemCount].Selected = true;
                graphListView.Select();
                project.setCurrentID(itemCount);
                movingGraphOrder = false;
                redrawGraphList();

                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
			}
		}
        ////************************************/
        ////　グラフ生成タグ内のTextBox
        ////***********************************/
		private void  nameTextBox_Leave(System.Object sender, System.EventArgs e)
		{
			// The project name is taken when the box loses focus.
			project.setName(nameTextBox.Text);
		}
		private void  typeComboBox_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			// プロジェクトのタイプの切り替え
			changeProjectType();
			
			// After the type change, the current ID is set to -1, and the plot-move UI is shown
			// only for types other than ISO7637_2.
			project.setCurrentID(-1); // 初期化
            
			setPlotMoveUIVisible(project.getProjectType() != ProjectType.ISO7637_2);
            
			Debug.WriteLine(project.getProjectTypeStr());
		}
		/// <summary>
		/// If any graph holds an image and the user declines, the combo returns to the project's
		/// current type and nothing changes. Otherwise, the picture is disposed, every graph and
		/// row is removed, and the new type is set up from the combo text.
		/// </summary>
		private void  changeProjectType()
		{
			// ■プロジェクトのタイプの変更
			if (project.existsImagedGraph() == true && Util.showOKCancelDialog(messageLang.getString("TraM0021_deleteallgraph")) == false)
			{
				typeComboBox.SelectedIndex = typeComboBox.FindString(project.getProjectTypeStr());
				return ;
			}
			
			// フォームを更新
            if (pictGraph.Image != null)
            {
                IDisposable d = pictGraph.Image;
                if (d != null)
                {
                    d.Dispose();
                }
            }

            pictGraph.Image = null;
            pictGraph.Refresh();
            controlTab.Invalidate();
			
			project.deleteAllGraph();
			graphListView.Items.Clear();
			//MeasurementRange
            clearGraphRangeTextBox();
			
			if (typeComboBox.Text.Equals("ELRAVO-X"))
			{
				project.changeProjectType(ProjectType.X);
				project.changeDeviceName(deviceComboBox.Text);
				// Adding is first tied to whether any device exists, then decided by the license
				// check below, which overrides it. A licensed device also gets its required
				// graphs.
				if (deviceComboBox.Items.Count < 1)
				{
                    changeXDeviceEnabled(false);
					addGraphButton.Enabled = false;
				}
				else
				{
                    changeXDeviceEnabled(true);
					addGraphButton.Enabled = true;
				}
				if (isSupporttedDevice())
				{
					addGraphButton.Enabled = true;
					deleteGraphButton.Enabled = true;
					setRequiredDevices();
				}
				else
				{
					addGraphButton.Enabled = false;
					deleteGraphButton.Enabled = false;
				}
				
					
				xDetailsButton.Enabled = true;
				
				exportAllGraphbutton.Enabled = true;
				
				pExportToolStripMenuItem.Enabled = true;
				gExportToolStripMenuItem.Enabled = true;
				tExportToolStripMenuItem.Enabled = true;
				dExportToolStripMenuItem.Enabled = true;
				setImageMenuItemEnable(true);
                
				//グラフ切り抜き
				gTrimmingMenuItem.Enabled = true;
				
				//全範囲出力
				exportAllGraphbutton.Enabled = true;
			}
			else if (typeComboBox.Text.Contains("ISO"))
			{
				bool ret;
				string path;
				string fname;
                // The ISO7637_2 template project is loaded from templete beside the executable, or
                // else relative to the working directory. templatePath follows whichever was
                // found, so the pulse graphs come from the same folder.
                path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\";
                fname = @"templete\ISO7637-2.rdmproj";

                string templatePath;
                templatePath = path + @"templete\";
				
				if (System.IO.File.Exists(path + fname)==true)
				{
					ret = loadRDMProj(path + fname);
				}
				else if (System.IO.File.Exists(fname)==true)
				{
                    templatePath = @"templete\";
					ret = loadRDMProj(fname);
				}
				else
				{
					Util.showErrorMessage(messageLang.getString("TraE0002_nonfile") + System.Environment.NewLine + path + fname);
                    return;	
				}
				
				// If loading the template project fails, the method returns before any pulse graph
				// is appended.
				if (ret == false)
                    return ;

                setTitleText("");

				// ISO7637-2のグラフ(Pulse1-3)を追加
				RDProjManager projMnger = new RDProjManager();
				string[] pulseNames = new string[] { "Pulse1", "Pulse2a", "Pulse2b", "Pulse3a", "Pulse3b" };
				for (int i = 0; i < pulseNames.Length; i++)
				{
					if (projMnger.loadRDProj(templatePath + pulseNames[i] + ".rdmgraph", project, rxGenerator, licenseData, messageLang))
					{
						int n = graphListView.Items.Count; // a template that failed to load added no row
						graphListView.Items.Add((n + 1).ToString());
						graphListView.Items[n].SubItems.Add(project.getGraphData(n).name);
					}
				}
				
				giveEventHandlerToSweep2();
				
				graphData = project.getGraphData(0);
				
				addGraphButton.Enabled = false;
				deleteGraphButton.Enabled = true;

				xDetailsButton.Enabled = false;
                changeXDeviceEnabled(false);

				bool enabled;
				// Trial-only licenses get the export menus disabled.
				if(!licenseData.isTrialOnly()) enabled = true;
				else enabled = false;

				exportAllGraphbutton.Enabled = enabled;
				
				pExportToolStripMenuItem.Enabled = enabled;
				gExportToolStripMenuItem.Enabled = enabled;
				tExportToolStripMenuItem.Enabled = enabled;
				dExportToolStripMenuItem.Enabled = enabled;
				setImageMenuItemEnable(false);
                
				//グラフ切り抜き
				gTrimmingMenuItem.Enabled = false;
				
				//全範囲出力
				exportAllGraphbutton.Enabled = false;
			}
			else
			{
                // Other types start with one default-named graph and row, and the type is set to G
                // or MODELING from the combo text.
                project.addGraph(CGraphData.DEFAULT_NAME);
				graphListView.Items.Add("1");
                graphListView.Items[0].SubItems.Add(project.getGraphData(0).name);

                if (typeComboBox.Text.Equals("ELRAVO-G"))
                {
                    project.changeProjectType(ProjectType.G);
                }
                else if (typeComboBox.Text.Equals("Modeling"))
                {
                    project.changeProjectType(ProjectType.MODELING);
                }
				addGraphButton.Enabled = true;
				deleteGraphButton.Enabled = true;

				xDetailsButton.Enabled = false;
                changeXDeviceEnabled(false);
				
				exportAllGraphbutton.Enabled = true;

				pExportToolStripMenuItem.Enabled = true;
				gExportToolStripMenuItem.Enabled = true;
				tExportToolStripMenuItem.Enabled = true;
				dExportToolStripMenuItem.Enabled = true;
				setImageMenuItemEnable(true);

				//グラフ切り抜き
				gTrimmingMenuItem.Enabled = true;
				
				//全範囲出力
				exportAllGraphbutton.Enabled = true;
			}
            
			// ■名前変更ボタン
			changeNameButton.Enabled = project.getProjectType() != ProjectType.ISO7637_2;
			
			// ■MOSFETタブのCheck
            setMOSFETExportMenuEnable();
			
			// ■定数リスト
            constPanel.Controls.Clear();
			// Graph 0 of the rebuilt project becomes current.
			graphData = project.getGraphData(0);
		}
		/// <summary>
		/// Uses the same confirmation rule as a type change, reverting through
		/// rxGenerator.getDeviceIndex. Otherwise, all graphs and rows are removed and the new
		/// device is set. Scale-info output is turned off and disabled, the current ID is cleared
		/// and the picture is emptied.
		/// </summary>
		private void  deviceComboBox_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			// プロジェクトの機種の切り替え
			if (project.existsImagedGraph() == true && Util.showOKCancelDialog(messageLang.getString("TraM0021_deleteallgraph")) == false)
			{
				deviceComboBox.SelectedIndex = rxGenerator.getDeviceIndex(project.getDeviceName());
				return ;
			}
			
			// フォームを更新
			project.deleteAllGraph();
			graphListView.Items.Clear();
			
			project.changeDeviceName(deviceComboBox.Text);
			
			outputScaleInfoCheckBox.Checked = false;
			outputScaleInfoCheckBox.Enabled = false;
            project.setCurrentID(-1);
            pictGraph.Image = null;
            pictGraph.Refresh();

            // Adding and deleting are enabled only for licensed devices, which also get their
            // required graphs.
            if (isSupporttedDevice() == true)
			{
				addGraphButton.Enabled = true;
				deleteGraphButton.Enabled = true;
				setRequiredDevices();
			}
			else
			{
				addGraphButton.Enabled = false;
				deleteGraphButton.Enabled = false;
			}

            // ■MOSFETタブのCheck
            setMOSFETExportMenuEnable();
			
			// ■定数リスト
            constPanel.Controls.Clear();
			graphData = project.getGraphData(0);
		}
		/// <summary>
		/// A device counts as supported when licenseData has a license for its name.
		/// </summary>
		private bool  isSupporttedDevice()
		{
			return licenseData.haveLicense(project.getDeviceName());
		}
		/// <summary>
		/// Adds each graph that rxGenerator lists for the device with the true flag, in order, with
		/// its rx info and a row labeled i + 1. Index i serves for both graph and row, so the
		/// project and the list must be empty beforehand; both callers clear them first.
		/// </summary>
		private void  setRequiredDevices()
		{
			if (rxGenerator != null)
			{
				int i;
				string[] graphList = rxGenerator.getRXGraphList(project.getDeviceName(), true);
				for(i = 0;i < graphList.Length;i++){
					project.addGraph(graphList[i]);
					project.setGraphRXInfo(i, rxGenerator.getRXGraphInfo(project.getDeviceName(), graphList[i]));
					
					graphListView.Items.Add((i + 1).ToString());
                    graphListView.Items[i].SubItems.Add(graphList[i]);
				}
			}
		}
	}
}
