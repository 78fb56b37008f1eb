using System;
using System.Windows.Forms;

namespace MELLATIX
{
	public partial class MainForm
	{
		private bool isCorrectScale() { throw new NotImplementedException("5-tracing-plots.md"); }
		private void updatePlotList() { throw new NotImplementedException("5-tracing-plots.md"); }
		private void autoRecalcNumPoints(bool isRecalc) { throw new NotImplementedException("5-tracing-plots.md"); }
		private void plotListView_KeyDown(object sender, KeyEventArgs e) { throw new NotImplementedException("5-tracing-plots.md"); }
	}
}
