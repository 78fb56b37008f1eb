/*
 * Copies a graph in one pass: MemberwiseClone takes every field at once, then each field that
 * holds a reference and would otherwise be shared is replaced with a fresh copy. Two generic
 * helpers handle flat and jagged arrays, and the sweep2 controls are rebuilt one slot at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class CGraphData
{
	/// <summary>
	/// A deep copy: the copy shares no array, bitmap, sweep2 control or rxInfo with this graph, so
	/// changing one (setRXInfo writes into rxInfo and the constant arrays) leaves the other as it is.
	/// </summary>
	public CGraphData getClone()
	{
		// The memberwise copy carries over value fields and strings as they are, which is fine
		// because strings are immutable; the steps below only replace reference fields.
		CGraphData clone = (CGraphData)MemberwiseClone();
		clone.mBmp = mBmp == null ? null : new Bitmap(mBmp);
		clone.mBmpBW = mBmpBW == null ? null : new Bitmap(mBmpBW);
		// Jagged arrays need every inner array copied as well; a flat clone would copy only the
		// outer array, and both graphs would keep writing into the same per-trace rows.
		clone.mTraces = cloneJagged(mTraces);
		clone.mPlotPoints = cloneJagged(mPlotPoints);
		clone.mPlotValuesX = cloneJagged(mPlotValuesX);
		clone.mPlotValuesY = cloneJagged(mPlotValuesY);
		clone.mSubTraces = cloneJagged(mSubTraces);
		clone.mSubPlotValuesY = cloneJagged(mSubPlotValuesY);
		clone.mListOption = cloneArray(mListOption);
		clone.mTempTracedLine = cloneArray(mTempTracedLine);
		clone.mTempPlot = cloneArray(mTempPlot);
		clone.xAxis = cloneArray(xAxis);
		clone.yAxis = cloneArray(yAxis);
		clone.isoParams = cloneArray(isoParams);
		clone.rxConstName = cloneArray(rxConstName);
		clone.rxConstVal = cloneArray(rxConstVal);
		clone.rxConstStr = cloneArray(rxConstStr);
		// rxInfo, mSweep2Label and mSweep2TextBox are used without a null check; the constructor
		// sets all three.
		clone.rxInfo = rxInfo.getClone();
		// The new control arrays have the same lengths, and a null slot in the source stays null
		// in the copy.
		clone.mSweep2Label = new Label[mSweep2Label.Length];
		clone.mSweep2TextBox = new TextBox[mSweep2TextBox.Length];
		for (int i = 0; i < mSweep2Label.Length; i++)
		{
			if (mSweep2Label[i] != null)
			{
				// Only Text and Width carry over; the new Label has no parent, and its other
				// properties keep their defaults.
				clone.mSweep2Label[i] = new Label();
				clone.mSweep2Label[i].Text = mSweep2Label[i].Text;
				clone.mSweep2Label[i].Width = mSweep2Label[i].Width;
			}
		}
		for (int i = 0; i < mSweep2TextBox.Length; i++)
		{
			if (mSweep2TextBox[i] != null)
			{
				clone.mSweep2TextBox[i] = new TextBox();
				clone.mSweep2TextBox[i].Text = mSweep2TextBox[i].Text;
				clone.mSweep2TextBox[i].Enabled = mSweep2TextBox[i].Enabled;
			}
		}
		return clone;
	}

	/// <summary>
	/// Array.Clone is shallow: value-type elements are copied, while reference elements stay
	/// shared. A null array gives null.
	/// </summary>
	private static T[] cloneArray<T>(T[] source)
	{
		return source == null ? null : (T[])source.Clone();
	}

	/// <summary>
	/// Copies the outer array and then each row through cloneArray, so a null row stays null in the
	/// copy.
	/// </summary>
	private static T[][] cloneJagged<T>(T[][] source)
	{
		if (source == null)
		{
			return null;
		}
		T[][] copy = new T[source.Length][];
		for (int i = 0; i < source.Length; i++)
		{
			copy[i] = cloneArray(source[i]);
		}
		return copy;
	}
}
