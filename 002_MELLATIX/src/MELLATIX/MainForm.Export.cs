using System;

namespace MELLATIX
{
	public partial class MainForm
	{
		private void exportRDM(bool isAllGraph, bool isOutputMOSFET) { throw new NotImplementedException("7-export.md"); }
		private void exportXls(string fileName) { throw new NotImplementedException("7-export.md"); }
		private void checkCapacitanceAndIbrVbrList(CGraphData graph) { throw new NotImplementedException("7-export.md"); }
	}
}
