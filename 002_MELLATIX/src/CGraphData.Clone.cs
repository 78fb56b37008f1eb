using System;

public partial class CGraphData
{
	public CGraphData getClone() { throw new NotImplementedException("6-project-files.md"); }
}
