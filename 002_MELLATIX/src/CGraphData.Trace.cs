using System;

public partial class CGraphData
{
	public string toString() { throw new NotImplementedException("5-tracing-plots.md"); }
	public void initActiveTrace() { throw new NotImplementedException("5-tracing-plots.md"); }
	public void compMissingTrace() { throw new NotImplementedException("5-tracing-plots.md"); }
	public void movePlotPoint(int step) { throw new NotImplementedException("5-tracing-plots.md"); }
	public void deleteCompPoint(int plotNo) { throw new NotImplementedException("5-tracing-plots.md"); }
	public void addOneTrace(int plotNum) { throw new NotImplementedException("5-tracing-plots.md"); }
	public void decidePlotPoint(int traceNo) { throw new NotImplementedException("5-tracing-plots.md"); }
	public bool calcPlotPointValue(int traceNo, bool isXmode) { throw new NotImplementedException("5-tracing-plots.md"); }
}
