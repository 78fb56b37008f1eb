using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

public partial class CGraphData
{
	/// <summary>
	/// Stores the text of a constant and its value: a plain number or a number with one unit prefix
	/// ("10m" gives 0.01). Other text is kept with the value 0, so the RDM writes the text.
	/// </summary>
	public unsafe bool convertPrefixConst(int constIndex, string text)
	{
		if (rxConstStr == null || rxConstVal == null || constIndex < 0 || constIndex >= rxConstStr.Length || constIndex >= rxConstVal.Length)
		{
			return false;
		}
		rxConstStr[constIndex] = text;
		double value = 0.0;
		if (double.TryParse(text, out value) || convertPrefixToRealVal(text, &value))
		{
			rxConstVal[constIndex] = value;
			return true;
		}
		rxConstVal[constIndex] = 0.0;
		return false;
	}

	/// <summary>
	/// 単位接頭語除去: rewrites each line value given with a unit prefix as a plain number.
	/// </summary>
	public unsafe void convertPrefixSweep2()
	{
		for (int i = 0; i < mSweep2TextBox.Length; i++)
		{
			double value = 0.0;
			if (mSweep2TextBox[i] != null && convertPrefixToRealVal(mSweep2TextBox[i].Text, &value))
			{
				mSweep2TextBox[i].Text = value.ToString();
			}
		}
	}

	/// <summary>
	/// Matrix layout: one X column and one Y column per trace when all traces share the same X
	/// values, otherwise an X/Y column pair per trace. With lineVal a header row holds each
	/// trace's line value above its Y column. Absent cells are empty; rows without any cell are
	/// left out.
	/// </summary>
	public string getOutPutTextMatrix(string sep, bool lineVal, bool onlyValid, bool isTrial)
	{
		int count = getTraceCount();
		bool sameX = count > 0;
		for (int k = 1; k < count && sameX; k++)
		{
			sameX = mPlotValuesX[k].Length == mPlotValuesX[0].Length;
			for (int i = 0; sameX && i < mPlotValuesX[0].Length; i++)
			{
				sameX = mPlotValuesX[k][i] == mPlotValuesX[0][i];
			}
		}
		List<int>[] kept = new List<int>[count];
		int rowCount = 0;
		for (int k = 0; k < count; k++)
		{
			kept[k] = getOutputIndices(k, onlyValid, isTrial);
			rowCount = Math.Max(rowCount, sameX ? getOutputPointCount(k) : kept[k].Count);
		}
		StringBuilder sb = new StringBuilder();
		if (lineVal)
		{
			for (int k = 0; k < count; k++)
			{
				sb.Append((!sameX && k > 0) ? sep + sep : sep);
				sb.Append(getLineValue(k));
			}
			sb.Append(Environment.NewLine);
		}
		for (int r = 0; r < rowCount; r++)
		{
			StringBuilder row = new StringBuilder();
			bool hasCell = false;
			for (int k = 0; k < count; k++)
			{
				int i = sameX ? (kept[k].Contains(r) ? r : -1) : (r < kept[k].Count ? kept[k][r] : -1);
				if (!sameX)
				{
					row.Append(k > 0 ? sep : "");
					row.Append(i >= 0 ? getRoundDouble(mPlotValuesX[k][i], true) : "");
				}
				else if (k == 0)
				{
					row.Append(getRoundDouble(mPlotValuesX[0][r], true));
				}
				row.Append(sep);
				row.Append((i >= 0 && isValidOutputPoint(k, i)) ? getRoundDouble(mPlotValuesY[k][i], false) : "");
				hasCell = hasCell || i >= 0;
			}
			if (hasCell)
			{
				sb.Append(row.ToString() + Environment.NewLine);
			}
		}
		return sb.ToString();
	}

