using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELLATIX
{
	public partial class MainForm
	{
		private bool isCorrectScale() { throw new NotImplementedException("5-tracing-plots.md"); }
		private void updatePlotList() { throw new NotImplementedException("5-tracing-plots.md"); }
		private void autoRecalcNumPoints(bool isRecalc) { throw new NotImplementedException("5-tracing-plots.md"); }
		// pictGraph MouseClick rows of the tracing and plot statuses; p is the click in image pixels.
		private void traceMouseClick(Point p) { throw new NotImplementedException("5-tracing-plots.md"); }
		// pictGraph MouseUp row of deleteAreaSelect: erases the trace inside traceAreaRect.
		private void deleteTraceArea() { throw new NotImplementedException("5-tracing-plots.md"); }
		private void plotListView_KeyDown(object sender, KeyEventArgs e) { throw new NotImplementedException("5-tracing-plots.md"); }
	}
}
