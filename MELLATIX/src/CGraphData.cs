/*
 * Holds one digitized graph: its source bitmaps, the pixel traces and plot markers of each trace
 * with their converted X/Y values, the axis scale settings, the pulse parameters and the simulator
 * constants. Per-trace data live in parallel jagged arrays indexed by trace number, and most
 * methods act on activeTraceNo; the swap, delete and resize helpers keep those arrays aligned.
 * Pixel positions become values through calcPlotNormalXYValue and calcUnit, the pulse methods fill
 * trace 0 from isoParams, and the getRX* methods turn values and settings into header, constant
 * and data-table text. isoParams must be allocated before initTraceData runs, and setRXInfo must
 * run before any export.
 */
using solvaTra;
using Elmerex.ELRAVO.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;

public partial class CGraphData : IDisposable
{
	public string name;

	public string graphPath;

	/// <summary>
	/// Source graph image; isCanExport refuses to export while it is null, and releaseResources
	/// disposes it together with mBmpBW.
	/// </summary>
	public Bitmap mBmp;

	public Bitmap mBmpBW;

	public RectangleF mFrameRect;

	/// <summary>
	/// Index of the trace that most methods act on; the edit methods index with it directly, so it
	/// must be within mTraces.
	/// </summary>
	public int activeTraceNo;

	/// <summary>
	/// Marker index inside the active trace; initTraceData sets -1 for none, and getActivePlotPoint
	/// returns (0,0) whenever it is out of range.
	/// </summary>
	public int activePlotPointNo;

	public int focusedTraceNo;

	/// <summary>
	/// Pixel data of each trace; its length is the trace count, and mPlotPoints, mPlotValuesX,
	/// mPlotValuesY, mListOption and the sweep2 controls use the same index.
	/// </summary>
	public int[][] mTraces;

	/// <summary>
	/// Marker pixel positions per trace; mPlotValuesX and mPlotValuesY hold the converted values at
	/// the same indices, so all three are resized together.
	/// </summary>
	public Point[][] mPlotPoints;

	public double[][] mPlotValuesX;

	public double[][] mPlotValuesY;

	/// <summary>
	/// May be shorter than mTraces: swapTracePlot swaps it only when both indices exist, and
	/// deleteTrace leaves it untouched.
	/// </summary>
	public int[][] mSubTraces;

	public double[][] mSubPlotValuesY;

	public int[] mListOption;

	/// <summary>
	/// Snapshot of the active trace taken by storeTemp and written back by loadTemp.
	/// </summary>
	public int[] mTempTracedLine;

	/// <summary>
	/// Snapshot of the active trace's marker points, taken by storeTempPlot and restored by
	/// loadTempPlot.
	/// </summary>
	public Point[] mTempPlot;

	/// <summary>
	/// One label and one text box per trace; the box texts are the second-sweep values that
	/// getRXSweep2Header and the vgqg constant line write out.
	/// </summary>
	public Label[] mSweep2Label;

	public TextBox[] mSweep2TextBox;

	/// <summary>
	/// A value of 1 makes getRXInputHeader write the X values of a trace as a LIST sweep instead of
	/// LIN or LOG.
	/// </summary>
	public int mChartType;

	/// <summary>
	/// Selects the pulse helpers: 0 to 2 have their own shapes, while 3 and 4 share one and differ
	/// only in which Y end calcPulse3Trace puts at the axis zero.
	/// </summary>
	public int mPulseType;

	public double scale;

	public float angle;

	public bool isResize;

	public int[] xAxis;

	public int[] yAxis;

	/// <summary>
	/// X value at the axis zero end; on a log axis this end and mXFull must both be nonzero and
	/// have the same sign (checkXScaleRange).
	/// </summary>
	public double mXZero;

	public double mXFull;

	public string mXZeroPrefixed;

	public string mXFullPrefixed;

	/// <summary>
	/// Prefix text in the form calcUnit accepts ("*1", "k", "m : milli" and so on); it scales every
	/// X value converted or exported.
	/// </summary>
	public string mXUnit;

	public bool mXLog;

	public double mYZero;

	public double mYFull;

	public string mYZeroPrefixed;

	public string mYFullPrefixed;

	public string mYUnit;

	public bool mYLog;

	public bool isEditedPlotNum;

	/// <summary>
	/// Digits after the point, held as text; when empty, getRXdb uses 2 and getRoundDouble leaves
	/// the value unrounded.
	/// </summary>
	public string mDecimalPlacesNumX;

	public string mDecimalPlacesNumY;

	public bool mSameDecNum;

	/// <summary>
	/// Points per decade written into the LOG sweep header, but only for the device names listed in
	/// getRXInputHeader.
	/// </summary>
	public int decadePt;

	public int recommendedPt;

	public bool isXLinear;

	public int order;

	/// <summary>
	/// Index 0 is the base or first level, 1 the amplitude, 2 to 10 timings and 11 the start time;
	/// each pulse method scales the timings by its own power of ten.
	/// </summary>
	public double[] isoParams;

	/// <summary>
	/// setRXInfo copies into this existing instance, so it must already be non-null;
	/// releaseResources disposes it.
	/// </summary>
	public RXGraphInfo rxInfo;

	/// <summary>
	/// Parallel to rxConstVal and rxConstStr and sized by setRXInfo; getConstVal and getRXConst
	/// index them by position in rxInfo.getConstant(), so the order must match getConstNames.
	/// </summary>
	public string[] rxConstName;

	public double[] rxConstVal;

	/// <summary>
	/// Text form of each constant; getRXConst writes it instead of the number when the number is 0
	/// and the text is neither empty nor "0".
	/// </summary>
	public string[] rxConstStr;

	/// <summary>
	/// Axis range texts for the GRAPHINFO line; setRXInfo empties all six.
	/// </summary>
	public string mXRangeMin;

	public string mXRangeMax;

	public string mXRangeStep;

	public string mYRangeMin;

	public string mYRangeMax;

	public string mYRangeStep;

	/// <summary>
	/// Gate current used for gate-charge exports, where charge divided by it gives time (5E-9 /
	/// 0.001 = 5E-6). It is a static, writable float, so every graph shares it, and its double
	/// value is slightly above 0.001.
	/// </summary>
	public static float IGG = 0.001f;

	public static string DEFAULT_NAME = "graph";

	/// <summary>
	/// Resets the selection, formats and pulse parameters and empties every per-trace array,
	/// leaving a single sweep2 slot whose label reads "1". Array.Resize also creates arrays that
	/// are still null, so this works on a fresh object, but isoParams must already exist.
	/// </summary>
	public void initTraceData()
	{
		activeTraceNo = 0;
		activePlotPointNo = -1;
		focusedTraceNo = 0;
		mChartType = 0;
		mPulseType = 0;
		mDecimalPlacesNumX = "";
		mDecimalPlacesNumY = "";
		mSameDecNum = true;
		initISOParams();
		Array.Resize(ref mTraces, 0);
		Array.Resize(ref mPlotPoints, 0);
		Array.Resize(ref mPlotValuesX, 0);
		Array.Resize(ref mPlotValuesY, 0);
		Array.Resize(ref mSubTraces, 0);
		Array.Resize(ref mSubPlotValuesY, 0);
		Array.Resize(ref mListOption, 0);
		Array.Resize(ref mTempTracedLine, 0);
		Array.Resize(ref mTempPlot, 0);
		Array.Resize(ref mSweep2Label, 1);
		Array.Resize(ref mSweep2TextBox, 1);
		if (mSweep2Label[0] == null)
		{
			mSweep2Label[0] = new Label();
		}
		mSweep2Label[0].Text = "1";
		mSweep2Label[0].Width = mSweep2Label[0].PreferredWidth;
	}

	/// <summary>
	/// Unlike the getActive* methods, this tolerates a null mTraces.
	/// </summary>
	public int getTraceCount()
	{
		if (mTraces == null)
		{
			return 0;
		}
		return mTraces.Length;
	}

	/// <summary>
	/// Returns null when activeTraceNo is out of range; mTraces itself must be non-null.
	/// </summary>
	public int[] getActiveTrace()
	{
		if (activeTraceNo >= 0 && mTraces.Length > activeTraceNo)
		{
			return mTraces[activeTraceNo];
		}
		return null;
	}