	/// <summary>
	/// Vertical layout: per trace the line value (with lineVal), then one "X sep Y" row per point,
	/// traces separated by an empty line.
	/// </summary>
	public string getOutPutTextVertical(string sep, bool lineVal, bool onlyValid, bool isTrial)
	{
		StringBuilder sb = new StringBuilder();
		for (int k = 0; k < getTraceCount(); k++)
		{
			if (k > 0)
			{
				sb.Append(Environment.NewLine);
			}
			if (lineVal)
			{
				sb.Append(getLineValue(k) + Environment.NewLine);
			}
			foreach (int i in getOutputIndices(k, onlyValid, isTrial))
			{
				sb.Append(getRoundDouble(mPlotValuesX[k][i], true) + sep);
				sb.Append((isValidOutputPoint(k, i) ? getRoundDouble(mPlotValuesY[k][i], false) : "") + Environment.NewLine);
			}
		}
		return sb.ToString();
	}

	private string getLineValue(int traceNo)
	{
		if (mSweep2TextBox == null || traceNo >= mSweep2TextBox.Length || mSweep2TextBox[traceNo] == null)
		{
			return "";
		}
		return mSweep2TextBox[traceNo].Text;
	}

	private int getOutputPointCount(int traceNo)
	{
		return Math.Min(mPlotValuesX[traceNo].Length, mPlotValuesY[traceNo].Length);
	}

	/// <summary>
	/// An invalid point has the Y pixel -1 (no trace data at its column).
	/// </summary>
	private bool isValidOutputPoint(int traceNo, int i)
	{
		Point[] points = (mPlotPoints != null && traceNo < mPlotPoints.Length) ? mPlotPoints[traceNo] : null;
		return points == null || i >= points.Length || points[i].Y >= 0;
	}

	/// <summary>
	/// The point indices written for a trace: in the trial only 0, n/3, 2(n/3) and n-1 (as the plot
	/// list shows them), and with onlyValid only the valid points.
	/// </summary>
	private List<int> getOutputIndices(int traceNo, bool onlyValid, bool isTrial)
	{
		List<int> indices = new List<int>();
		int n = getOutputPointCount(traceNo);
		int third = n / 3;
		for (int i = 0; i < n; i++)
		{
			if (isTrial && n > 4 && i != 0 && i != n - 1 && i != third && i != third * 2)
			{
				continue;
			}
			if (onlyValid && !isValidOutputPoint(traceNo, i))
			{
				continue;
			}
			indices.Add(i);
		}
		return indices;
	}

	/// <summary>
	/// Range text for the GRAPHINFO line: a plain number is converted with the axis unit, a number
	/// with a unit prefix with that prefix; empty or other text is written as it is.
	/// </summary>
	private unsafe string getRXScaleStr(string rangeText, string unit)
	{
		if (string.IsNullOrEmpty(rangeText))
		{
			return "";
		}
		double value = 0.0;
		if (double.TryParse(rangeText, out value))
		{
			return getExpStr(unit, value);
		}
		if (convertPrefixToRealVal(rangeText, &value))
		{
			return value.ToString("E3");
		}
		return rangeText;
	}

	/// <summary>
	/// The pixel of a value on the X axis (column) or Y axis (row): the inverse of
	/// calcPlotNormalXYValue; NaN where the value cannot lie on the axis.
	/// </summary>
	private double getSimPixel(double value, bool isX)
	{
		double zero = isX ? mXZero : mYZero;
		double full = isX ? mXFull : mYFull;
		double axisVal = value / calcUnit(isX ? mXUnit : mYUnit, 1.0);
		double ratio = (axisVal - zero) / (full - zero);
		if (isX ? mXLog : mYLog)
		{
			ratio = (axisVal * zero <= 0.0) ? double.NaN : (Math.Log10(Math.Abs(axisVal)) - Math.Log10(Math.Abs(zero))) / (Math.Log10(Math.Abs(full)) - Math.Log10(Math.Abs(zero)));
		}
		if (double.IsNaN(ratio) || double.IsInfinity(ratio))
		{
			return double.NaN;
		}
		return isX ? mFrameRect.Left + ratio * mFrameRect.Width : mFrameRect.Bottom - ratio * mFrameRect.Height;
	}
}
