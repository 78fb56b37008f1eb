using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MELLATIX
{
	public partial class MainForm
	{
		// Pixels of graphData.mBmpBW read by loadBlackMap (ARGB), and its width and height.
		private int[] bwPixels;
		private int bwWidth;
		private int bwHeight;
		// Mono's ListView moves the selection on Up/Down before it raises KeyDown: the plot-list item
		// selected when the key went down (PreviewKeyDown), which the arrow keys move.
		private int plotKeyItem = -1;
		private bool isPlotKeyHooked;

		/// <summary>
		/// Copies the scale text boxes, units and decimal places into graphData and tells whether
		/// the four values are numbers ("10k" style allowed), differ per axis and suit a log axis.
		/// </summary>
		private bool isCorrectScale()
		{
			graphData.mXZeroPrefixed = xZeroTextBox.Text;
			graphData.mXFullPrefixed = xFullTextBox.Text;
			graphData.mYZeroPrefixed = yZeroTextBox.Text;
			graphData.mYFullPrefixed = yFullTextBox.Text;
			bool isNumeric = parseScaleValue(xZeroTextBox.Text, ref graphData.mXZero);
			isNumeric = parseScaleValue(xFullTextBox.Text, ref graphData.mXFull) & isNumeric;
			isNumeric = parseScaleValue(yZeroTextBox.Text, ref graphData.mYZero) & isNumeric;
			isNumeric = parseScaleValue(yFullTextBox.Text, ref graphData.mYFull) & isNumeric;
			graphData.mXUnit = xUnitComboBox.Text;
			graphData.mYUnit = yUnitComboBox.Text;
			graphData.mDecimalPlacesNumX = decNumComboBox.Text;
			graphData.mDecimalPlacesNumY = cboxSameAsX.Checked ? decNumComboBox.Text : decNumComboBoxY.Text;
			return isNumeric && graphData.mXZero != graphData.mXFull && graphData.mYZero != graphData.mYFull
				&& isValidLogVal(graphData.mXZero, graphData.mXFull, graphData.mYZero, graphData.mYFull);
		}

		private unsafe bool parseScaleValue(string text, ref double value)
		{
			double parsed;
			if (double.TryParse(text, out parsed) || graphData.convertPrefixToRealVal(text, &parsed))
			{
				value = parsed;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Refills the plot list (No / X / Y) from the active trace; the item text is the 1-based
		/// plot number. Texts are updated in place when the item count stays, which keeps the
		/// selection.
		/// </summary>
		private void updatePlotList()
		{
			if (!isPlotKeyHooked)
			{
				isPlotKeyHooked = true;
				plotListView.PreviewKeyDown += (sender, e) => plotKeyItem = (plotListView.SelectedIndices.Count > 0) ? plotListView.SelectedIndices[0] : -1;
			}
			Point[] plots = (graphData.getTraceCount() > 0) ? graphData.getActivePlots() : null;
			double[] valuesX = (plots != null) ? graphData.getActivePlotValuesX() : null;
			double[] valuesY = (plots != null) ? graphData.getActivePlotValuesY() : null;
			int pointNum = (plots != null) ? plots.Length : 0;
			int third = pointNum / 3;
			List<string[]> rows = new List<string[]>();
			for (int i = 0; i < pointNum; i++)
			{
				if (!licenseData.isTrialOnly() || pointNum <= 4 || i == 0 || i == pointNum - 1 || i == third || i == third << 1)
				{
					bool isValid = plots[i].Y >= 0 && i < valuesX.Length && i < valuesY.Length;
					rows.Add(new string[] { (i + 1).ToString(),
						isValid ? graphData.getRoundDouble(valuesX[i], true) : "",
						isValid ? graphData.getRoundDouble(valuesY[i], false) : "" });
				}
			}
			if (plotListView.Items.Count == rows.Count)
			{
				for (int i = 0; i < rows.Count; i++)
				{
					ListViewItem item = plotListView.Items[i];
					item.Text = rows[i][0];
					while (item.SubItems.Count < 3)
					{
						item.SubItems.Add("");
					}
					item.SubItems[1].Text = rows[i][1];
					item.SubItems[2].Text = rows[i][2];
				}
				return;
			}
			plotListView.BeginUpdate();
			plotListView.Items.Clear();
			foreach (string[] row in rows)
			{
				plotListView.Items.Add(new ListViewItem(row));
			}
			plotListView.EndUpdate();
		}

		/// <summary>
		/// Shows the recommended plot count and step for the X scale and, unless the user chose
		/// the count, sets the plot count to it and re-plots. Log X: decadePt points per decade
		/// (fitted once until the decade setting changes); linear X: a 1/2/5 step giving about 10
		/// or more intervals.
		/// </summary>
		private void autoRecalcNumPoints(bool isRecalc)
		{
			recomNumPnt.Text = "";
			recomStep.Text = "";
			if (!isCorrectScale())
			{
				return;
			}
			double zero = graphData.mXZero;
			double full = graphData.mXFull;
			bool isDecade = graphData.mXLog && graphData.decadePt > 0;
			int pointNum;
			double step;
			if (isDecade)
			{
				step = graphData.decadePt;
				pointNum = Util.roundToInt(Math.Abs(Math.Log10(Math.Abs(full)) - Math.Log10(Math.Abs(zero))) * graphData.decadePt) + 1;
			}
			else
			{
				double range = Math.Abs(full - zero);
				double unit = Math.Pow(10.0, Math.Floor(Math.Log10(range / 10.0)));
				step = (range / (5 * unit) >= 10.0) ? 5 * unit : ((range / (2 * unit) >= 10.0) ? 2 * unit : unit);
				for (int i = 0; i < 6 && Math.Abs(zero / step - Math.Round(zero / step)) > 1e-6; i++)
				{
					step = step / 10.0;
				}
				pointNum = Util.roundToInt(range / step) + 1;
			}
			graphData.recommendedPt = pointNum;
			recomNumPnt.Text = pointNum.ToString();
			recomStep.Text = step.ToString();
			if (isRecalc && !graphData.isEditedPlotNum && graphData.mChartType == 0 && !(isDecade && alreadyFitDecade))
			{
				alreadyFitDecade = isDecade;
				plotNumBox.Value = Math.Max(Math.Min(pointNum, plotNumBox.Maximum), plotNumBox.Minimum);
				if (graphData.getTraceCount() > 0)
				{
					recalcAllPlot();
					updatePlotList();
					drawGraph(true);
				}
			}
		}

		/// <summary>
		/// Arrow keys and Delete in the plot list act like the arrow pad and the delete button.
		/// </summary>
		private void plotListView_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && upPlotBtn.Enabled && plotKeyItem >= 0 && plotKeyItem < plotListView.Items.Count)
			{
				plotListView.Items[plotKeyItem].Selected = true;
			}
			if (e.KeyCode == Keys.Up && upPlotBtn.Enabled)
			{
				movePlotUp();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Down && downPlotBtn.Enabled)
			{
				movePlotDown();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Left && leftPlotBtn.Enabled)
			{
				leftPlotBtn_Click(sender, e);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Right && rightPlotBtn.Enabled)
			{
				rightPlotBtn_Click(sender, e);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Delete && deletePointButton.Enabled)
			{
				deletePointButton_Click(sender, e);
				e.Handled = true;
			}
		}

		// What pictGraph_MouseClick does in the tracing and plot statuses; p is the click in image pixels.
		private void traceMouseClick(Point p)
		{
			int[] trace = graphData.getActiveTrace();
			switch (appStatus)
			{
				case Status.newTrace:
				case Status.areaTrace:
				case Status.leftRetry:
				case Status.rightRetry:
					if (traceLine(p))
					{
						finishTrace();
					}
					break;
				case Status.leftDelete:
					setTraceRange(trace, 0, p.X, -1);
					finishTrace();
					break;
				case Status.rightDelete:
					setTraceRange(trace, p.X, trace.Length - 1, -1);
					finishTrace();
					break;
				case Status.connecting:
					connectTo(p);
					updateActivePlot();
					drawGraph(true);
					break;
				case Status.anyPlot:
					insertPlotPoint(p);
					updateActivePlot();
					drawGraph(true);
					break;
				case Status.addPlot:
					insertPlotPoint(p);
					updateActivePlot();
					// back to waitTrace with the list-mode buttons, as selecting the trace sets them
					traceListBox_SelectedIndexChanged(null, EventArgs.Empty);
					break;
				case Status.waitTrace:
				case Status.selectPoint:
					selectNearPlot(p);
					break;
			}
		}

		// What pictGraph_MouseUp does in deleteAreaSelect: erases the trace inside traceAreaRect.
		private void deleteTraceArea()
		{
			Rectangle area = (traceAreaRect is Rectangle) ? (Rectangle)traceAreaRect : Rectangle.Empty;
			int[] trace = graphData.getActiveTrace();
			for (int x = Math.Max(area.Left, 0); x <= area.Right && x < trace.Length; x++)
			{
				if (trace[x] >= area.Top && trace[x] <= area.Bottom)
				{
					trace[x] = -1;
				}
			}
			finishTrace();
		}

		private void finishTrace()
		{
			updateActivePlot();
			setAllTraceButtonEnable(true);
			cancelTraceButton.Enabled = false;
			changeAppStatus(Status.waitTrace);
			drawGraph(true);
		}

		private static void setTraceRange(int[] trace, int from, int to, int value)
		{
			for (int x = Math.Max(from, 0); x <= to && x < trace.Length; x++)
			{
				trace[x] = value;
			}
		}

		/// <summary>
		/// Reads graphData.mBmpBW into bwPixels; false when there is no BW image.
		/// </summary>
		private bool loadBlackMap()
		{
			Bitmap bmp = graphData.mBmpBW;
			if (bmp == null)
			{
				return false;
			}
			bwWidth = bmp.Width;
			bwHeight = bmp.Height;
			BitmapData data = bmp.LockBits(new Rectangle(0, 0, bwWidth, bwHeight), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			bwPixels = new int[bwWidth * bwHeight];
			for (int y = 0; y < bwHeight; y++)
			{
				Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), bwPixels, y * bwWidth, bwWidth);
			}
			bmp.UnlockBits(data);
			return true;
		}

		private bool isBlack(int x, int y)
		{
			int argb = bwPixels[y * bwWidth + x];
			return ((argb >> 16) & 0xFF) + ((argb >> 8) & 0xFF) + (argb & 0xFF) < 384;
		}

		/// <summary>
		/// The vertical runs of black pixels of column x between top and bottom.
		/// </summary>
		private List<VerticalLine> findRuns(int x, int top, int bottom)
		{
			List<VerticalLine> runs = new List<VerticalLine>();
			for (int y = top; y <= bottom; y++)
			{
				if (!isBlack(x, y))
				{
					continue;
				}
				int start = y;
				while (y < bottom && isBlack(x, y + 1))
				{
					y++;
				}
				runs.Add(new VerticalLine(start, y));
			}
			return runs;
		}

		private static double distanceToRun(VerticalLine run, double y)
		{
			return (y < run.top) ? run.top - y : ((y > run.bottom) ? y - run.bottom : 0);
		}

		/// <summary>
		/// The run nearest to y (distance to the run, then to its centre), or null.
		/// </summary>
		private static VerticalLine nearestRun(List<VerticalLine> runs, double y)
		{
			VerticalLine best = null;
			foreach (VerticalLine run in runs)
			{
				if (best == null || distanceToRun(run, y) < distanceToRun(best, y)
					|| (distanceToRun(run, y) == distanceToRun(best, y) && Math.Abs(run.top + run.bottom - 2 * y) < Math.Abs(best.top + best.bottom - 2 * y)))
				{
					best = run;
				}
			}
			return best;
		}

		/// <summary>
		/// The runs that do not lie on a horizontal grid row (graphData.yAxis), or all of them when
		/// every run does.
		/// </summary>
		private List<VerticalLine> dropGridRows(List<VerticalLine> runs)
		{
			List<VerticalLine> offGrid = runs.FindAll(r => !isCollideAxis((r.top + r.bottom) / 2, graphData.yAxis));
			return (offGrid.Count > 0) ? offGrid : runs;
		}

		/// <summary>
		/// The allowed jump between columns: the developer box tboxChgPnt when it holds a positive
		/// number, else defaultTol.
		/// </summary>
		private int getJumpTolerance(int defaultTol)
		{
			int tol;
			if (int.TryParse(tboxChgPnt.Text, out tol) && tol > 0)
			{
				return tol;
			}
			return defaultTol;
		}

		/// <summary>
		/// Traces the line clicked at p into the active trace inside the frame (inside traceAreaRect
		/// for areaTrace): to both sides for newTrace and areaTrace, only leftwards / rightwards for
		/// leftRetry / rightRetry. Returns false, leaving the trace as it was, when no line is near
		/// the click.
		/// </summary>
		private bool traceLine(Point p)
		{
			int[] trace = graphData.getActiveTrace();
			if (trace == null || !loadBlackMap())
			{
				return false;
			}
			int xL = Math.Max((int)graphData.mFrameRect.Left, 0);
			int xR = Math.Min(Math.Min((int)graphData.mFrameRect.Right, bwWidth - 1), trace.Length - 1);
			int yT = Math.Max((int)graphData.mFrameRect.Top, 0);
			int yB = Math.Min((int)graphData.mFrameRect.Bottom, bwHeight - 1);
			Rectangle area = (traceAreaRect is Rectangle) ? (Rectangle)traceAreaRect : Rectangle.Empty;
			if (appStatus == Status.areaTrace)
			{
				xL = Math.Max(xL, area.Left);
				xR = Math.Min(xR, area.Right);
				yT = Math.Max(yT, area.Top);
				yB = Math.Min(yB, area.Bottom);
			}
			if (xL > xR || yT > yB)
			{
				return false;
			}
			// start: the run nearest to the click within the cursor circle, on the click column or
			// the nearest column beside it; grid columns and runs taller than the circle (vertical
			// lines) are passed over
			int radius = Math.Max(Util.roundToInt(23 / graphData.scale), 1);
			int x0 = Math.Min(Math.Max(p.X, xL), xR);
			VerticalLine start = null;
			for (int i = 0; i <= radius && start == null; i++)
			{
				foreach (int x in new int[] { x0 - i, x0 + i })
				{
					VerticalLine run = (x >= xL && x <= xR && !isCollideAxis(x, graphData.xAxis))
						? nearestRun(dropGridRows(findRuns(x, yT, yB).FindAll(r => r.bottom - r.top <= 2 * radius)), p.Y) : null;
					if (start == null && run != null && distanceToRun(run, p.Y) <= radius)
					{
						start = run;
						x0 = x;
					}
				}
			}
			if (start == null)
			{
				return false;
			}
			if (verticals == null || verticals.Length != trace.Length)
			{
				verticals = new VerticalLine[trace.Length];
			}
			switch (appStatus)
			{
				case Status.newTrace:
					setTraceRange(trace, 0, trace.Length - 1, -1);
					break;
				case Status.areaTrace:
					setTraceRange(trace, area.Left, area.Right, -1);
					break;
				case Status.leftRetry:
					setTraceRange(trace, 0, x0 - 1, -1);
					break;
				case Status.rightRetry:
					setTraceRange(trace, x0 + 1, trace.Length - 1, -1);
					break;
			}
			trace[x0] = (start.top + start.bottom) / 2;
			verticals[x0] = start;
			if (appStatus != Status.rightRetry)
			{
				walkTrace(trace, x0, -1, start, xL, xR, yT, yB);
			}
			if (appStatus != Status.leftRetry)
			{
				walkTrace(trace, x0, 1, start, xL, xR, yT, yB);
			}
			return true;
		}

		/// <summary>
		/// Follows the line from column x0 in direction d, predicting each column from the last
		/// steps (xDiff). Vertical grid lines (xAxis) and crossings (a run much taller than the
		/// line) take the prediction; horizontal grid rows (yAxis) are avoided; a gap is bridged for
		/// up to 5 columns, else the walk stops there.
		/// </summary>
		private void walkTrace(int[] trace, int x0, int d, VerticalLine start, int xL, int xR, int yT, int yB)
		{
			xDiff = new ArrayList();
			int refHeight = start.bottom - start.top + 1;
			int tol = getJumpTolerance(refHeight + 2);
			VerticalLine last = start;
			int missed = 0;
			for (int x = x0 + d; x >= xL && x <= xR; x += d)
			{
				double slope = 0.0;
				foreach (int diff in xDiff)
				{
					slope += (double)diff / xDiff.Count;
				}
				double predY = Math.Min(Math.Max(trace[x - d] + slope, yT), yB);
				int pred = Util.roundToInt(predY);
				if (isCollideAxis(x, graphData.xAxis))
				{
					trace[x] = pred;
					verticals[x] = null;
					continue;
				}
				List<VerticalLine> runs = findRuns(x, yT, yB);
				List<VerticalLine> candidates = (missed > 0) ? new List<VerticalLine>() : runs.FindAll(r => r.top <= last.bottom + 1 && r.bottom >= last.top - 1);
				if (candidates.Count == 0)
				{
					candidates = runs.FindAll(r => distanceToRun(r, predY) <= tol + missed);
				}
				List<VerticalLine> solid = candidates.FindAll(r => 2 * (r.bottom - r.top + 1) >= refHeight);   // not the specks beside a steep stretch
				VerticalLine run = nearestRun(dropGridRows((solid.Count > 0) ? solid : candidates), predY);
				if (run == null)
				{
					if (++missed > 5)
					{
						setTraceRange(trace, Math.Min(x - d, x - 5 * d), Math.Max(x - d, x - 5 * d), -1);
						return;
					}
					trace[x] = pred;
					verticals[x] = null;
					continue;
				}
				missed = 0;
				verticals[x] = run;
				last = run;
				int height = run.bottom - run.top + 1;
				int center = (run.top + run.bottom) / 2;
				// a run that has left the prediction is a steep stretch of the line, taken whole (a crossing covers the prediction)
				if (predY >= run.top - 1 && predY <= run.bottom + 1 && (height > refHeight + 1 || (xDiff.Count >= 3 && Math.Abs(center - predY) >= 1.5)))
				{
					trace[x] = Math.Min(Math.Max(pred, run.top), run.bottom);
					continue;
				}
				refHeight = height;
				trace[x] = center;
				logXDiff(x, x - d);
			}
		}

		/// <summary>
		/// Connect: joins the previous clicked point to p with a straight segment in the active
		/// trace (snapped to the nearest black run per column when blackFitCheckBox is checked).
		/// </summary>
		private unsafe void connectTo(Point p)
		{
			connectPoints.Add(p);
			if (connectPoints.Count < 2)
			{
				return;
			}
			Point prev = (Point)connectPoints[connectPoints.Count - 2];
			int x1 = prev.X, y1 = prev.Y, x2 = p.X, y2 = p.Y;
			graphData.swapPoint(&x1, &y1, &x2, &y2);
			int[] trace = graphData.getActiveTrace();
			bool isBlackFit = blackFitCheckBox.Checked && loadBlackMap();
			int tol = getJumpTolerance(5);
			for (int x = Math.Max(x1, 0); x <= x2 && x < trace.Length; x++)
			{
				int y = (x1 == x2) ? y2 : Util.roundToInt(y1 + (y2 - y1) * (double)(x - x1) / (x2 - x1));
				VerticalLine run = (isBlackFit && x < bwWidth) ? nearestRun(findRuns(x, Math.Max(y - tol, 0), Math.Min(y + tol, bwHeight - 1)), y) : null;
				trace[x] = (run != null) ? Math.Min(Math.Max(y, run.top), run.bottom) : y;
				connectAddIndex.Add(x);
			}
			connectDirRight = p.X > prev.X;
		}

		/// <summary>
		/// List type: puts p into the active plot points, sorted by X (replacing a point on the same
		/// column), and rebuilds the trace as straight segments between the points.
		/// </summary>
		private void insertPlotPoint(Point p)
		{
			int traceNo = graphData.activeTraceNo;
			int[] trace = graphData.mTraces[traceNo];
			p.X = Math.Min(Math.Max(p.X, 0), trace.Length - 1);
			Point[] plots = graphData.mPlotPoints[traceNo];
			int index = 0;
			while (index < plots.Length && plots[index].X < p.X)
			{
				index++;
			}
			if (index >= plots.Length || plots[index].X != p.X)
			{
				int count = plots.Length + 1;
				graphData.resizePlot(count, traceNo);
				Point[] grown = graphData.mPlotPoints[traceNo];
				Array.Copy(grown, index, grown, index + 1, count - index - 1);
				double[] valuesX = graphData.mPlotValuesX[traceNo];
				Array.Copy(valuesX, index, valuesX, index + 1, count - index - 1);
				double[] valuesY = graphData.mPlotValuesY[traceNo];
				Array.Copy(valuesY, index, valuesY, index + 1, count - index - 1);
			}
			graphData.mPlotPoints[traceNo][index] = p;
			graphData.joinPlotPoints();
			connectPoints.Add(p);
			connectAddIndex.Add(index);
		}

		/// <summary>
		/// Selects in the plot list the plot point nearest to p when it lies within about 6 screen
		/// pixels.
		/// </summary>
		private void selectNearPlot(Point p)
		{
			int k = graphData.getNearPlotNo(p.X, p.Y);
			if (k < 0)
			{
				return;
			}
			Point plot = graphData.getActivePlots()[k];
			if (Math.Abs(plot.X - p.X) * graphData.scale > 6 || Math.Abs(plot.Y - p.Y) * graphData.scale > 6)
			{
				return;
			}
			foreach (ListViewItem item in plotListView.Items)
			{
				if (item.Text == (k + 1).ToString())
				{
					item.Selected = true;
					item.EnsureVisible();
				}
			}
		}
	}
}
