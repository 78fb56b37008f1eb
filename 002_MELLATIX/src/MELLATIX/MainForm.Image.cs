using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELLATIX
{
	public partial class MainForm
	{
		private void drawGraph(bool isRedrawAll) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void rotateGraph() { throw new NotImplementedException("4-image-area-drawing.md"); }
		public void drawRotateResult() { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void setAdjustRect(RectangleF rect) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void decideGraphArea() { throw new NotImplementedException("4-image-area-drawing.md"); }
		private bool clearAxis() { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void complementAxis() { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void initGlobalVar() { throw new NotImplementedException("4-image-area-drawing.md"); }
		private bool showCaptureForm() { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void pictGraph_MouseClick(object sender, MouseEventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void pictGraph_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void pictGraph_MouseMove(object sender, MouseEventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void pictGraph_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void controlTab_Selecting(object sender, TabControlCancelEventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void downArrowButton_Click(object sender, EventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void rightArrowButton_Click(object sender, EventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void leftArrowButton_Click(object sender, EventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void upArrowButton_Click(object sender, EventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void gTrimmingMenuItem_Click(object sender, EventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
		private void captureTimer_Tick(object sender, EventArgs e) { throw new NotImplementedException("4-image-area-drawing.md"); }
	}
}
