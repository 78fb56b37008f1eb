using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

public partial class CGraphData
{
	/// <summary>
	/// Debug dump in the form of RXGraphInfo.toString: one name:value line each, then every trace
	/// with its plot points, the scale settings and the rxInfo dump.
	/// </summary>
	public string toString()
	{
		StringBuilder outStr = new StringBuilder();
		outStr.AppendLine("name:" + name);
		outStr.AppendLine("graphPath:" + graphPath);
		outStr.AppendLine("scale:" + scale);
		outStr.AppendLine("angle:" + angle);
		outStr.AppendLine("isResize:" + isResize);
		outStr.AppendLine("mFrameRect:" + mFrameRect);
		outStr.AppendLine("activeTraceNo:" + activeTraceNo);
		outStr.AppendLine("activePlotPointNo:" + activePlotPointNo);
		outStr.AppendLine("traceCount:" + getTraceCount());
		for (int i = 0; i < getTraceCount(); i++)
		{
			outStr.AppendLine("mTraces[" + i + "].Length:" + mTraces[i].Length);
			for (int j = 0; i < mPlotPoints.Length && j < mPlotPoints[i].Length; j++)
			{
				outStr.AppendLine("mPlotPoints[" + i + "][" + j + "]:" + mPlotPoints[i][j]);
			}
		}
		outStr.AppendLine("mXZero:" + mXZero);
		outStr.AppendLine("mXFull:" + mXFull);
		outStr.AppendLine("mXZeroPrefixed:" + mXZeroPrefixed);
		outStr.AppendLine("mXFullPrefixed:" + mXFullPrefixed);
		outStr.AppendLine("mXUnit:" + mXUnit);
		outStr.AppendLine("mXLog:" + mXLog);
		outStr.AppendLine("mYZero:" + mYZero);
		outStr.AppendLine("mYFull:" + mYFull);
		outStr.AppendLine("mYZeroPrefixed:" + mYZeroPrefixed);
		outStr.AppendLine("mYFullPrefixed:" + mYFullPrefixed);
		outStr.AppendLine("mYUnit:" + mYUnit);
		outStr.AppendLine("mYLog:" + mYLog);
		outStr.AppendLine("decadePt:" + decadePt);
		outStr.AppendLine("mDecimalPlacesNumX:" + mDecimalPlacesNumX);
		outStr.AppendLine("mDecimalPlacesNumY:" + mDecimalPlacesNumY);
		outStr.AppendLine("mChartType:" + mChartType);
		outStr.AppendLine("mPulseType:" + mPulseType);
		outStr.Append(rxInfo.toString());
		return outStr.ToString();
	}

	private int getWorkWidth()
	{
		if (mBmpBW != null)
		{
			return mBmpBW.Width;
		}
		return (mBmp != null) ? mBmp.Width : 0;
	}

	/// <summary>
	/// Empties the active trace (-1 = no data) and keeps its length.
	/// </summary>
	public void initActiveTrace()
	{
		int[] trace = mTraces[activeTraceNo];
		for (int i = 0; i < trace.Length; i++)
		{
			trace[i] = -1;
		}
	}

	/// <summary>
	/// Fills every inner gap of the active trace by linear interpolation between the valid
	/// columns on both sides; the ends stay -1.
	/// </summary>
	public void compMissingTrace()
	{
		int[] trace = mTraces[activeTraceNo];
		int prev = -1;
		for (int x = 0; x < trace.Length; x++)
		{
			if (trace[x] < 0)
			{
				continue;
			}
			if (prev >= 0 && x - prev > 1)
			{
				setTraceLine(trace, prev, trace[prev], x, trace[x]);
			}
			prev = x;
		}
	}

	/// <summary>
	/// Moves the selected plot point of the active trace by step pixels (-1 = up), inside the
	/// frame, and moves the trace with it so that decidePlotPoint keeps the move.
	/// </summary>
	public void movePlotPoint(int step)
	{
		Point[] plots = getActivePlots();
		if (plots == null || activePlotPointNo < 0 || activePlotPointNo >= plots.Length)
		{
			return;
		}
		int y = Math.Min(Math.Max(plots[activePlotPointNo].Y + step, (int)mFrameRect.Top), (int)mFrameRect.Bottom);
		plots[activePlotPointNo].Y = y;
		int[] trace = mTraces[activeTraceNo];
		int x = plots[activePlotPointNo].X;
		if (x >= 0 && x < trace.Length)
		{
			trace[x] = y;
		}
	}

	/// <summary>
	/// Deletes a point of a List-type trace and rebuilds the trace from the remaining points.
	/// </summary>
	public void deleteCompPoint(int plotNo)
	{
		deletePlotPoint(plotNo);
		joinPlotPoints();
	}

	/// <summary>
	/// Rebuilds the active trace as straight segments between its plot points (sorted by X).
	/// </summary>
	public void joinPlotPoints()
	{
		initActiveTrace();
		int[] trace = mTraces[activeTraceNo];
		Point[] plots = (Point[])mPlotPoints[activeTraceNo].Clone();
		Array.Sort(plots, (a, b) => a.X.CompareTo(b.X));
		for (int i = 0; i < plots.Length; i++)
		{
			Point prev = plots[Math.Max(i - 1, 0)];
			setTraceLine(trace, prev.X, prev.Y, plots[i].X, plots[i].Y);
		}
	}

	/// <summary>
	/// Writes the straight line from (x1, y1) to (x2, y2) into the columns of trace.
	/// </summary>
	private void setTraceLine(int[] trace, int x1, int y1, int x2, int y2)
	{
		for (int x = Math.Max(Math.Min(x1, x2), 0); x <= Math.Max(x1, x2) && x < trace.Length; x++)
		{
			trace[x] = (x1 == x2) ? y2 : Util.roundToInt(y1 + (y2 - y1) * (double)(x - x1) / (x2 - x1));
		}
	}