	public Point[] getActivePlots()
	{
		if (activeTraceNo >= 0 && mPlotPoints.Length > activeTraceNo)
		{
			return mPlotPoints[activeTraceNo];
		}
		return null;
	}

	public int getActivePlotsLength()
	{
		// Checks mTraces first, so an empty graph reports 0 even when mPlotPoints is null.
		if (mTraces == null || mTraces.Length < 1)
		{
			return 0;
		}
		Point[] plots = getActivePlots();
		if (plots == null)
		{
			return 0;
		}
		return plots.Length;
	}

	public double[] getActivePlotValuesX()
	{
		if (activeTraceNo >= 0 && mPlotValuesX.Length > activeTraceNo)
		{
			return mPlotValuesX[activeTraceNo];
		}
		return null;
	}

	public double[] getActivePlotValuesY()
	{
		if (activeTraceNo >= 0 && mPlotValuesY.Length > activeTraceNo)
		{
			return mPlotValuesY[activeTraceNo];
		}
		return null;
	}

	/// <summary>
	/// Returns (0,0) when nothing is selected, which cannot be told apart from a real marker at the
	/// origin.
	/// </summary>
	public Point getActivePlotPoint()
	{
		Point[] plots = getActivePlots();
		if (plots != null && activePlotPointNo >= 0 && activePlotPointNo < plots.Length)
		{
			return plots[activePlotPointNo];
		}
		return new Point(0, 0);
	}

	/// <summary>
	/// Empties the markers and values of the active trace while keeping its pixel trace.
	/// </summary>
	public void initActivePlot()
	{
		Array.Resize(ref mPlotPoints[activeTraceNo], 0);
		Array.Resize(ref mPlotValuesX[activeTraceNo], 0);
		Array.Resize(ref mPlotValuesY[activeTraceNo], 0);
	}

	/// <summary>
	/// Linear scan for the marker closest to the mouse by Euclidean distance; ties keep the earlier
	/// index. It returns -1 when the trace has no markers or the trace index is invalid. Example:
	/// markers (0,0) and (10,0) with the mouse at (7,1) give distances of about 7.07 and 3.16, so 1
	/// is returned.
	/// </summary>
	public int getNearPlotNo(int mouseX, int mouseY)
	{
		if (activeTraceNo >= 0 && activeTraceNo < mPlotPoints.Length)
		{
			int nearNo = -1;
			double minDistance = 9999.0;
			for (int i = 0; i < mPlotPoints[activeTraceNo].Length; i++)
			{
				Point plot = mPlotPoints[activeTraceNo][i];
				int dx = mouseX - plot.X;
				int dy = mouseY - plot.Y;
				double distance = Math.Sqrt(dy * dy + dx * dx);
				if (distance < minDistance)
				{
					nearNo = i;
					minDistance = distance;
				}
			}
			return nearNo;
		}
		return -1;
	}

	/// <summary>
	/// Swaps every per-trace array entry so that the arrays stay aligned. The temp buffers are
	/// zeroed because they held the previous trace layout. Only the sweep2 text moves; the label
	/// and box controls stay at their positions.
	/// </summary>
	public void swapTracePlot(int traceA, int traceB)
	{
		int[] trace = mTraces[traceA];
		mTraces[traceA] = mTraces[traceB];
		mTraces[traceB] = trace;

		Point[] plots = mPlotPoints[traceA];
		mPlotPoints[traceA] = mPlotPoints[traceB];
		mPlotPoints[traceB] = plots;

		double[] valuesX = mPlotValuesX[traceA];
		mPlotValuesX[traceA] = mPlotValuesX[traceB];
		mPlotValuesX[traceB] = valuesX;

		double[] valuesY = mPlotValuesY[traceA];
		mPlotValuesY[traceA] = mPlotValuesY[traceB];
		mPlotValuesY[traceB] = valuesY;

		int subCount = mSubTraces.Length;
		if (traceA < subCount && traceB < subCount)
		{
			int[] subTrace = mSubTraces[traceA];
			mSubTraces[traceA] = mSubTraces[traceB];
			mSubTraces[traceB] = subTrace;
		}

		int subValueCount = mSubPlotValuesY.Length;
		if (traceA < subValueCount && traceB < subValueCount)
		{
			double[] subValues = mSubPlotValuesY[traceA];
			mSubPlotValuesY[traceA] = mSubPlotValuesY[traceB];
			mSubPlotValuesY[traceB] = subValues;
		}

		int option = mListOption[traceA];
		mListOption[traceA] = mListOption[traceB];
		mListOption[traceB] = option;

		Array.Clear(mTempTracedLine, 0, mTempTracedLine.Length);
		Array.Clear(mTempPlot, 0, mTempPlot.Length);

		string text = mSweep2TextBox[traceA].Text;
		mSweep2TextBox[traceA].Text = mSweep2TextBox[traceB].Text;
		mSweep2TextBox[traceB].Text = text;
	}

	/// <summary>
	/// Orders two points by X, so the pointed-to first point ends with the smaller X; when X values
	/// are equal, nothing changes. Callers need an unsafe context and addresses of locals or pinned
	/// memory.
	/// </summary>
	public unsafe void swapPoint(int* x1, int* y1, int* x2, int* y2)
	{
		if (*x1 > *x2)
		{
			int tempX = *x1;
			int tempY = *y1;
			*x1 = *x2;
			*y1 = *y2;
			*x2 = tempX;
			*y2 = tempY;
		}
	}

	/// <summary>
	/// Copies trace.Length entries back, so the buffer must have been stored from a trace of the
	/// same length. An empty buffer is skipped, but a buffer zeroed by clearTemp keeps its length
	/// and would be copied in.
	/// </summary>
	public void loadTemp()
	{
		if (mTempTracedLine.Length != 0)
		{
			int[] trace = mTraces[activeTraceNo];
			Array.Copy(mTempTracedLine, trace, trace.Length);
		}
	}

	/// <summary>
	/// Restores the marker pixels and resizes the value arrays to match. Values beyond the old
	/// length start at 0 and the rest keep their old values, so the values have to be recalculated
	/// afterwards.
	/// </summary>
	public void loadTempPlot()
	{
		int count = mTempPlot.Length;
		if (count != 0)
		{
			Array.Resize(ref mPlotPoints[activeTraceNo], count);
			Array.Resize(ref mPlotValuesX[activeTraceNo], mTempPlot.Length);
			Array.Resize(ref mPlotValuesY[activeTraceNo], mTempPlot.Length);
			Array.Copy(mTempPlot, mPlotPoints[activeTraceNo], mTempPlot.Length);
		}
	}

	/// <summary>
	/// The buffer is resized to the trace length first, so the copy always fits.
	/// </summary>
	public void storeTemp()
	{
		int count = mTraces[activeTraceNo].Length;
		if (count != mTempTracedLine.Length)
		{
			Array.Resize(ref mTempTracedLine, count);
		}
		int[] trace = mTraces[activeTraceNo];
		Array.Copy(trace, mTempTracedLine, trace.Length);
	}

	public void storeTempPlot()
	{
		int count = mPlotPoints[activeTraceNo].Length;
		if (count != mTempPlot.Length)
		{
			Array.Resize(ref mTempPlot, count);
		}
		Point[] plots = mPlotPoints[activeTraceNo];
		Array.Copy(plots, mTempPlot, plots.Length);
	}

	/// <summary>
	/// Zeroes the entries but keeps the length; it does not empty the buffer.
	/// </summary>
	public void clearTemp()
	{
		if (mTempTracedLine != null)
		{
			Array.Clear(mTempTracedLine, 0, mTempTracedLine.Length);
		}
	}

	public void clearTempPlot()
	{
		if (mTempPlot != null)
		{
			Array.Clear(mTempPlot, 0, mTempPlot.Length);
		}
	}

	/// <summary>
	/// Shifts the entries after plotNo down by one and then shrinks each array. Example: deleting
	/// index 1 from 4 markers copies indices 2 and 3 to 1 and 2 and leaves length 3. plotNo must be
	/// a valid index.
	/// </summary>
	public void deletePlotPoint(int traceNo, int plotNo)
	{
		int next = plotNo + 1;
		Point[] plots = mPlotPoints[traceNo];
		Array.Copy(plots, next, plots, plotNo, plots.Length - plotNo - 1);
		Array.Resize(ref mPlotPoints[traceNo], mPlotPoints[traceNo].Length - 1);
		double[] valuesX = mPlotValuesX[traceNo];
		Array.Copy(valuesX, next, valuesX, plotNo, valuesX.Length - plotNo - 1);
		Array.Resize(ref mPlotValuesX[traceNo], mPlotValuesX[traceNo].Length - 1);
		double[] valuesY = mPlotValuesY[traceNo];
		Array.Copy(valuesY, next, valuesY, plotNo, valuesY.Length - plotNo - 1);
		Array.Resize(ref mPlotValuesY[traceNo], mPlotValuesY[traceNo].Length - 1);
	}

