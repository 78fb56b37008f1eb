using System;

public partial class CGraphData
{
	public bool convertPrefixConst(int constIndex, string text) { throw new NotImplementedException("7-export.md"); }
	public void convertPrefixSweep2() { throw new NotImplementedException("7-export.md"); }
	public string getOutPutTextMatrix(string sep, bool lineVal, bool onlyValid, bool isTrial) { throw new NotImplementedException("7-export.md"); }
	public string getOutPutTextVertical(string sep, bool lineVal, bool onlyValid, bool isTrial) { throw new NotImplementedException("7-export.md"); }
	private string getRXScaleStr(string rangeText, string unit) { throw new NotImplementedException("7-export.md"); }
}
