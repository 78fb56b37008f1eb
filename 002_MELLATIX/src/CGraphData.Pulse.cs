using System;

public partial class CGraphData
{
	private void calcPulse1Trace() { throw new NotImplementedException("8-iso7637.md"); }
	private void calcPulse2aTrace() { throw new NotImplementedException("8-iso7637.md"); }
	private void calcPulse2bTrace() { throw new NotImplementedException("8-iso7637.md"); }
	private int calcPulse3One(double t, int count, double baseVal, double amplitude, double td, double tr) { throw new NotImplementedException("8-iso7637.md"); }
}
