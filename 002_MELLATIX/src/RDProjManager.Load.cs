using System;
using MELLATIX;

public partial class RDProjManager
{
	public bool loadRDProj(string fileName, CProject project, RXGenerator rxGenerator, CLicenseData licenseData, CMessage messageLang) { throw new NotImplementedException("6-project-files.md"); }
	private void saveRDGraph(CProject project, CMessage messageLang, int selectedIndex) { throw new NotImplementedException("6-project-files.md"); }
}