	/// <summary>
	/// Appends an empty trace (-1 in every column) with plotNum plot points, makes it active and
	/// gives it a sweep2 label and text box.
	/// </summary>
	public void addOneTrace(int plotNum)
	{
		int k = getTraceCount();
		int[] trace = new int[getWorkWidth()];
		for (int i = 0; i < trace.Length; i++)
		{
			trace[i] = -1;
		}
		Array.Resize(ref mTraces, k + 1);
		mTraces[k] = trace;
		Array.Resize(ref mPlotPoints, k + 1);
		mPlotPoints[k] = new Point[plotNum];
		Array.Resize(ref mPlotValuesX, k + 1);
		mPlotValuesX[k] = new double[plotNum];
		Array.Resize(ref mPlotValuesY, k + 1);
		mPlotValuesY[k] = new double[plotNum];
		Array.Resize(ref mListOption, k + 1);
		if (mSweep2Label.Length < k + 1)
		{
			Array.Resize(ref mSweep2Label, k + 1);
			Array.Resize(ref mSweep2TextBox, k + 1);
		}
		if (mSweep2Label[k] == null)
		{
			mSweep2Label[k] = new Label();
			mSweep2Label[k].Text = (k + 1).ToString();
			mSweep2Label[k].Width = mSweep2Label[k].PreferredWidth;
		}
		if (mSweep2TextBox[k] == null)
		{
			mSweep2TextBox[k] = new TextBox();
			mSweep2TextBox[k].TabIndex = k;
			mSweep2TextBox[k].TabStop = true;
		}
		activeTraceNo = k;
	}

	/// <summary>
	/// Chart type 0: spreads the plot points evenly over the X axis of the frame (evenly in value
	/// on a log X axis when isXLinear is set) and takes Y from the trace; -1 = invalid point.
	/// </summary>
	public void decidePlotPoint(int traceNo)
	{
		Point[] plots = mPlotPoints[traceNo];
		int[] trace = mTraces[traceNo];
		int n = plots.Length;
		double left = mFrameRect.Left;
		double right = mFrameRect.Right;
		for (int i = 0; i < n; i++)
		{
			double ratio = (n > 1) ? i / (n - 1.0) : 0.0;
			if (mXLog && isXLinear && checkXScaleRange())
			{
				double val = mXZero + (mXFull - mXZero) * ratio;
				double zeroLog = Math.Log10(Math.Abs(mXZero));
				ratio = (Math.Log10(Math.Abs(val)) - zeroLog) / (Math.Log10(Math.Abs(mXFull)) - zeroLog);
			}
			int x = Math.Min(Math.Max(Util.roundToInt(left + (right - left) * ratio), 0), trace.Length - 1);
			plots[i] = new Point(x, (x >= 0) ? trace[x] : -1);
		}
	}

	/// <summary>
	/// Converts the plot points of a trace into values on the X/Y scales. In X mode (ELRAVO-X,
	/// chart type 0) X comes from the point index so that it matches the LIN/LOG sweep header.
	/// Invalid points (Y pixel -1) get no Y value.
	/// </summary>
	public bool calcPlotPointValue(int traceNo, bool isXmode)
	{
		if (traceNo < 0 || traceNo >= mPlotPoints.Length || !isCorrectLogRange())
		{
			return false;
		}
		Point[] plots = mPlotPoints[traceNo];
		int n = plots.Length;
		Array.Resize(ref mPlotValuesX[traceNo], n);
		Array.Resize(ref mPlotValuesY[traceNo], n);
		int sx = (mXLog && mXZero < 0.0) ? -1 : 1;
		int sy = (mYLog && mYZero < 0.0) ? -1 : 1;
		double zx = mXLog ? Math.Abs(mXZero) : mXZero;
		double fx = mXLog ? Math.Abs(mXFull) : mXFull;
		double zy = mYLog ? Math.Abs(mYZero) : mYZero;
		double fy = mYLog ? Math.Abs(mYFull) : mYFull;
		double zxLog = Math.Log10(Math.Abs(mXZero));
		double fxLog = Math.Log10(Math.Abs(mXFull));
		double zyLog = Math.Log10(Math.Abs(mYZero));
		double fyLog = Math.Log10(Math.Abs(mYFull));
		bool isIndexX = isXmode && mChartType == 0 && n > 1;
		for (int i = 0; i < n; i++)
		{
			Point p = plots[i];
			if (!isIndexX)
			{
				mPlotValuesX[traceNo][i] = calcPlotNormalXYValue(false, p.X, (int)mFrameRect.Left, (int)mFrameRect.Right, mXUnit, sx, zx, fx, zxLog, fxLog, mXLog);
			}
			else if (!mXLog)
			{
				mPlotValuesX[traceNo][i] = calcUnit(mXUnit, mXZero + (mXFull - mXZero) * i / (n - 1));
			}
			else
			{
				double step = (fxLog - zxLog) / (n - 1);
				double logVal = zxLog + i * step;
				if (isJustDecade(zxLog, step, i))
				{
					logVal = Math.Floor((i + 1) * step + zxLog);
				}
				mPlotValuesX[traceNo][i] = calcUnit(mXUnit, sx * Math.Pow(10.0, logVal));
			}
			mPlotValuesY[traceNo][i] = (p.Y < 0) ? 0.0 : calcPlotNormalXYValue(true, p.Y, (int)mFrameRect.Top, (int)mFrameRect.Bottom, mYUnit, sy, zy, fy, zyLog, fyLog, mYLog);
		}
		return true;
	}
}
