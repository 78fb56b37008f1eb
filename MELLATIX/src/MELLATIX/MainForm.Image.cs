/*
 * Draws the graph view and handles the mouse on it. The rotated image is copied into backBmp at
 * the display size of scaledBmp, and the data layers (frame, axis lines, traces, plot marks) are
 * drawn onto it. Each redraw copies backBmp into a new overlayBmp, adds the marks for the current
 * appStatus, and shows that copy in pictGraph, so moving the mouse never has to rebuild the
 * layers. Rectangles and points such as adjustingRect, traceAreaRect, threePoints and
 * connectPoints are kept in image pixels and multiplied by graphData.scale only when drawn. The
 * same code also adjusts the graph area, handles three-point setup, trimming and rotation, clears
 * axis lines in the black-and-white image, and captures the screen.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MELLATIX
{
	public partial class MainForm
	{
		// The copy of backBmp with the status overlay that pictGraph shows.
		private Bitmap overlayBmp;

		/// <summary>
		/// adjustingRect and the other rectangles are held boxed as ValueType. Anything that is not
		/// a boxed Rectangle, including null, is read as Rectangle.Empty, so callers can test Width
		/// and Height without a null check.
		/// </summary>
		private static Rectangle getRect(ValueType rect)
		{
			return rect is Rectangle ? (Rectangle)rect : Rectangle.Empty;
		}

		private Point toImagePoint(MouseEventArgs e)
		{
			// Turns a display pixel into an image pixel by dividing by the scale, e.g. scale 0.5
			// and e.X 40 give image x 80.
			return new Point(Util.roundToInt(e.X / graphData.scale), Util.roundToInt(e.Y / graphData.scale));
		}

		private Rectangle toDisplayRect(Rectangle r)
		{
			double s = graphData.scale;
			// Each edge is scaled and rounded on its own rather than location and size, so the
			// scaled edges line up with lines scaled from the same image coordinates.
			return Rectangle.FromLTRB(Util.roundToInt(r.Left * s), Util.roundToInt(r.Top * s), Util.roundToInt(r.Right * s), Util.roundToInt(r.Bottom * s));
		}

		/// <summary>
		/// true rebuilds backBmp (original or black-and-white image and the data layers); both
		/// values then show a copy of backBmp with the overlay of the current status.
		/// </summary>
		private void drawGraph(bool isRedrawAll)
		{
			// With no image or scaled bitmap there is nothing to draw, so the picture box is
			// emptied instead of showing a stale image.
			if (graphData == null || graphData.mBmp == null || scaledBmp == null)
			{
				pictGraph.Image = null;
				return;
			}
			bool isProject = appStatus == Status.editProject;
			// In project editing with the trace display switched off, drawPreview shows the graph
			// and none of the layers below are drawn.
			if (isProject && !ProjectTraceDisplayCheck.Checked)
			{
				drawPreview(graphData);
				return;
			}
			// The base layer is rebuilt on request, on every call in project mode, and when no
			// base exists yet; otherwise the existing base is reused and only the overlay changes.
			if (isRedrawAll || isProject || backBmp == null)
			{
				// new Bitmap(src, w, h) resamples whichever source getBmp picks (scaledBmp when it
				// returns null) to the scaledBmp size, so all layers share the same display
				// coordinates.
				Bitmap src = getBmp() ?? scaledBmp;
				Bitmap old = backBmp;
				backBmp = new Bitmap(src, scaledBmp.Width, scaledBmp.Height);
				using (Graphics g = Graphics.FromImage(backBmp))
				{
					drawDataLayers(g);
				}
				// The old base is kept while the picture box still shows it, because disposing a
				// displayed image breaks the next paint.
				if (old != null && old != pictGraph.Image)
				{
					old.Dispose();
				}
				drawActivePlot();
			}
			// The status marks go onto a copy, so backBmp stays free of rubber bands and arrows
			// that change with every mouse move.
			Bitmap view = new Bitmap(backBmp);
			if (!isProject)
			{
				using (Graphics g = Graphics.FromImage(view))
				{
					drawStatusOverlay(g);
				}
			}
			// The new view is assigned before the previous overlay is disposed, so pictGraph never
			// holds a disposed bitmap.
			Bitmap shown = overlayBmp;
			overlayBmp = view;
			pictGraph.Image = view;
			if (shown != null)
			{
				shown.Dispose();
			}
		}

		/// <summary>
		/// Everything is drawn in display pixels, with each image coordinate multiplied by the
		/// scale. Later layers paint over earlier ones: frame, axis lines, sub traces, main traces,
		/// vertical segments, then plot marks.
		/// </summary>
		private void drawDataLayers(Graphics g)
		{
			double s = graphData.scale;
			int w = backBmp.Width, h = backBmp.Height;
			if (innerCheckBox.Checked && !graphData.mFrameRect.IsEmpty)
			{
				using (Pen pen = new Pen(Color.LimeGreen, 1f))
				{
					// mFrameRect is a RectangleF in image pixels; it is rounded to whole pixels
					// before it is scaled.
					g.DrawRectangle(pen, toDisplayRect(Rectangle.Round(graphData.mFrameRect)));
				}
			}
			if (axisCheckBox.Checked)
			{
				// xAxis and yAxis hold image columns and rows; each one is drawn across the whole
				// bitmap.
				foreach (int x in graphData.xAxis)
				{
					g.DrawLine(Pens.Magenta, Util.roundToInt(x * s), 0, Util.roundToInt(x * s), h);
				}
				foreach (int y in graphData.yAxis)
				{
					g.DrawLine(Pens.Magenta, 0, Util.roundToInt(y * s), w, Util.roundToInt(y * s));
				}
			}
			// Anti-aliasing is on only for the trace polylines and is switched back off before the
			// one-pixel vertical segments and plot marks.
			g.SmoothingMode = SmoothingMode.AntiAlias;
			if (traceLineSCheckBox.Checked && graphData.mSubTraces != null)
			{
				using (Pen pen = new Pen(Color.DarkOrange, 1.5f))
				{
					foreach (int[] trace in graphData.mSubTraces)
					{
						drawTraceLine(g, pen, trace);
					}
				}
			}
			if (traceLineMCheckBox.Checked && graphData.mTraces != null)
			{
				for (int t = 0; t < graphData.mTraces.Length; t++)
				{
					// Focus shows only in editNumDef and wins over the active colour: if trace 2
					// is both focused and active it is drawn orange at 3 px, not red.
					bool focused = appStatus == Status.editNumDef && t == graphData.focusedTraceNo;
					Color c = focused ? Color.Orange : (t == graphData.activeTraceNo ? Color.Red : Color.Blue);
					using (Pen pen = new Pen(c, focused ? 3f : 1.5f))
					{
						drawTraceLine(g, pen, graphData.mTraces[t]);
					}
				}
			}
			g.SmoothingMode = SmoothingMode.None;
			if (traceLineDCheckBox.Checked && verticals != null)
			{
				// verticals is indexed by image column; null columns have no segment.
				for (int x = 0; x < verticals.Length; x++)
				{
					if (verticals[x] != null)
					{
						int dx = Util.roundToInt(x * s);
						g.DrawLine(Pens.Gold, dx, Util.roundToInt(verticals[x].top * s), dx, Util.roundToInt(verticals[x].bottom * s));
					}
				}
			}
			if (graphData.mPlotPoints == null)
			{
				return;
			}
			// Plots with a negative Y have no valid value and are marked by a gray cross on the
			// bottom edge of the frame at their x position.
			int bottom = Util.roundToInt(graphData.mFrameRect.Bottom * s);
			foreach (Point[] plots in graphData.mPlotPoints)
			{
				for (int i = 0; plots != null && i < plots.Length; i++)
				{
					int px = Util.roundToInt(plots[i].X * s);
					// Valid plots get a red 6×6 dot centred on the point.
					if (plots[i].Y >= 0 && plotCheckBox.Checked)
					{
						g.FillEllipse(Brushes.Red, px - 3, Util.roundToInt(plots[i].Y * s) - 3, 6, 6);
					}
					else if (plots[i].Y < 0 && invalidCheckBox.Checked)
					{
						g.DrawLine(Pens.Gray, px - 3, bottom - 3, px + 3, bottom + 3);
						g.DrawLine(Pens.Gray, px - 3, bottom + 3, px + 3, bottom - 3);
					}
				}
			}
		}

		// Polylines over the runs of columns that hold data (>= 0).
		private void drawTraceLine(Graphics g, Pen pen, int[] trace)
		{
			double s = graphData.scale;
			ArrayList run = new ArrayList();
			// The loop runs one step past the end (x == trace.Length) so that the last run is
			// flushed as well; a null trace draws nothing.
			for (int x = 0; trace != null && x <= trace.Length; x++)
			{
				if (x < trace.Length && trace[x] >= 0)
				{
					run.Add(new PointF((float)(x * s), (float)(trace[x] * s)));
					continue;
				}
				// DrawLines needs at least two points, so a run of one column is drawn as a small
				// filled square instead. For example, {5, 6, -1, 7} gives a line from column 0 to
				// 1 and a dot at column 3.
				if (run.Count == 1)
				{
					PointF p = (PointF)run[0];
					g.FillRectangle(pen.Brush, p.X, p.Y, 1.5f, 1.5f);
				}
				else if (run.Count > 1)
				{
					g.DrawLines(pen, (PointF[])run.ToArray(typeof(PointF)));
				}
				run.Clear();
			}
		}

		/// <summary>
		/// Three separate switches are used because areaTrace needs both the dashed area and the
		/// trace arrow. The first handles edge lines, three-point marks and the connecting rubber
		/// band.
		/// </summary>
		private void drawStatusOverlay(Graphics g)
		{
			double s = graphData.scale;
			switch (appStatus)
			{
			case Status.adjustArea:
			case Status.trimming:
				// The edge lines are drawn when either dimension is non-zero, which is looser than
				// the check on the trace area further down.
				Rectangle r = getRect(adjustingRect);
				if (r.Width > 0 || r.Height > 0)
				{
					r = toDisplayRect(r);
					// In trimming, each edge line is pushed 3 display pixels outward (up for top,
					// left for left, and so on). The first flag tells drawAdjustLine whether that
					// edge's radio button is checked.
					int d = (appStatus == Status.trimming) ? 3 : 0;
					drawAdjustLine(g, topRadioButton.Checked, r.Left, r.Top, r.Right, r.Top, 0, -d);
					drawAdjustLine(g, bottomRadioButton.Checked, r.Left, r.Bottom, r.Right, r.Bottom, 0, d);
					drawAdjustLine(g, leftRadioButton.Checked, r.Left, r.Top, r.Left, r.Bottom, -d, 0);
					drawAdjustLine(g, rightRadioButton.Checked, r.Right, r.Top, r.Right, r.Bottom, d, 0);
				}
				break;
			case Status.threePoint:
				using (Pen pen = new Pen(Color.Red, 2f))
				{
					// Slot 0 is the origin; slots 1 and 2 each get a circle and a line back to it,
					// and any other set slot gets only a circle.
					for (int i = 0; threePoints != null && i < threePoints.Length; i++)
					{
						if (threePoints[i].isSet)
						{
							int x = Util.roundToInt(threePoints[i].point.X * s), y = Util.roundToInt(threePoints[i].point.Y * s);
							g.DrawEllipse(pen, x - 5, y - 5, 10, 10);
							if (i == 1 || i == 2)
							{
								g.DrawLine(pen, Util.roundToInt(threePoints[0].point.X * s), Util.roundToInt(threePoints[0].point.Y * s), x, y);
							}
						}
					}
				}
				break;
			case Status.connecting:
			case Status.anyPlot:
				ArrayList points = new ArrayList();
				// connectPoints holds image points; entries that are not Points are skipped, and a
				// null list counts as empty.
				foreach (object o in connectPoints ?? new ArrayList())
				{
					if (o is Point)
					{
						points.Add(new Point(Util.roundToInt(((Point)o).X * s), Util.roundToInt(((Point)o).Y * s)));
					}
				}
				if (points.Count > 0)
				{
					// The current mouse position is already in display pixels and closes the
					// rubber band. It is added only when at least one point exists, so DrawLines
					// always gets two or more.
					points.Add(new Point(mousePointX, mousePointY));
					g.DrawLines(Pens.Blue, (Point[])points.ToArray(typeof(Point)));
				}
				break;
			}
			switch (appStatus)
			{
			case Status.traceAreaSelect:
			case Status.deleteAreaSelect:
			case Status.areaTrace:
				Rectangle area = getRect(traceAreaRect);
				// The dashed trace area needs both a positive width and a positive height.
				if (area.Width > 0 && area.Height > 0)
				{
					using (Pen pen = new Pen(Color.Blue, 1f))
					{
						pen.DashStyle = DashStyle.Dash;
						g.DrawRectangle(pen, toDisplayRect(area));
					}
				}
				break;
			}
			// The two flags given to drawTraceArrow depend on the state: new and area tracing pass
			// both, left retry or delete passes only the first, right retry or delete passes only
			// the second.
			switch (appStatus)
			{
			case Status.newTrace:
			case Status.areaTrace:
				drawTraceArrow(g, true, true);
				break;
			case Status.leftRetry:
			case Status.leftDelete:
				drawTraceArrow(g, true, false);
				break;
			case Status.rightRetry:
			case Status.rightDelete:
				drawTraceArrow(g, false, true);
				break;
			}
		}

		/// <summary>
		/// Rebuilds scaledBmp as the full-resolution image turned by graphData.angle; with isResize
		/// the bitmap grows to hold the turned image, else the corners are cut.
		/// </summary>
		private void rotateGraph()
		{
			if (graphData == null || graphData.mBmp == null)
			{
				return;
			}
			Bitmap src = graphData.mBmp;
			Bitmap result;
			float a = graphData.angle;
			// At zero degrees scaledBmp is a plain full-resolution copy and no resampling takes
			// place.
			if (a == 0f)
			{
				result = new Bitmap(src);
			}
			else
			{
				double sin = Math.Abs(Math.Sin(a * Math.PI / 180.0)), cos = Math.Abs(Math.Cos(a * Math.PI / 180.0));
				int w = src.Width, h = src.Height;
				// The bounding box of a w×h image turned by a is h·|sin|+w·|cos| wide. For 100×50
				// at 90° that gives 50×100. The cast truncates the fraction.
				int newW = graphData.isResize ? (int)(h * sin + w * cos) : w;
				int newH = graphData.isResize ? (int)(w * sin + h * cos) : h;
				// The size is kept at least 1, because a Bitmap cannot have a zero dimension.
				result = new Bitmap(Math.Max(newW, 1), Math.Max(newH, 1));
				using (Graphics g = Graphics.FromImage(result))
				{
					// White fills the corners that the turned image does not cover.
					g.Clear(Color.White);
					g.InterpolationMode = InterpolationMode.HighQualityBicubic;
					// The origin moves to the centre of the result, the drawing rotates about that
					// point, and the source is then offset by half its size, so both centres meet.
					g.TranslateTransform(newW / 2f, newH / 2f);
					g.RotateTransform(a);
					g.TranslateTransform(-w / 2f, -h / 2f);
					g.DrawImage(src, 0, 0, w, h);
				}
			}
			Bitmap old = scaledBmp;
			scaledBmp = result;
			// The old bitmap is disposed only if neither the picture box nor backBmp still refers
			// to it.
			if (old != null && old != pictGraph.Image && old != backBmp)
			{
				old.Dispose();
			}
			// nowAngle records the angle that scaledBmp now reflects.
			nowAngle = graphData.angle;
		}

		/// <summary>
		/// Decide in the angle dialog: the turned image becomes the graph image (traces dropped, as
		/// with flip).
		/// </summary>
		public void drawRotateResult()
		{
			// loadImageBmp disposes the bitmap it receives, so it gets a copy and scaledBmp
			// survives.
			rotateGraph();
			loadImageBmp(new Bitmap(scaledBmp));
		}

		private void setCornerLabel(Rectangle r)
		{
			cornerNumLabel.Text = "in(" + r.Left + "," + r.Top + ")(" + r.Right + "," + r.Bottom + ")";
		}

		private void setAdjustRect(RectangleF rect)
		{
			// The rectangle is clamped to the last pixel column and row. For a 200×100 image,
			// (-5,10) sized 300×50 becomes edges (0,10,199,60).
			Rectangle r = Rectangle.Round(rect);
			if (graphData != null && graphData.mBmp != null)
			{
				int w = graphData.mBmp.Width, h = graphData.mBmp.Height;
				r = Rectangle.FromLTRB(Math.Max(r.Left, 0), Math.Max(r.Top, 0), Math.Min(r.Right, w - 1), Math.Min(r.Bottom, h - 1));
				// A non-positive input size or a rectangle that collapses after clamping falls
				// back to the whole image, (0,0,199,99) in the example above. With no image, the
				// rounded rectangle is stored unclamped.
				if (rect.Width <= 0 || rect.Height <= 0 || r.Width < 1 || r.Height < 1)
				{
					r = new Rectangle(0, 0, w - 1, h - 1);
				}
			}
			adjustingRect = r;
			setCornerLabel(r);
		}

		// Sets the working rect from its edges, kept inside the image and at least 1 px wide/high.
		private void setAdjustEdges(int left, int top, int right, int bottom)
		{
			// This method expects graphData to be set; it checks only the bitmap.
			if (graphData.mBmp == null)
			{
				return;
			}
			Rectangle r = Rectangle.FromLTRB(Math.Max(left, 0), Math.Max(top, 0), Math.Min(right, graphData.mBmp.Width - 1), Math.Min(bottom, graphData.mBmp.Height - 1));
			// A rectangle that clamps to less than 1 px keeps the previous rectangle, but the view
			// is still redrawn.
			if (r.Width >= 1 && r.Height >= 1)
			{
				adjustingRect = r;
				setCornerLabel(r);
			}
			drawGraph(false);
		}

		/// <summary>
		/// Commits adjustingRect as the graph frame. With isDetectCorner false, detectCorner does
		/// not replace the working rectangle. Plots are recalculated only when traces exist, and a
		/// full redraw follows because the frame layer has changed.
		/// </summary>
		private void decideGraphArea()
		{
			Rectangle r = getRect(adjustingRect);
			graphData.mFrameRect = r;
			setCornerLabel(r);
			detectCorner(false, true);
			if (graphData.getTraceCount() > 0)
			{
				recalcAllPlot();
				updateActivePlot();
			}
			drawGraph(true);
		}

		private bool clearAxis()
		{
			// Whitens the axis lines in mBmpBW in place, only inside the frame. It returns false
			// when there is no black-and-white image or no axis line.
			Bitmap bw = graphData.mBmpBW;
			if (bw == null || (graphData.xAxis.Length == 0 && graphData.yAxis.Length == 0))
			{
				return false;
			}
			Rectangle f = getAxisArea(bw);
			foreach (int x in graphData.xAxis)
			{
				// The in-frame test is part of the loop condition, so a column outside the frame
				// skips its loop entirely.
				for (int y = f.Top; y < f.Bottom && x >= f.Left && x < f.Right; y++)
				{
					bw.SetPixel(x, y, Color.White);
				}
			}
			foreach (int y in graphData.yAxis)
			{
				for (int x = f.Left; x < f.Right && y >= f.Top && y < f.Bottom; x++)
				{
					bw.SetPixel(x, y, Color.White);
				}
			}
			return true;
		}

		// The frame (edges included) inside the black-and-white image, or the whole image.
		private Rectangle getAxisArea(Bitmap bw)
		{
			Rectangle all = new Rectangle(0, 0, bw.Width, bw.Height);
			Rectangle f = Rectangle.Round(graphData.mFrameRect);
			// Rectangle.Right is exclusive, so adding 1 keeps the right and bottom frame lines
			// inside. A frame from (10,10) to (90,60) covers columns 10 to 90. The result is
			// clipped to the image.
			f = Rectangle.Intersect(Rectangle.FromLTRB(f.Left, f.Top, f.Right + 1, f.Bottom + 1), all);
			return (graphData.mFrameRect.IsEmpty || f.IsEmpty) ? all : f;
		}

		/// <summary>
		/// Reconnects lines cut by clearAxis: a cleared pixel turns black again where the nearest
		/// uncleared pixels on both sides across the cleared line are black.
		/// </summary>
		private void complementAxis()
		{
			Bitmap bw = graphData.mBmpBW;
			// getAxisArea reads bw, so mBmpBW must exist before this runs, as it does after
			// clearAxis.
			Rectangle f = getAxisArea(bw);
			int[] xs = graphData.xAxis, ys = graphData.yAxis;
			foreach (int x in xs)
			{
				// Neighbours skip past adjacent axis columns, so a 3-px line at columns 40–42 is
				// tested against 39 and 43 for each of them.
				int l = x - 1, r = x + 1;
				while (Array.IndexOf(xs, l) >= 0) l--;
				while (Array.IndexOf(xs, r) >= 0) r++;
				// Columns outside the frame and lines whose neighbour falls off the image are left
				// untouched.
				for (int y = f.Top; y < f.Bottom && x >= f.Left && x < f.Right && l >= 0 && r < bw.Width; y++)
				{
					// A red channel below 128 counts as black in the black-and-white image.
					if (bw.GetPixel(l, y).R < 128 && bw.GetPixel(r, y).R < 128)
					{
						bw.SetPixel(x, y, Color.Black);
					}
				}
			}
			foreach (int y in ys)
			{
				int t = y - 1, b = y + 1;
				while (Array.IndexOf(ys, t) >= 0) t--;
				while (Array.IndexOf(ys, b) >= 0) b++;
				for (int x = f.Left; x < f.Right && y >= f.Top && y < f.Bottom && t >= 0 && b < bw.Height; x++)
				{
					if (bw.GetPixel(x, t).R < 128 && bw.GetPixel(x, b).R < 128)
					{
						bw.SetPixel(x, y, Color.Black);
					}
				}
			}
		}

		/// <summary>
		/// Resets the per-project working state of the window (new or opened project).
		/// </summary>
		private void initGlobalVar()
		{
			projectPath = "";
			// Each bitmap is disposed before its field is cleared, so a new project does not leave
			// GDI images behind.
			scaledBmp?.Dispose();
			scaledBmp = null;
			backBmp?.Dispose();
			backBmp = null;
			overlayBmp?.Dispose();
			overlayBmp = null;
			adjustingRect = default(Rectangle);
			tempRect = default(Rectangle);
			traceAreaRect = default(Rectangle);
			traceAreaStartP = Point.Empty;
			isDragGraphArea = isDragScroll = isDragTraceArea = false;
			leftDrag = rightDrag = topDrag = bottomDrag = false;
			verticals = null;
			connectPoints = new ArrayList();
			connectAddIndex = new ArrayList();
			xDiff = new ArrayList();
			// Four slots: origin, X-axis point, Y-axis point, and the corner that setThreePoint
			// derives from them.
			threePoints = new ThreePointInfo[4];
			nowAngle = 0;
			prevSelectedPoint = 0;
			alreadyFitDecade = false;
			showAngWindow = false;
			oldPreviewIndex = 0;
			isGraphListRemoved = false;
			movingGraphOrder = false;
			currentTabIndex = 0;
			// The window starts again on the project's first graph.
			graphData = project.getGraphData(0);
		}

		/// <summary>
		/// Range capture: the window hides, a full-screen snapshot is shown, and the dragged
		/// rectangle (Esc or right button cancels) is captured as the graph image.
		/// </summary>
		private bool showCaptureForm()
		{
			// Hiding, pumping messages and waiting lets the main window leave the screen before
			// the snapshot is taken.
			Hide();
			Application.DoEvents();
			System.Threading.Thread.Sleep(300);
			// The virtual screen spans all monitors and may start at negative coordinates, which
			// is why the selection is offset by screen.X and screen.Y further down.
			Rectangle screen = SystemInformation.VirtualScreen;
			Rectangle sel = Rectangle.Empty;
			Point start = Point.Empty;
			// sel, start and dragging are captured by the event lambdas and shared between them
			// for the life of the dialog.
			bool dragging = false, ok;
			using (Bitmap shot = new Bitmap(screen.Width, screen.Height))
			using (Form f = new Form())
			{
				using (Graphics g = Graphics.FromImage(shot))
				{
					g.CopyFromScreen(screen.Location, Point.Empty, screen.Size);
				}
				f.FormBorderStyle = FormBorderStyle.None;
				f.StartPosition = FormStartPosition.Manual;
				f.Bounds = screen;
				f.TopMost = true;
				f.ShowInTaskbar = false;
				f.KeyPreview = true;
				f.Cursor = Cursors.Cross;
				f.BackgroundImage = shot;
				f.Paint += (s, e) => { if (sel.Width > 0 && sel.Height > 0) e.Graphics.DrawRectangle(Pens.Red, sel); };
				f.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) f.DialogResult = DialogResult.Cancel; };
				f.MouseDown += (s, e) =>
				{
					if (e.Button == MouseButtons.Left)
					{
						start = e.Location;
						dragging = true;
					}
				};
				f.MouseMove += (s, e) =>
				{
					if (dragging)
					{
						sel = Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
						f.Invalidate();
					}
				};
				f.MouseUp += (s, e) =>
				{
					// Releasing any button other than the left cancels. A left release with an
					// empty selection keeps the dialog open for another drag.
					if (e.Button != MouseButtons.Left)
					{
						f.DialogResult = DialogResult.Cancel;
					}
					else if (dragging && sel.Width > 0 && sel.Height > 0)
					{
						f.DialogResult = DialogResult.OK;
					}
					dragging = false;
				};
				ok = f.ShowDialog() == DialogResult.OK;
			}
			// Waiting again gives the closed full-screen form time to disappear before
			// captureScreen is called with screen coordinates.
			Application.DoEvents();
			System.Threading.Thread.Sleep(200);
			if (ok)
			{
				captureScreen(screen.X + sel.X, screen.Y + sel.Y, sel.Width, sel.Height);
			}
			Show();
			Activate();
			return ok;
		}

		private void pictGraph_MouseDown(object sender, MouseEventArgs e)
		{
			// Middle-button drag scrolling starts in any state, even when no image is loaded.
			if (e.Button == MouseButtons.Middle)
			{
				isDragScroll = true;
				midClickedPoint = e.Location;
			}
			if (e.Button != MouseButtons.Left || graphData == null || graphData.mBmp == null)
			{
				return;
			}
			Point p = toImagePoint(e);
			if (appStatus == Status.adjustArea || appStatus == Status.trimming)
			{
				Rectangle r = toDisplayRect(getRect(adjustingRect));
				// Edges can be grabbed within 4 display pixels. When the rectangle is narrow, left
				// wins over right and top over bottom, and a corner sets one horizontal and one
				// vertical flag.
				bool inX = e.X >= r.Left - 4 && e.X <= r.Right + 4, inY = e.Y >= r.Top - 4 && e.Y <= r.Bottom + 4;
				leftDrag = inY && Math.Abs(e.X - r.Left) <= 4;
				rightDrag = inY && !leftDrag && Math.Abs(e.X - r.Right) <= 4;
				topDrag = inX && Math.Abs(e.Y - r.Top) <= 4;
				bottomDrag = inX && !topDrag && Math.Abs(e.Y - r.Bottom) <= 4;
				isDragGraphArea = leftDrag || rightDrag || topDrag || bottomDrag;
				// The radio button follows the grabbed edge, with horizontal edges taking
				// priority, unless that button is disabled.
				RadioButton radio = leftDrag ? leftRadioButton : rightDrag ? rightRadioButton : topDrag ? topRadioButton : bottomDrag ? bottomRadioButton : null;
				if (radio != null && radio.Enabled)
				{
					radio.Checked = true;
				}
			}
			else if (appStatus == Status.traceAreaSelect || appStatus == Status.deleteAreaSelect)
			{
				isDragTraceArea = true;
				traceAreaStartP = p;
				// The drag starts as an empty rectangle at the press point, in image pixels.
				traceAreaRect = new Rectangle(p, Size.Empty);
			}
		}

		private void pictGraph_MouseMove(object sender, MouseEventArgs e)
		{
			// The position is stored in display pixels before any check, because the rubber band
			// in drawStatusOverlay uses it directly.
			mousePointX = e.X;
			mousePointY = e.Y;
			if (graphData == null || graphData.mBmp == null || scaledBmp == null)
			{
				return;
			}
			Point p = toImagePoint(e);
			if (e.X >= 0 && e.Y >= 0 && e.X < scaledBmp.Width && e.Y < scaledBmp.Height)
			{
				// scaledBmp has the display size, so it is sampled at the display position while
				// the text shows the image position.
				Color c = scaledBmp.GetPixel(e.X, e.Y);
				ColorInfoTextBox.Text = "(" + p.X + ", " + p.Y + ")  R:" + c.R + " G:" + c.G + " B:" + c.B;
			}
			if (isDragScroll)
			{
				Point pos = pictPanel.AutoScrollPosition;
				// AutoScrollPosition is read as negative and set as positive. From (-100,-50),
				// moving 20 px left of the press point sets (120,50).
				pictPanel.AutoScrollPosition = new Point(-pos.X - (e.X - midClickedPoint.X), -pos.Y - (e.Y - midClickedPoint.Y));
				return;
			}
			Cursor cursor = Cursors.Default;
			bool isFollowMouse = false;
			switch (appStatus)
			{
			case Status.adjustArea:
			case Status.trimming:
				Rectangle r = toDisplayRect(getRect(adjustingRect));
				bool inX = e.X >= r.Left - 4 && e.X <= r.Right + 4, inY = e.Y >= r.Top - 4 && e.Y <= r.Bottom + 4;
				// The resize cursor shows while an edge is being dragged, or when the pointer
				// hovers within the grab distance of an edge.
				if (leftDrag || rightDrag || (inY && (Math.Abs(e.X - r.Left) <= 4 || Math.Abs(e.X - r.Right) <= 4)))
				{
					cursor = Cursors.SizeWE;
				}
				else if (topDrag || bottomDrag || (inX && (Math.Abs(e.Y - r.Top) <= 4 || Math.Abs(e.Y - r.Bottom) <= 4)))
				{
					cursor = Cursors.SizeNS;
				}
				break;
			case Status.newTrace:
			case Status.areaTrace:
			case Status.leftRetry:
			case Status.rightRetry:
			case Status.leftDelete:
			case Status.rightDelete:
			case Status.connecting:
			case Status.anyPlot:
				isFollowMouse = true;
				cursor = Cursors.Cross;
				break;
			case Status.threePoint:
			case Status.addPlot:
			case Status.traceAreaSelect:
			case Status.deleteAreaSelect:
				cursor = Cursors.Cross;
				break;
			}
			Cursor = cursor;
			if (isDragGraphArea)
			{
				Rectangle r = getRect(adjustingRect);
				// A dragged edge stays at least 1 px from the opposite edge; with the right edge
				// at 50, dragging the left edge to 70 gives 49. setAdjustEdges then clamps the
				// result to the image and redraws.
				setAdjustEdges(leftDrag ? Math.Min(p.X, r.Right - 1) : r.Left, topDrag ? Math.Min(p.Y, r.Bottom - 1) : r.Top,
					rightDrag ? Math.Max(p.X, r.Left + 1) : r.Right, bottomDrag ? Math.Max(p.Y, r.Top + 1) : r.Bottom);
			}
			else if (isDragTraceArea && e.Button == MouseButtons.Left)
			{
				// Min and max normalise the rectangle, so dragging up or left still gives a
				// positive size.
				traceAreaRect = Rectangle.FromLTRB(Math.Min(traceAreaStartP.X, p.X), Math.Min(traceAreaStartP.Y, p.Y), Math.Max(traceAreaStartP.X, p.X), Math.Max(traceAreaStartP.Y, p.Y));
				drawGraph(false);
			}
			else if (isFollowMouse)
			{
				// Redrawing on every move keeps the rubber band and trace arrow under the cursor.
				drawGraph(false);
			}
		}

		private void pictGraph_MouseUp(object sender, MouseEventArgs e)
		{
			// Drag flags are cleared for any button release, so a drag cannot stay stuck after an
			// interrupted press.
			isDragScroll = false;
			isDragGraphArea = false;
			leftDrag = rightDrag = topDrag = bottomDrag = false;
			if (!isDragTraceArea)
			{
				return;
			}
			Rectangle area = getRect(traceAreaRect);
			// A selection with an area switches to area tracing. In delete mode, deleteTraceArea
			// runs whatever the selection size.
			if (appStatus == Status.traceAreaSelect && area.Width > 0 && area.Height > 0)
			{
				changeAppStatus(Status.areaTrace);
				drawGraph(false);
			}
			else if (appStatus == Status.deleteAreaSelect)
			{
				deleteTraceArea();
			}
			// MouseClick (raised before MouseUp) has passed over the release of this drag.
			isDragTraceArea = false;
		}

		private void pictGraph_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || graphData == null || graphData.mBmp == null)
			{
				return;
			}
			// A click that ends a trace-area drag is not treated as a trace or point click.
			if (isDragTraceArea)
			{
				return;
			}
			Point p = toImagePoint(e);
			switch (appStatus)
			{
			case Status.threePoint:
				setThreePoint(p);
				break;
			case Status.newTrace:
			case Status.areaTrace:
			case Status.leftRetry:
			case Status.rightRetry:
			case Status.leftDelete:
			case Status.rightDelete:
			case Status.connecting:
			case Status.anyPlot:
			case Status.addPlot:
			case Status.waitTrace:
			case Status.selectPoint:
				traceMouseClick(p);
				break;
			}
		}

		// Origin, X-axis point, Y-axis point; the third click sets the graph area.
		private void setThreePoint(Point p)
		{
			// The next point fills the first unset slot. Slot 3 is excluded, so after three points
			// further clicks do nothing until threePoints is reset.
			int k = Array.FindIndex(threePoints, t => !t.isSet);
			if (k < 0 || k > 2)
			{
				return;
			}
			threePoints[k] = new ThreePointInfo(p);
			drawGraph(false);
			if (k < 2)
			{
				Util.showInfoMessage(messageLang.getString(k == 0 ? "TraM0002_markxaxis" : "TraM0003_markyaxis"));
				return;
			}
			Point o = threePoints[0].point, px = threePoints[1].point, py = threePoints[2].point;
			// The derived corner takes its X from the X-axis point and its Y from the Y-axis
			// point.
			threePoints[3] = new ThreePointInfo(new Point(px.X, py.Y));
			initTraceVar();
			// Traces are cleared, then the working rectangle spans the origin and both axis
			// points, and the window switches to area adjustment with the left edge selected.
			setAdjustRect(Rectangle.FromLTRB(Math.Min(o.X, px.X), Math.Min(o.Y, py.Y), Math.Max(o.X, px.X), Math.Max(o.Y, py.Y)));
			setGraphBtnChecked(true);
			leftRadioButton.Checked = true;
			changeAppStatus(Status.adjustArea);
			drawGraph(true);
		}

		private void controlTab_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// Tabs are locked while trimming, so the graph cannot change under a pending cut.
			if (appStatus == Status.trimming)
			{
				e.Cancel = true;
				return;
			}
			// The first tab, and tab changes made while changingGraph is set, pass without checks.
			if (e.TabPageIndex <= 0 || changingGraph)
			{
				return;
			}
			// Any other tab needs exactly one graph selected in the list. The graph is switched
			// only when the selection differs from the current graph.
			if (graphListView.SelectedItems.Count != 1)
			{
				e.Cancel = true;
				return;
			}
			int idx = graphListView.SelectedItems[0].Index;
			if (idx != project.getCurrentID() || graphData != project.getGraphData(idx))
			{
				project.setCurrentID(idx);
				changeGraph(project.getGraphData(idx));
			}
		}

		// Moves the edge of the checked radio button by d image pixels.
		private void moveAdjustEdge(int d, bool isVertical)
		{
			Rectangle r = getRect(adjustingRect);
			// Without a working rectangle the arrow buttons do nothing.
			if (r.Width <= 0 && r.Height <= 0)
			{
				return;
			}
			int l = r.Left, t = r.Top, rr = r.Right, b = r.Bottom;
			if (isVertical)
			{
				// Only edges whose radio button is checked move. With left checked and d = -1, the
				// left edge moves one image pixel left, clamped by setAdjustEdges.
				t += topRadioButton.Checked ? d : 0;
				b += bottomRadioButton.Checked ? d : 0;
			}
			else
			{
				l += leftRadioButton.Checked ? d : 0;
				rr += rightRadioButton.Checked ? d : 0;
			}
			setAdjustEdges(l, t, rr, b);
		}

		private void downArrowButton_Click(object sender, EventArgs e)
		{
			moveAdjustEdge(1, true);
		}

		private void rightArrowButton_Click(object sender, EventArgs e)
		{
			moveAdjustEdge(1, false);
		}

		private void leftArrowButton_Click(object sender, EventArgs e)
		{
			moveAdjustEdge(-1, false);
		}

		private void upArrowButton_Click(object sender, EventArgs e)
		{
			moveAdjustEdge(-1, true);
		}

		/// <summary>
		/// First click starts trimming (the graph-area edges choose the rectangle), the second
		/// cuts the image to it; gCancelTrimMenuItem_Click leaves without cutting.
		/// </summary>
		private void gTrimmingMenuItem_Click(object sender, EventArgs e)
		{
			if (graphData.mBmp == null)
			{
				Util.showWarningMessage(messageLang.getString("TraE0001a_nonimage") + Environment.NewLine + messageLang.getString("TraE0001b_nonimage"));
				return;
			}
			if (appStatus != Status.trimming)
			{
				// The working rectangle is saved in tempRect before trimming starts.
				tempRect = adjustingRect;
				changeAppStatus(Status.trimming);
				setGraphBtnEnabled(false);
				setImageMenuItemEnable(false);
				gCancelTrimMenuItem.Visible = true;
				gTrimmingMenuItem.Text = messageLang.getString("TrimM0002_exectrim");
				drawGraph(true);
				return;
			}
			Rectangle r = getRect(adjustingRect);
			if (r.Width < 1 || r.Height < 1)
			{
				return;
			}
			// rotateGraph rebuilds scaledBmp as the full-resolution turned image, so the
			// image-pixel rectangle r cuts the right pixels.
			rotateGraph();
			Bitmap trimmed = graphData.getTrimedGraph(r.X, r.Y, r.Width, r.Height, scaledBmp);
			gTrimmingMenuItem.Text = messageLang.getString("TrimM0001_starttrim");
			gCancelTrimMenuItem.Visible = false;
			setImageMenuItemEnable(true);
			setGraphBtnEnabled(true);
			// loadImageBmp takes ownership of the trimmed bitmap, disposes it after copying, and
			// resets the trace state.
			loadImageBmp(trimmed);
		}

		// Window capture: the whole primary screen once the countdown has run.
		private void captureTimer_Tick(object sender, EventArgs e)
		{
			// The timer is switched off first, so it captures only once per start.
			captureTimer.Enabled = false;
			Rectangle r = Screen.PrimaryScreen.Bounds;
			captureScreen(r.X, r.Y, r.Width, r.Height);
			Show();
			Activate();
		}
	}
}