	public void deletePlotPoint(int plotNo)
	{
		int next = plotNo + 1;
		Point[] plots = mPlotPoints[activeTraceNo];
		Array.Copy(plots, next, plots, plotNo, plots.Length - plotNo - 1);
		Array.Resize(ref mPlotPoints[activeTraceNo], mPlotPoints[activeTraceNo].Length - 1);
		double[] valuesX = mPlotValuesX[activeTraceNo];
		Array.Copy(valuesX, next, valuesX, plotNo, valuesX.Length - plotNo - 1);
		Array.Resize(ref mPlotValuesX[activeTraceNo], mPlotValuesX[activeTraceNo].Length - 1);
		double[] valuesY = mPlotValuesY[activeTraceNo];
		Array.Copy(valuesY, next, valuesY, plotNo, valuesY.Length - plotNo - 1);
		Array.Resize(ref mPlotValuesY[activeTraceNo], mPlotValuesY[activeTraceNo].Length - 1);
	}

	/// <summary>
	/// Removes the trace from each aligned array by shifting the tail and shrinking. mSubTraces,
	/// mSubPlotValuesY and the temp buffers are left as they are. activeTraceNo drops by one
	/// when it is above 0 and the removed trace is at or below it, so a later trace stays active.
	/// </summary>
	public void deleteTrace(int traceNo)
	{
		int next = traceNo + 1;
		Array.Copy(mTraces, next, mTraces, traceNo, mTraces.Length - traceNo - 1);
		Array.Resize(ref mTraces, mTraces.Length - 1);
		Array.Copy(mPlotPoints, next, mPlotPoints, traceNo, mPlotPoints.Length - traceNo - 1);
		Array.Resize(ref mPlotPoints, mPlotPoints.Length - 1);
		Array.Copy(mPlotValuesX, next, mPlotValuesX, traceNo, mPlotValuesX.Length - traceNo - 1);
		Array.Resize(ref mPlotValuesX, mPlotValuesX.Length - 1);
		Array.Copy(mPlotValuesY, next, mPlotValuesY, traceNo, mPlotValuesY.Length - traceNo - 1);
		Array.Resize(ref mPlotValuesY, mPlotValuesY.Length - 1);
		Array.Copy(mListOption, next, mListOption, traceNo, mListOption.Length - traceNo - 1);
		Array.Resize(ref mListOption, mListOption.Length - 1);
		Array.Copy(mSweep2Label, next, mSweep2Label, traceNo, mSweep2Label.Length - traceNo - 1);
		Array.Resize(ref mSweep2Label, mSweep2Label.Length - 1);
		Array.Copy(mSweep2TextBox, next, mSweep2TextBox, traceNo, mSweep2TextBox.Length - traceNo - 1);
		Array.Resize(ref mSweep2TextBox, mSweep2TextBox.Length - 1);
		if (activeTraceNo > 0 && activeTraceNo >= traceNo)
		{
			activeTraceNo = activeTraceNo - 1;
		}
	}

	public void decidePlotPoint()
	{
		decidePlotPoint(activeTraceNo);
	}

	/// <summary>
	/// Array.Resize keeps the leading entries and fills new slots with zero, so the grown slots
	/// need their values computed afterwards.
	/// </summary>
	public void resizeAllPlot(int size)
	{
		int count = mPlotPoints.Length;
		for (int i = 0; i < count; i++)
		{
			Array.Resize(ref mPlotPoints[i], size);
			Array.Resize(ref mPlotValuesX[i], size);
			Array.Resize(ref mPlotValuesY[i], size);
		}
	}

	public void resizePlot(int size, int traceNo)
	{
		Array.Resize(ref mPlotPoints[traceNo], size);
		Array.Resize(ref mPlotValuesX[traceNo], size);
		Array.Resize(ref mPlotValuesY[traceNo], size);
	}

	/// <summary>
	/// Returns false at once when a log axis has an invalid range. The non-short-circuit &amp;
	/// makes every trace get converted even after one fails, and the result is true only if all of
	/// them succeed.
	/// </summary>
	public bool calcAllPlotPointValue(bool isXmode)
	{
		if (!isCorrectLogRange())
		{
			return false;
		}
		bool result = true;
		for (int i = 0; i < mPlotPoints.Length; i++)
		{
			result = calcPlotPointValue(i, isXmode) & result;
		}
		return result;
	}

	public bool calcPlotPointValue(bool isXmode)
	{
		return calcPlotPointValue(activeTraceNo, isXmode);
	}

