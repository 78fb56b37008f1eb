using System;

/*
 * Pulse waveforms of trace 0 for the ISO7637-2 export, in the frame of calcPulse3Trace: raw SI
 * values, the instants of the matching calcPulseXPoint with levels at base/peak, 10 baseline lead
 * points when the start is positive. procISOAfter trims trace 0 back to its markers.
 */
public partial class CGraphData
{
	/// <summary>
	/// Pulse 1 from base 0 with the scalings of calcPulse1Point: the peak at tr, back at t1 (ms),
	/// repeated every td (s). The start is t3 + t2 as for the markers.
	/// </summary>
	private void calcPulse1Trace()
	{
		double start = isoParams[7] + isoParams[6] * Math.Pow(10.0, -6);
		calcRepeatedPulseTrace(start, 0.0, isoParams[1], isoParams[2] * Math.Pow(10.0, -3), isoParams[3] * Math.Pow(10.0, -6), isoParams[4]);
	}

	/// <summary>
	/// Pulse 2a on the base with the scalings of calcPulse2aPoint: td and tr in µs, repeated every
	/// t1 (s) from isoParams[11].
	/// </summary>
	private void calcPulse2aTrace()
	{
		calcRepeatedPulseTrace(isoParams[11], isoParams[0], isoParams[1], isoParams[2] * Math.Pow(10.0, -6), isoParams[3] * Math.Pow(10.0, -6), isoParams[4]);
	}

	/// <summary>
	/// A single 2b event at the seven instants of calcPulse2bPoint: the first level falls to 0 over
	/// t8, stays 0 for t12, rises to the amplitude over tr and is back at 0 at td. Equal instants
	/// are kept, so the markers' pixel points survive the trim.
	/// </summary>
	private void calcPulse2bTrace()
	{
		double firstLevel = isoParams[0];
		double amplitude = isoParams[1];
		double td = isoParams[2];
		double tr = isoParams[3] * Math.Pow(10.0, -3);
		double t8 = isoParams[9] * Math.Pow(10.0, -3);
		double t12 = isoParams[10] * Math.Pow(10.0, -3);
		double start = isoParams[11];

		int count = beginPulseTrace(start, firstLevel);
		count = addPulseValue(start, firstLevel, count);
		count = addPulseValue(start + t8, 0.0, count);
		count = addPulseValue(start + t8, 0.0, count);
		count = addPulseValue(start + t8 + t12, 0.0, count);
		count = addPulseValue(start + t8 + t12, 0.0, count);
		count = addPulseValue(start + t8 + t12 + tr, amplitude, count);
		count = addPulseValue(start + t8 + t12 + td, 0.0, count);
		endPulseTrace(count);
	}

	/// <summary>
	/// Writes one pulse of trace 0, (t, base), (t + tr, base + amplitude), (t + td, base), and returns
	/// the next free index.
	/// </summary>
	private int calcPulse3One(double t, int count, double baseVal, double amplitude, double td, double tr)
	{
		count = addPulseValue(t, baseVal, count);
		count = addPulseValue(t + tr, baseVal + amplitude, count);
		return addPulseValue(t + td, baseVal, count);
	}

	/// <summary>
	/// Pulses every period while the next start is within the X axis end, at most 100 (one when the
	/// period is not positive), then a base point at the next start (or the last pulse's end) or at
	/// the X axis end, whichever is later.
	/// </summary>
	private void calcRepeatedPulseTrace(double start, double baseVal, double amplitude, double td, double tr, double period)
	{
		double xEnd = calcUnit(mXUnit, mXFull);
		int count = beginPulseTrace(start, baseVal);
		double t = start;
		for (int i = 0; i < 100; i++)
		{
			t = i * period + start;
			count = calcPulse3One(t, count, baseVal, amplitude, td, tr);
			if (period <= 0.0 || (i + 1) * period + start > xEnd)
			{
				break;
			}
		}
		count = addPulseValue(Math.Max(xEnd, t + Math.Max(period, td)), baseVal, count);
		endPulseTrace(count);
	}

	/// <summary>
	/// Sizes the trace 0 arrays as calcPulse3Trace does and writes the baseline lead points; returns
	/// the next free index.
	/// </summary>
	private int beginPulseTrace(double start, double level)
	{
		int leadCount = (start > 0.0) ? 10 : 0;
		Array.Resize(ref mPlotPoints[0], mTraces[0].Length * 100 + leadCount);
		Array.Resize(ref mPlotValuesX[0], mTraces[0].Length * 100 + leadCount);
		Array.Resize(ref mPlotValuesY[0], mTraces[0].Length * 100 + leadCount);
		int count = 0;
		for (int i = 0; i < leadCount; i++)
		{
			count = addPulseValue(i * start / 10.0, level, count);
		}
		return count;
	}

	private void endPulseTrace(int count)
	{
		Array.Resize(ref mPlotPoints[0], count);
		Array.Resize(ref mPlotValuesX[0], count);
		Array.Resize(ref mPlotValuesY[0], count);
	}
}
