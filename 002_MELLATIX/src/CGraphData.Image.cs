using System;

public partial class CGraphData
{
	public CGraphData(string name) { throw new NotImplementedException("4-image-area-drawing.md"); }
	public void initGraphVal() { throw new NotImplementedException("4-image-area-drawing.md"); }
}