	/// <summary>
	/// Tells whether sample i lies closest to the decade boundary that the samples i-1 and i+1
	/// straddle, with sample k at log value xZeroLog + k*logStep. Example: xZeroLog 0, logStep 0.3, i
	/// 3 gives 0.6, 0.9 and 1.2 around decade 1; 0.9 is nearest, so true. With i 4, 0.9 is nearer
	/// to 1 than 1.2 is, so false.
	/// </summary>
	public bool isJustDecade(double xZeroLog, double logStep, int i)
	{
		double prevLog = (i - 1) * logStep + xZeroLog;
		double nextLog = (i + 1) * logStep + xZeroLog;
		double decade = Math.Floor(nextLog);
		if (Math.Floor(prevLog) == decade)
		{
			return false;
		}
		double currentDiff = Math.Abs(i * logStep + xZeroLog - decade);
		if (currentDiff < Math.Abs(prevLog - decade) && currentDiff < Math.Abs(nextLog - decade))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Types 3 and 4 both use the 3a markers; any other value leaves the values unchanged.
	/// </summary>
	public void calcPulsePointValue(int plotLineNo)
	{
		if (mPulseType == 0)
		{
			calcPulse1Point(plotLineNo);
		}
		else if (mPulseType == 1)
		{
			calcPulse2aPoint(plotLineNo);
		}
		else if (mPulseType == 2)
		{
			calcPulse2bPoint(plotLineNo);
		}
		else if (mPulseType == 3)
		{
			calcPulse3aPoint(plotLineNo);
		}
		else if (mPulseType == 4)
		{
			calcPulse3aPoint(plotLineNo);
		}
	}

	public void calcPulsePointValue()
	{
		calcPulsePointValue(activeTraceNo);
	}

	public void initISOParams()
	{
		for (int i = 0; i < isoParams.Length; i++)
		{
			isoParams[i] = 0.0;
		}
	}

	/// <summary>
	/// Fills up to 4 markers from the pulse parameters: t1 is scaled by 1E-3 and tr and t2 by 1E-6,
	/// while td and t3 are used as given. Markers start at t3 + t2. Y uses 10% and 90% of the
	/// amplitude, so amplitude 100 gives 10, 90, 10, 10. Only as many markers as the arrays hold
	/// are written, but index 0 must exist.
	/// </summary>
	public void calcPulse1Point(int traceNo)
	{
		double amplitude = isoParams[1];
		double t1 = isoParams[2] * Math.Pow(10.0, -3);
		double tr = isoParams[3] * Math.Pow(10.0, -6);
		double td = isoParams[4];
		double t2 = isoParams[6] * Math.Pow(10.0, -6);
		double t3 = isoParams[7];
		double start = t3 + t2;

		mPlotValuesX[traceNo][0] = calcUnit(mXUnit, start);
		if (mPlotValuesX[traceNo].Length > 1)
		{
			mPlotValuesX[traceNo][1] = calcUnit(mXUnit, start + tr);
		}
		if (mPlotValuesX[traceNo].Length > 2)
		{
			mPlotValuesX[traceNo][2] = calcUnit(mXUnit, start + t1);
		}
		if (mPlotValuesX[traceNo].Length > 3)
		{
			mPlotValuesX[traceNo][3] = calcUnit(mXUnit, start + td);
		}

		double low = amplitude * 0.1;
		mPlotValuesY[traceNo][0] = calcUnit(mYUnit, low);
		if (mPlotValuesY[traceNo].Length > 1)
		{
			mPlotValuesY[traceNo][1] = calcUnit(mYUnit, amplitude * 0.9);
		}
		if (mPlotValuesY[traceNo].Length > 2)
		{
			mPlotValuesY[traceNo][2] = calcUnit(mYUnit, low);
		}
		if (mPlotValuesY[traceNo].Length > 3)
		{
			mPlotValuesY[traceNo][3] = calcUnit(mYUnit, low);
		}
	}

	/// <summary>
	/// Like the first pulse, but td and tr are scaled by 1E-6, t1 is used as given, the start comes
	/// from isoParams[11], and the levels are offset by the base, so base 12 and amplitude 50 give
	/// 17 and 57.
	/// </summary>
	public void calcPulse2aPoint(int traceNo)
	{
		double baseVal = isoParams[0];
		double amplitude = isoParams[1];
		double td = isoParams[2] * Math.Pow(10.0, -6);
		double tr = isoParams[3] * Math.Pow(10.0, -6);
		double t1 = isoParams[4];
		double start = isoParams[11];

		mPlotValuesX[traceNo][0] = calcUnit(mXUnit, start);
		if (mPlotValuesX[traceNo].Length > 1)
		{
			mPlotValuesX[traceNo][1] = calcUnit(mXUnit, start + tr);
		}
		if (mPlotValuesX[traceNo].Length > 2)
		{
			mPlotValuesX[traceNo][2] = calcUnit(mXUnit, start + td);
		}
		if (mPlotValuesX[traceNo].Length > 3)
		{
			mPlotValuesX[traceNo][3] = calcUnit(mXUnit, start + t1);
		}

		double low = amplitude * 0.1 + baseVal;
		mPlotValuesY[traceNo][0] = calcUnit(mYUnit, low);
		if (mPlotValuesY[traceNo].Length > 1)
		{
			mPlotValuesY[traceNo][1] = calcUnit(mYUnit, amplitude * 0.9 + baseVal);
		}
		if (mPlotValuesY[traceNo].Length > 2)
		{
			mPlotValuesY[traceNo][2] = calcUnit(mYUnit, low);
		}
		if (mPlotValuesY[traceNo].Length > 3)
		{
			mPlotValuesY[traceNo][3] = calcUnit(mYUnit, low);
		}
	}

	/// <summary>
	/// Fills up to 7 markers: tr, t8 and t12 are scaled by 1E-3 and td is used as given. Y falls
	/// from 90% to 10% of the first level over t8, stays at 0 for t12, then rises from 10% to 90%
	/// of the amplitude over tr and returns to 10% at td.
	/// </summary>
	public void calcPulse2bPoint(int traceNo)
	{
		double firstLevel = isoParams[0];
		double amplitude = isoParams[1];
		double td = isoParams[2];
		double tr = isoParams[3] * Math.Pow(10.0, -3);
		double t8 = isoParams[9] * Math.Pow(10.0, -3);
		double t12 = isoParams[10] * Math.Pow(10.0, -3);
		double start = isoParams[11];

		mPlotValuesX[traceNo][0] = calcUnit(mXUnit, start);
		if (mPlotValuesX[traceNo].Length > 1)
		{
			mPlotValuesX[traceNo][1] = calcUnit(mXUnit, start + t8);
		}
		if (mPlotValuesX[traceNo].Length > 2)
		{
			mPlotValuesX[traceNo][2] = calcUnit(mXUnit, start + t8);
		}
		if (mPlotValuesX[traceNo].Length > 3)
		{
			mPlotValuesX[traceNo][3] = calcUnit(mXUnit, start + t8 + t12);
		}
		if (mPlotValuesX[traceNo].Length > 4)
		{
			mPlotValuesX[traceNo][4] = calcUnit(mXUnit, start + t8 + t12);
		}
		if (mPlotValuesX[traceNo].Length > 5)
		{
			mPlotValuesX[traceNo][5] = calcUnit(mXUnit, start + t8 + t12 + tr);
		}
		if (mPlotValuesX[traceNo].Length > 6)
		{
			mPlotValuesX[traceNo][6] = calcUnit(mXUnit, start + t8 + t12 + td);
		}

		mPlotValuesY[traceNo][0] = calcUnit(mYUnit, firstLevel * 0.9);
		if (mPlotValuesY[traceNo].Length > 1)
		{
			mPlotValuesY[traceNo][1] = calcUnit(mYUnit, firstLevel * 0.1);
		}
		if (mPlotValuesY[traceNo].Length > 2)
		{
			mPlotValuesY[traceNo][2] = calcUnit(mYUnit, 0.0);
		}
		if (mPlotValuesY[traceNo].Length > 3)
		{
			mPlotValuesY[traceNo][3] = calcUnit(mYUnit, 0.0);
		}
		if (mPlotValuesY[traceNo].Length > 4)
		{
			mPlotValuesY[traceNo][4] = calcUnit(mYUnit, amplitude * 0.1);
		}
		if (mPlotValuesY[traceNo].Length > 5)
		{
			mPlotValuesY[traceNo][5] = calcUnit(mYUnit, amplitude * 0.9);
		}
		if (mPlotValuesY[traceNo].Length > 6)
		{
			mPlotValuesY[traceNo][6] = calcUnit(mYUnit, amplitude * 0.1);
		}
	}

	/// <summary>
	/// Three markers: td and tr are scaled by 1E-9, so 5 means 5 ns. The times are start, start +
	/// tr and start + td, with levels at base plus 10%, 90% and 10% of the amplitude.
	/// </summary>
	public void calcPulse3aPoint(int traceNo)
	{
		double baseVal = isoParams[0];
		double amplitude = isoParams[1];
		double td = isoParams[2] * Math.Pow(10.0, -9);
		double tr = isoParams[3] * Math.Pow(10.0, -9);
		double start = isoParams[11];

		mPlotValuesX[traceNo][0] = calcUnit(mXUnit, start);
		if (mPlotValuesX[traceNo].Length > 1)
		{
			mPlotValuesX[traceNo][1] = calcUnit(mXUnit, start + tr);
		}
		if (mPlotValuesX[traceNo].Length > 2)
		{
			mPlotValuesX[traceNo][2] = calcUnit(mXUnit, start + td);
		}

		double low = amplitude * 0.1 + baseVal;
		mPlotValuesY[traceNo][0] = calcUnit(mYUnit, low);
		if (mPlotValuesY[traceNo].Length > 1)
		{
			mPlotValuesY[traceNo][1] = calcUnit(mYUnit, amplitude * 0.9 + baseVal);
		}
		if (mPlotValuesY[traceNo].Length > 2)
		{
			mPlotValuesY[traceNo][2] = calcUnit(mYUnit, low);
		}
	}

	public void calcPulse3bPoint(int traceNo)
	{
		calcPulse3aPoint(traceNo);
	}

	/// <summary>
	/// Types 3 and 4 share calcPulse3Trace; any other value does nothing.
	/// </summary>
	public void calcISOTrace()
	{
		if (mPulseType == 0)
		{
			calcPulse1Trace();
		}
		else if (mPulseType == 1)
		{
			calcPulse2aTrace();
		}
		else if (mPulseType == 2)
		{
			calcPulse2bTrace();
		}
		else if (mPulseType == 3 || mPulseType == 4)
		{
			calcPulse3Trace();
		}
	}

	/// <summary>
	/// Builds the whole trace 0 waveform. The buffers are sized to mTraces[0].Length * 100 plus 10
	/// lead points, and count, the next free slot, is threaded through every call before the arrays
	/// are trimmed to count. A positive start adds 10 baseline points from 0. Pulses then repeat
	/// every t1 (in µs), at most 100 times, until the next one would reach start + t4 (t4 in ms). A final
	/// pulse at start + t4 and a baseline point t5 later follow.
	/// </summary>
	public void calcPulse3Trace()
	{
		double baseVal = isoParams[0];
		double amplitude = isoParams[1];
		double td = isoParams[2] * Math.Pow(10.0, -9);
		double tr = isoParams[3] * Math.Pow(10.0, -9);
		double t1 = isoParams[4] * Math.Pow(10.0, -6);
		double t4 = isoParams[7] * Math.Pow(10.0, -3);
		double t5 = isoParams[8] * Math.Pow(10.0, -3);
		double start = isoParams[11];

		int count = 0;
		int leadCount = 10;
		if (start <= 0.0)
		{
			leadCount = 0;
		}
		Array.Resize(ref mPlotPoints[0], mTraces[0].Length * 100 + leadCount);
		Array.Resize(ref mPlotValuesX[0], mTraces[0].Length * 100 + leadCount);
		Array.Resize(ref mPlotValuesY[0], mTraces[0].Length * 100 + leadCount);

		// With start 1E-3 the lead points land at 0, 1E-4 and so on up to 9E-4, all at the base
		// level.
		if (start > 0.0)
		{
			double step = start / 10.0;
			for (int i = 0; i < 10; i++)
			{
				count = addPulseValue(i * step, baseVal, count);
			}
		}

		for (int i = 0; i < 100; i++)
		{
			count = calcPulse3One(i * t1 + start, count, baseVal, amplitude, td, tr);
			if ((i + 1) * t1 >= t4 - t1 * 1E-9)
			{
				break;
			}
		}

		double burstEnd = start + t4;
		count = calcPulse3One(burstEnd, count, baseVal, amplitude, td, tr);
		count = addPulseValue(burstEnd + t5, baseVal, count);

		Array.Resize(ref mPlotPoints[0], count);
		Array.Resize(ref mPlotValuesX[0], count);
		Array.Resize(ref mPlotValuesY[0], count);

		// Type 3 puts amplitude + base at the axis zero end and type 4 puts the base there, which
		// flips the Y axis between the two types.
		if (mPulseType == 3)
		{
			mYZero = amplitude + baseVal;
			mYFull = baseVal;
		}
		else if (mPulseType == 4)
		{
			mYZero = baseVal;
			mYFull = amplitude + baseVal;
		}
	}

	/// <summary>
	/// Writes only to trace 0 and returns the next free index; the caller must have sized the
	/// arrays large enough.
	/// </summary>
	public int addPulseValue(double x, double y, int count)
	{
		mPlotValuesX[0][count] = x;
		mPlotValuesY[0][count] = y;
		return count + 1;
	}

	/// <summary>
	/// Trims trace 0 to the marker count each pulse type fills (7 for type 2, 3 for types 3 and 4,
	/// otherwise 4) and then recomputes the marker values of the active trace.
	/// </summary>
	public void procISOAfter()
	{
		int plotCount;
		if (mPulseType == 2)
		{
			plotCount = 7;
		}
		else if (mPulseType == 3 || mPulseType == 4)
		{
			plotCount = 3;
		}
		else
		{
			plotCount = 4;
		}
		Array.Resize(ref mPlotPoints[0], plotCount);
		Array.Resize(ref mPlotValuesX[0], plotCount);
		Array.Resize(ref mPlotValuesY[0], plotCount);
		calcPulsePointValue(activeTraceNo);
	}

	/// <summary>
	/// Maps a pixel to an axis value. Pixels past either end, or within one pixel of an end, snap
	/// to the end value. Otherwise ratio is the fraction along the axis, counted from maxPixel when
	/// isReverse. Example: min 100, max 500, pixel 300 gives ratio 0.5, so a linear axis from 0 to
	/// 10 yields 5, and a log axis with zeroLog 0 and fullLog 3 yields 10^1.5, about 31.6, times
	/// sign. The result is then scaled by the unit.
	/// </summary>
	public double calcPlotNormalXYValue(bool isReverse, double pixel, int minPixel, int maxPixel, string unit, int sign, double zeroVal, double fullVal, double zeroLog, double fullLog, bool isLog)
	{
		if (pixel < minPixel)
		{
			return calcUnit(unit, sign * (isReverse ? fullVal : zeroVal));
		}
		if (pixel > maxPixel)
		{
			if (isReverse)
			{
				return calcUnit(unit, sign * zeroVal);
			}
			return calcUnit(unit, sign * fullVal);
		}
		if (pixel >= maxPixel - 1)
		{
			if (isReverse)
			{
				return calcUnit(unit, sign * zeroVal);
			}
			return calcUnit(unit, sign * fullVal);
		}
		if (pixel <= minPixel + 1)
		{
			if (isReverse)
			{
				return calcUnit(unit, sign * fullVal);
			}
			return calcUnit(unit, sign * zeroVal);
		}
		double ratio;
		if (isReverse)
		{
			ratio = (maxPixel - pixel) / (maxPixel - minPixel);
		}
		else
		{
			ratio = (pixel - minPixel) / (maxPixel - minPixel);
		}
		if (isLog)
		{
			return calcUnit(unit, Math.Pow(10.0, (fullLog - zeroLog) * ratio + zeroLog) * sign);
		}
		return calcUnit(unit, (fullVal - zeroVal) * ratio + zeroVal);
	}

	/// <summary>
	/// Multiplies by the SI prefix that the text names, in long form ("k : kilo") or as a single
	/// letter. Matching is case-sensitive, so "M" means 1E6 and "m" means 1E-3, while K and k both
	/// mean 1E3. Unknown text and "*1" return the value unchanged. Example: calcUnit("k", 2.2)
	/// gives 2200.
	/// </summary>
	public double calcUnit(string unit, double value)
	{
		if (unit.Equals("*1"))
		{
			return value;
		}
		if (unit.Equals("E : Exa") || unit.Equals("E"))
		{
			return Math.Pow(10.0, 18.0) * value;
		}
		if (unit.Equals("P : Peta") || unit.Equals("P"))
		{
			return Math.Pow(10.0, 15.0) * value;
		}
		if (unit.Equals("T : Tera") || unit.Equals("T"))
		{
			return Math.Pow(10.0, 12.0) * value;
		}
		if (unit.Equals("G : Giga") || unit.Equals("G"))
		{
			return Math.Pow(10.0, 9.0) * value;
		}
		if (unit.Equals("M : Mega") || unit.Equals("M"))
		{
			return Math.Pow(10.0, 6.0) * value;
		}
		if (unit.Equals("K : Kilo") || unit.Equals("K") || unit.Equals("k : kilo") || unit.Equals("k"))
		{
			return Math.Pow(10.0, 3.0) * value;
		}
		if (unit.Equals("m : milli") || unit.Equals("m"))
		{
			return Math.Pow(10.0, -3.0) * value;
		}
		if (unit.Equals("u : micro") || unit.Equals("u"))
		{
			return Math.Pow(10.0, -6.0) * value;
		}
		if (unit.Equals("n : nano") || unit.Equals("n"))
		{
			return Math.Pow(10.0, -9.0) * value;
		}
		if (unit.Equals("p : pico") || unit.Equals("p"))
		{
			return Math.Pow(10.0, -12.0) * value;
		}
		if (unit.Equals("f : femto") || unit.Equals("f"))
		{
			return Math.Pow(10.0, -15.0) * value;
		}
		if (unit.Equals("a : atto") || unit.Equals("a"))
		{
			return Math.Pow(10.0, -18.0) * value;
		}
		return value;
	}

	/// <summary>
	/// "*1" gives the default number text; any other prefix scales the number first and formats it
	/// with three mantissa decimals, so ("m", 5) gives "5.000E-003".
	/// </summary>
	public string getExpStr(string unit, double value)
	{
		if (unit.Equals("*1"))
		{
			return value.ToString();
		}
		return calcUnit(unit, value).ToString("E3");
	}

	/// <summary>
	/// Accepts only text that ends in one prefix character after a number: "10k" writes 10000 to
	/// *ret and returns true. Text that parses as a plain number, such as "10", is shorter than 2
	/// characters, or has no numeric part returns false and leaves *ret untouched. An unknown last
	/// character is applied as no scaling.
	/// </summary>
	public unsafe bool convertPrefixToRealVal(string prefixed, double* ret)
	{
		if (prefixed.Length < 2)
		{
			return false;
		}
		string prefix = prefixed.Substring(prefixed.Length - 1);
		string numPart = prefixed.Substring(0, prefixed.Length - 1);
		double value = 0.0;
		if (double.TryParse(prefixed, out value))
		{
			return false;
		}
		if (!double.TryParse(numPart, out value))
		{
			return false;
		}
		*ret = calcUnit(prefix, value);
		return true;
	}

	/// <summary>
	/// Besides answering, this changes the UI: it enables every sweep2 box when the pattern tag has
	/// no "nonsw2", is not "crevcb" and isOutputLineVal is set; otherwise it disables the boxes and
	/// clears their text.
	/// </summary>
	public bool isRequiredSweep2(bool isOutputLineVal)
	{
		int count = mSweep2TextBox.Length;
		if (!rxInfo.getPatternTag().Contains("nonsw2") && !rxInfo.getPatternTag().Equals("crevcb") && isOutputLineVal)
		{
			for (int i = 0; i < count; i++)
			{
				mSweep2TextBox[i].Enabled = true;
			}
			return true;
		}
		for (int i = 0; i < count; i++)
		{
			mSweep2TextBox[i].Enabled = false;
			mSweep2TextBox[i].Text = "";
		}
		return false;
	}

	/// <summary>
	/// Only the first mTraces.Length boxes are checked, so there must be at least that many boxes.
	/// </summary>
	public bool checkFillSweep2()
	{
		int count = (mTraces == null) ? 0 : mTraces.Length;
		for (int i = 0; i < count; i++)
		{
			if (mSweep2TextBox[i].Text.Equals(""))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// True only when both ends are nonzero and have the same sign, as a log scale needs: 1E-3 and
	/// 10 pass, while -1 with 1, or 0 with 10, fail. checkYScaleRange applies the same rule to Y.
	/// </summary>
	public bool checkXScaleRange()
	{
		if (mXZero != 0.0 && mXFull != 0.0)
		{
			if (!(mXZero < 0.0 && mXFull > 0.0) && !(mXZero > 0.0 && mXFull < 0.0))
			{
				return true;
			}
		}
		return false;
	}

	public bool checkYScaleRange()
	{
		if (mYZero != 0.0 && mYFull != 0.0)
		{
			if (!(mYZero < 0.0 && mYFull > 0.0) && !(mYZero > 0.0 && mYFull < 0.0))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Linear axes always pass; only an axis flagged as log has to meet the same-sign, nonzero
	/// rule.
	/// </summary>
	public bool isCorrectLogRange()
	{
		if (mXLog && !checkXScaleRange())
		{
			return false;
		}
		if (mYLog && !checkYScaleRange())
		{
			return false;
		}
		return true;
	}

	public bool isCanExport()
	{
		if (mBmp == null)
		{
			return false;
		}
		if (!isCorrectLogRange())
		{
			return false;
		}
		if (mTraces == null || mTraces.Length < 1)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Reads simulation data in the device-model text that the RDM export writes: every
	/// BEGIN_DB…END_DB block becomes sub trace k in block order, its Y values go to
	/// mSubPlotValuesY[k] and the line through its rows, in image pixels, to mSubTraces[k] (-1 = no
	/// data). Columns and signs are read back as getRXdb writes them. Returns false, leaving the
	/// sub traces as they were, when the text holds no block or a row that is not numbers.
	/// </summary>
	public bool loadSimData(string textSrc)
	{
		List<List<double[]>> blocks = new List<List<double[]>>();
		List<double[]> block = null;
		bool isNmos = false;
		foreach (string rawLine in (textSrc ?? "").Split('\n'))
		{
			string line = rawLine.Trim();
			if (line.StartsWith("POLARITY"))
			{
				isNmos = line.EndsWith("NMOS");
			}
			else if (line.Equals("BEGIN_DB") || line.Equals("END_DB"))
			{
				if ((block == null) != line.Equals("BEGIN_DB"))
				{
					return false;
				}
				if (block != null)
				{
					blocks.Add(block);
				}
				block = (block == null) ? new List<double[]>() : null;
			}
			else if (block != null && line.Length > 0 && !line.StartsWith("#") && !line.StartsWith("VAR"))
			{
				string[] cells = line.Split(new char[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
				double[] row = new double[cells.Length];
				for (int i = 0; i < cells.Length; i++)
				{
					if (!double.TryParse(cells[i], out row[i]))
					{
						return false;
					}
				}
				if (row.Length < 2)
				{
					return false;
				}
				block.Add(row);
			}
		}
		if (block != null || blocks.Count == 0)
		{
			return false;
		}
		bool isIdrVd = rxInfo != null && (rxInfo.getGraphName().Equals("IdrVdTemp") || rxInfo.getGraphName().Equals("IdrVdVg"));
		Bitmap bmp = (mBmpBW != null) ? mBmpBW : mBmp;
		int width = (bmp != null) ? bmp.Width : 0;
		mSubTraces = new int[blocks.Count][];
		mSubPlotValuesY = new double[blocks.Count][];
		for (int k = 0; k < blocks.Count; k++)
		{
			mSubTraces[k] = new int[width];
			for (int c = 0; c < width; c++)
			{
				mSubTraces[k][c] = -1;
			}
			mSubPlotValuesY[k] = new double[blocks[k].Count];
			double prevX = double.NaN;
			double prevY = double.NaN;
			for (int i = 0; i < blocks[k].Count; i++)
			{
				// Gate-charge rows are time, igg, charge, voltage, constant.
				double[] row = blocks[k][i];
				double x = (row.Length >= 5) ? row[2] : row[0];
				double y = (row.Length >= 5) ? row[3] : row[1];
				if (isIdrVd && isNmos)
				{
					x = -x;
					y = -y;
				}
				else if (isIdrVd && mXZero + mXFull < 0.0)
				{
					x = -Math.Abs(x);
				}
				mSubPlotValuesY[k][i] = y;
				double pixelX = getSimPixel(x, true);
				double pixelY = getSimPixel(y, false);
				if (double.IsNaN(pixelX) || double.IsNaN(pixelY))
				{
					prevX = double.NaN;
					continue;
				}
				if (double.IsNaN(prevX))
				{
					prevX = pixelX;
					prevY = pixelY;
				}
				int from = (int)Math.Ceiling(Math.Max(Math.Min(prevX, pixelX), Math.Max(mFrameRect.Left, 0f)));
				int to = (int)Math.Floor(Math.Min(Math.Max(prevX, pixelX), Math.Min(mFrameRect.Right, width - 1)));
				for (int c = from; c <= to; c++)
				{
					double rowY = (pixelX == prevX) ? pixelY : prevY + (pixelY - prevY) * (c - prevX) / (pixelX - prevX);
					if (rowY >= mFrameRect.Top && rowY <= mFrameRect.Bottom)
					{
						mSubTraces[k][c] = (int)Math.Round(rowY);
					}
				}
				prevX = pixelX;
				prevY = pixelY;
			}
		}
		return true;
	}

	/// <summary>
	/// True when a log axis runs over negative values, which are then treated as mirrored
	/// magnitudes.
	/// </summary>
	public bool isMinusLog()
	{
		return (mXLog && (mXZero < 0.0 || mXFull < 0.0)) || (mYLog && (mYZero < 0.0 || mYFull < 0.0));
	}

	/// <summary>
	/// Copies the source rectangle onto a white background of the same size, so any part outside
	/// the source stays white. The caller owns the returned bitmap.
	/// </summary>
	public Bitmap getTrimedGraph(int x, int y, int width, int height, Bitmap srcBmp)
	{
		Bitmap trimmed = new Bitmap(width, height);
		Graphics g = Graphics.FromImage(trimmed);
		RectangleF srcRect = new RectangleF(x, y, width, height);
		RectangleF destRect = new RectangleF(0f, 0f, width, height);
		g.Clear(Color.White);
		g.DrawImage(srcBmp, destRect, srcRect, GraphicsUnit.Pixel);
		g.Dispose();
		return trimmed;
	}

	/// <summary>
	/// Works on a copy, so rotatedBmp is left unchanged. Rotate180FlipX is the same as a vertical
	/// flip, so false mirrors top to bottom.
	/// </summary>
	public Bitmap getFlipedGraph(Bitmap rotatedBmp, bool isHorizontal)
	{
		Bitmap flipped = (Bitmap)rotatedBmp.Clone(); // Mono's libgdiplus does not flip a copy drawn through Graphics
		if (isHorizontal)
		{
			flipped.RotateFlip(RotateFlipType.RotateNoneFlipX);
		}
		else
		{
			flipped.RotateFlip(RotateFlipType.Rotate180FlipX);
		}
		return flipped;
	}

	/// <summary>
	/// Copies every field of info into the existing rxInfo and rebuilds the constant arrays from
	/// its names. A constant named "temp", matched without regard to case, defaults to 25 and every
	/// other constant to 0. The range texts are cleared for new entry.
	/// </summary>
	public void setRXInfo(RXGraphInfo info)
	{
		rxInfo.setDeviceName(info.getDeviceName());
		rxInfo.setGraphName(info.getGraphName());
		rxInfo.setPatternTag(info.getPatternTag());
		rxInfo.setTypeTag(info.getTypeTag());
		rxInfo.setMeasType(info.getMeasType());
		rxInfo.setRequired(info.getRequired());
		rxInfo.setOutputTNOM(info.getOutputTNOM());
		rxInfo.setOutputGraphInfo(info.getOutputGraphInfo());
		rxInfo.setRequiredTNOM(info.getRequiredTNOM());
		rxInfo.setInput(info.getInput());
		rxInfo.setOutput(info.getOutput());
		rxInfo.setConstant(info.getConstant());

		string[] constNames = rxInfo.getConstNames();
		Array.Resize(ref rxConstName, constNames.Length);
		Array.Resize(ref rxConstVal, constNames.Length);
		Array.Resize(ref rxConstStr, constNames.Length);
		for (int i = 0; i < constNames.Length; i++)
		{
			rxConstName[i] = constNames[i];
			if (rxConstName[i].ToLower().Equals("temp"))
			{
				rxConstVal[i] = 25.0;
				rxConstStr[i] = "25";
			}
			else
			{
				rxConstVal[i] = 0.0;
				rxConstStr[i] = "0";
			}
		}
		mXRangeMin = "";
		mXRangeMax = "";
		mXRangeStep = "";
		mYRangeMin = "";
		mYRangeMax = "";
		mYRangeStep = "";
	}

	/// <summary>
	/// Matches on the first field of each constant row and returns 0 when the name is not found,
	/// which looks the same as a stored 0.
	/// </summary>
	public double getConstVal(string constName)
	{
		for (int i = 0; i < rxInfo.getConstant().Length; i++)
		{
			if (rxInfo.getConstant()[i][0].Equals(constName))
			{
				return rxConstVal[i];
			}
		}
		return 0.0;
	}

	/// <summary>
	/// Builds the first sweep line. The range is the X axis, or for "ibrvbr_list" the first and
	/// last X value of trace 0. On IdrVd graphs that do not cross zero, the ends are forced to
	/// negative for NMOS and to positive otherwise, and the step sign flips. Example: NMOS, 0 to 5
	/// with 11 points gives start 0, end -5 and step -0.5. For gate charge, the step and end are
	/// divided by IGG.
	/// </summary>
	public string getRXInputHeader(string polarity, int traceNum)
	{
		double zero = mXZero;
		double full = mXFull;
		if (rxInfo.getPatternTag().Equals("ibrvbr_list"))
		{
			double[] valuesX = mPlotValuesX[0];
			zero = valuesX[0];
			full = valuesX[valuesX.Length - 1];
		}
		bool isNmos = polarity.Equals("NMOS");
		int direction = 0;
		if (rxInfo.getGraphName().Equals("IdrVdTemp") || rxInfo.getGraphName().Equals("IdrVdVg"))
		{
			direction = isNmos ? -1 : 1;
		}
		if (full * zero < 0.0)
		{
			direction = 0;
		}
		int stepSign = 1;
		double start = zero;
		double end = full;
		if (direction == 1)
		{
			if (zero < 0.0)
			{
				start = zero * -1.0;
				stepSign = -1;
			}
			if (full < 0.0)
			{
				end = full * -1.0;
				stepSign = -1;
			}
		}
		else if (direction == -1)
		{
			if (zero > 0.0)
			{
				start = zero * -1.0;
				stepSign = -1;
			}
			if (full > 0.0)
			{
				end = full * -1.0;
				stepSign = -1;
			}
		}
		StringBuilder sb = new StringBuilder();
		double step = (full - zero) / (mPlotValuesX[0].Length - 1);
		bool isGateCharge = rxInfo.getPatternTag().Equals("vgqg");
		if (isGateCharge)
		{
			step = step / IGG;
			end = end / IGG;
		}
		// LIST writes every X value of one trace (a negative traceNum means trace 0); LOG writes
		// the start, the end, the points per decade and the point count; gate charge writes LIN
		// starting at 0.
		if (mChartType == 1)
		{
			traceNum = (traceNum >= 0) ? traceNum : 0;
			sb.Append("LIST 1 " + "\t" + mPlotValuesX[traceNum].Length);
			double[] values = mPlotValuesX[traceNum];
			for (int i = 0; i < values.Length; i++)
			{
				sb.Append("\t" + values[i].ToString("E2"));
			}
		}
		else if (mXLog)
		{
			string pointNum = "0";
			string deviceName = rxInfo.getDeviceName();
			if (deviceName.Equals("DIODE2") || deviceName.Equals("MOSFET2") || deviceName.Equals("BJT2") || deviceName.Equals("IGBT"))
			{
				pointNum = decadePt.ToString();
			}
			sb.Append("LOG 1\t" + getExpStr(mXUnit, start) + "\t" + getExpStr(mXUnit, end) + "\t" + pointNum + "\tD\t" + mPlotValuesX[0].Length);
		}
		else if (isGateCharge)
		{
			sb.Append("LIN 1\t" + "0" + "\t" + getExpStr(mXUnit, end) + "\t" + mPlotValuesX[0].Length + "\t" + getExpStr(mXUnit, stepSign * step));
		}
		else
		{
			sb.Append("LIN 1\t" + getExpStr(mXUnit, start) + "\t" + getExpStr(mXUnit, end) + "\t" + mPlotValuesX[0].Length + "\t" + getExpStr(mXUnit, stepSign * step));
		}
		sb.Append(Environment.NewLine);
		return sb.ToString();
	}

	/// <summary>
	/// vgqg writes a gate-current PULSE line, with IGG positive for NMOS and negative otherwise.
	/// Otherwise the second input source gets CON with the first box when there is one trace, or
	/// LIST 2 with the trace count and every box value.
	/// </summary>
	public string getRXSweep2Header(string polarity)
	{
		StringBuilder sb = new StringBuilder();
		if (rxInfo.getPatternTag().Equals("vgqg"))
		{
			bool isNmos = polarity.Equals("NMOS");
			sb.Append("igg ");
			sb.Append("PULSE\t0\t");
			if (isNmos)
			{
				sb.Append(IGG.ToString("E2") + "\t");
			}
			else
			{
				float gateCurrent = IGG * -1f;
				sb.Append(gateCurrent.ToString("E3") + "\t");
			}
			sb.Append("1E-011\t1E-011\t1E-011\t1\t1.1");
		}
		else if (mTraces.Length == 1)
		{
			sb.Append(rxInfo.getInput()[1][0] + " ");
			sb.Append("CON" + "\t" + mSweep2TextBox[0].Text);
		}
		else
		{
			sb.Append(rxInfo.getInput()[1][0] + " ");
			sb.Append("LIST 2 " + "\t" + mTraces.Length);
			for (int i = 0; i < mSweep2TextBox.Length; i++)
			{
				sb.Append("\t" + mSweep2TextBox[i].Text);
			}
		}
		sb.Append(Environment.NewLine);
		return sb.ToString();
	}

	/// <summary>
	/// Writes one CON line per constant. For vgqg, the "id" constant is replaced by the second
	/// input source, set to the magnitude of this trace's sweep2 value with a polarity sign. For
	/// idss, "id" is left out, and for crevcb, "ie" is written as "ve".
	/// </summary>
	public string getRXConst(int traceNum, string polarity)
	{
		StringBuilder sb = new StringBuilder();
		string patternTag = rxInfo.getPatternTag();
		for (int i = 0; i < rxInfo.getConstant().Length; i++)
		{
			string valueStr = rxConstVal[i].ToString();
			if (rxConstVal[i] == 0.0 && !rxConstStr[i].Equals("") && !rxConstStr[i].Equals("0"))
			{
				valueStr = rxConstStr[i];
			}
			string constName = rxInfo.getConstant()[i][0];
			if (patternTag.Equals("vgqg") && constName.Equals("id"))
			{
				int sign = polarity.Equals("NMOS") ? 1 : -1;
				double value = 0.0;
				double.TryParse(mSweep2TextBox[traceNum].Text, out value);
				value = Math.Abs(value) * sign;
				sb.Append(rxInfo.getInput()[1][0] + " CON\t" + value + Environment.NewLine);
			}
			else if (!patternTag.Equals("idss") || !constName.Equals("id"))
			{
				if (patternTag.Equals("crevcb") && constName.Equals("ie"))
				{
					constName = "ve";
				}
				sb.Append(constName + " CON\t" + valueStr + Environment.NewLine);
			}
		}
		return sb.ToString();
	}

	/// <summary>
	/// Writes the GRAPHINFO line: LIN or LOG, then min, max and step for X, and the same for Y,
	/// each converted through getRXScaleStr with its axis unit.
	/// </summary>
	public string getRXScaleInfo()
	{
		StringBuilder sb = new StringBuilder();
		string tab = "\t";
		sb.Append("GRAPHINFO" + tab + "CAR" + tab);
		if (mXLog)
		{
			sb.Append("LOG");
		}
		else
		{
			sb.Append("LIN");
		}
		sb.Append("\t" + getRXScaleStr(mXRangeMin, mXUnit) + "\t" + getRXScaleStr(mXRangeMax, mXUnit) + "\t" + getRXScaleStr(mXRangeStep, mXUnit) + "\t");
		if (mYLog)
		{
			sb.Append("LOG");
		}
		else
		{
			sb.Append("LIN");
		}
		sb.Append("\t" + getRXScaleStr(mYRangeMin, mYUnit) + "\t" + getRXScaleStr(mYRangeMax, mYUnit) + "\t" + getRXScaleStr(mYRangeStep, mYUnit) + Environment.NewLine);
		return sb.ToString();
	}

	/// <summary>
	/// Writes one row per marker of the trace, formatted with the chosen number of E digits (2 by
	/// default, so 1234.5 becomes "1.23E+003"). Gate-charge rows hold the time |Q/IGG|, the signed
	/// IGG, |Q|, the signed |V| and the signed first constant. IdrVd graphs negate both columns for
	/// NMOS and use |X| otherwise.
	/// </summary>
	public string getRXdb(int traceIndex, string polarity)
	{
		bool isGateCharge = rxInfo.getPatternTag().Equals("vgqg");
		bool isNmos = polarity.Equals("NMOS");
		int sign = 1;
		bool isAbsX = false;
		if (isGateCharge)
		{
			if (!isNmos)
			{
				sign = -1;
			}
		}
		else if (rxInfo.getGraphName().Equals("IdrVdTemp") || rxInfo.getGraphName().Equals("IdrVdVg"))
		{
			if (isNmos)
			{
				sign = -1;
			}
			else
			{
				isAbsX = true;
			}
		}
		StringBuilder sb = new StringBuilder();
		double[] valuesX = (double[])mPlotValuesX[traceIndex].Clone(); // |X| below is for the output only
		double[] valuesY = mPlotValuesY[traceIndex];
		int decimalX = 2;
		if (!string.IsNullOrEmpty(mDecimalPlacesNumX))
		{
			int.TryParse(mDecimalPlacesNumX, out decimalX);
		}
		int decimalY = 2;
		if (!string.IsNullOrEmpty(mDecimalPlacesNumY))
		{
			int.TryParse(mDecimalPlacesNumY, out decimalY);
		}
		string formatX = "E" + decimalX;
		string formatY = "E" + decimalY;
		if (isGateCharge)
		{
			for (int i = 0; i < valuesX.Length; i++)
			{
				double time = Math.Abs(valuesX[i] / IGG);
				sb.Append(time.ToString(formatX) + "\t");
				float gateCurrent = IGG * sign;
				sb.Append(gateCurrent.ToString(formatX) + "\t");
				double charge = Math.Abs(valuesX[i]);
				sb.Append(charge.ToString(formatX) + "\t");
				double voltage = Math.Abs(valuesY[i]) * sign;
				sb.Append(voltage.ToString(formatY) + "\t");
				double constVal = Math.Abs(rxConstVal[0]) * sign;
				sb.Append(constVal.ToString(formatX) + Environment.NewLine);
			}
		}
		else
		{
			for (int i = 0; i < valuesX.Length; i++)
			{
				if (isAbsX && valuesX[i] < 0.0)
				{
					valuesX[i] = valuesX[i] * -1.0;
				}
				double y = valuesY[i] * sign;
				double x = valuesX[i] * sign;
				sb.Append(x.ToString(formatX) + "\t" + y.ToString(formatY) + Environment.NewLine);
			}
		}
		return sb.ToString();
	}

	public string getRealFromMultiplier(string numStr)
	{
		return numStr;
	}

	/// <summary>
	/// Rounds to the chosen number of places. For text in exponent form, only the mantissa is
	/// rounded and the exponent text is kept, so 1.23456E-05 with 2 places becomes "1.23E-05".
	/// Empty settings return the plain text, and text that does not parse counts as 0 places.
	/// </summary>
	public string getRoundDouble(double val, bool isX)
	{
		string decimalPlaces = mDecimalPlacesNumX;
		if (!isX)
		{
			decimalPlaces = mDecimalPlacesNumY;
		}
		if (string.IsNullOrEmpty(decimalPlaces))
		{
			return val.ToString();
		}
		int places = 0;
		int.TryParse(decimalPlaces, out places);
		string valStr = val.ToString();
		if (valStr.Contains("E"))
		{
			int expIndex = valStr.IndexOf("E");
			string mantissaStr = valStr.Substring(0, expIndex);
			string exponentStr = valStr.Substring(expIndex + 1);
			double mantissa = 0.0;
			double.TryParse(mantissaStr, out mantissa);
			return Math.Round(mantissa, places).ToString() + "E" + exponentStr;
		}
		return Math.Round(val, places).ToString();
	}

	/// <summary>
	/// Writes the image bytes from ImageConverter one byte at a time to bitmap_test.txt in the
	/// working directory. Only exceptions raised while writing turn into false; the stream is
	/// opened before the try block.
	/// </summary>
	public bool writeTestBitmapBinary()
	{
		if (mBmp == null)
		{
			return false;
		}
		byte[] bytes = (byte[])new ImageConverter().ConvertTo(mBmp, typeof(byte[]));
		FileStream stream = new FileStream("./bitmap_test.txt", FileMode.Create);
		BinaryWriter writer = new BinaryWriter(stream);
		bool result = true;
		try
		{
			for (int i = 0; i < bytes.Length; i++)
			{
				writer.Write(bytes[i]);
			}
		}
		catch (FileNotFoundException ex)
		{
			Debug.WriteLine("" + ex.Message);
			result = false;
		}
		catch (IOException ex)
		{
			Debug.WriteLine("" + ex.Message);
			result = false;
		}
		catch (UnauthorizedAccessException ex)
		{
			Debug.WriteLine("" + ex.Message);
			result = false;
		}
		finally
		{
			if (stream != null)
			{
				stream.Close();
			}
		}
		return result;
	}

	/// <summary>
	/// Disposes the bitmaps, per-trace controls and rxInfo and sets the arrays to null. The loop
	/// indexes every aligned array up to mTraces.Length, so they must be at least that long.
	/// Afterwards only getTraceCount stays usable.
	/// </summary>
	private void releaseResources()
	{
		if (mBmp != null)
		{
			mBmp.Dispose();
		}
		if (mBmpBW != null)
		{
			mBmpBW.Dispose();
		}
		int count = mTraces == null ? 0 : mTraces.Length;
		for (int i = 0; i < count; i++)
		{
			mTraces[i] = null;
			mPlotPoints[i] = null;
			mPlotValuesX[i] = null;
			mPlotValuesY[i] = null;
			if (mSweep2Label[i] != null)
			{
				mSweep2Label[i].Dispose();
			}
			if (mSweep2TextBox[i] != null)
			{
				mSweep2TextBox[i].Dispose();
			}
		}
		mTraces = null;
		mPlotPoints = null;
		mPlotValuesX = null;
		mPlotValuesY = null;
		mSweep2Label = null;
		mSweep2TextBox = null;
		mListOption = null;
		mTempTracedLine = null;
		xAxis = null;
		yAxis = null;
		isoParams = null;
		rxConstName = null;
		rxConstVal = null;
		rxConstStr = null;
		if (rxInfo != null)
		{
			rxInfo.Dispose();
		}
	}

	/// <summary>
	/// Resources are released only for disposing == true; with false nothing is done.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			releaseResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
