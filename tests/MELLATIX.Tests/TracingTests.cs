/*
 * Checks how MainForm traces a curve on a black-and-white bitmap and how CGraphData turns traces
 * into plot points and axis values. NewGraph maps a 400-pixel frame to X 0..10 and Y 0..20. It can
 * also draw a test image: a frame, grid lines and a crossing thick line, with the curve under test
 * drawn over them. NewForm puts the graph, a licence and a value of the private nested Status enum
 * into the form, which selects how traceLine and traceMouseClick act. The last two tests open a
 * project from GraphListTests and drive its tabs and trace list.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELLATIX;
using Xunit;

public class TracingTests
{
    // Frame 50..450 x 50..450 on a 500x500 image; X 0..10, Y 0..20, so y = 2x is the diagonal.
    static readonly RectangleF Frame = new RectangleF(50, 50, 400, 400);

    static CGraphData NewGraph(Func<int, int> line)
    {
        var g = new CGraphData("g");
        g.initTraceData();
        g.mFrameRect = Frame;
        g.mXZero = 0; g.mXFull = 10; g.mYZero = 0; g.mYFull = 20;
        // Pixel to value: X = (px - 50) / 400 * 10 and Y = (450 - py) / 400 * 20, because image
        // rows grow downward. For example, (250,250) gives X 5 and Y 10.
        if (line != null)
        {
            // Only the bitmap tests pass a line; value tests pass null and get no image.
            g.mBmpBW = new Bitmap(500, 500);
            using (Graphics gr = Graphics.FromImage(g.mBmpBW))
            {
                gr.Clear(Color.White);
                gr.DrawRectangle(Pens.Black, 50, 50, 400, 400);
                for (int i = 100; i < 450; i += 50)
                {
                    gr.DrawLine(Pens.Black, i, 50, i, 450);     // grid lines the trace crosses
                    gr.DrawLine(Pens.Black, 50, i, 450, i);
                }
                // This line meets the diagonal at (250,250), since 500 - x = 62.5 + 0.75x gives x
                // = 250; tracing must pass through the crossing.
                gr.DrawLine(new Pen(Color.Black, 2), 50, 100, 450, 400);   // a second curve crossing it
            }
            // The tested curve is drawn last, 3 pixels thick (line(x) - 1 to + 1), over the grid
            // and the crossing line. Rows outside 50..450 are skipped.
            for (int x = 50; x <= 450; x++)
                for (int y = line(x) - 1; y <= line(x) + 1; y++)
                    if (y >= 50 && y <= 450) g.mBmpBW.SetPixel(x, y, Color.Black);
        }
        g.addOneTrace(5);
        return g;
    }

    /// <summary>
    /// Status is a private nested enum, so its value is found by name through reflection.
    /// </summary>
    static object Status(string name) => Enum.Parse(typeof(MainForm).GetNestedType("Status", BindingFlags.NonPublic), name);

    static MainForm NewForm(CGraphData g, string status)
    {
        var form = new MainForm();
        TestWindow.Set(form, "graphData", g);
        TestWindow.Set(form, "licenseData", new CLicenseData());
        TestWindow.Set(form, "appStatus", Status(status));
        return form;
    }

    /// <summary>
    /// Goes from (50,450) to (450,50), from the frame's bottom-left corner to its top-right corner.
    /// </summary>
    static int Diagonal(int x) => 500 - x;                                   // y = 2x
    /// <summary>
    /// Also runs from (50,450) to (450,50): at x = 450, (400 * 400) / 400 = 400, and 450 - 400 =
    /// 50.
    /// </summary>
    static int Curve(int x) => 450 - (int)Math.Round((x - 50) * (x - 50) / 400.0); // a parabola

    [Fact]
    public void TracingFollowsLineAndCurveOverTheWholeFrame()
    {
        foreach (Func<int, int> line in new Func<int, int>[] { Diagonal, Curve })
        {
            CGraphData g = NewGraph(line);
            using (MainForm form = NewForm(g, "newTrace"))
            {
                // The click is 3 pixels below the curve and must still catch it.
                Assert.True((bool)TestWindow.Call(form, "traceLine", new Point(170, line(170) + 3)));
                for (int x = 50; x <= 450; x++)
                    Assert.InRange(g.mTraces[0][x], line(x) - 2, line(x) + 2);
                // Column 49 lies left of the frame, so it stays unset (-1).
                Assert.Equal(-1, g.mTraces[0][49]);
                // At x = 125 the diagonal is at row 375, far from row 75, so nothing is traced and
                // false is returned.
                Assert.False((bool)TestWindow.Call(form, "traceLine", new Point(125, 75)));   // nothing near the click
            }
        }
    }

    [Fact]
    public void RetryAndDeleteChangeOnlyTheirSide()
    {
        CGraphData g = NewGraph(Diagonal);
        using (MainForm form = NewForm(g, "leftRetry"))
        {
            // Fills every column with 7 as a marker, to show which side a retry rewrites.
            for (int x = 0; x < 500; x++) g.mTraces[0][x] = 7;
            Assert.True((bool)TestWindow.Call(form, "traceLine", new Point(370, 130)));
            // Left retry from the click at x = 370 rewrites column 120 onto the diagonal and
            // leaves column 400, right of the click, at 7.
            Assert.InRange(g.mTraces[0][120], Diagonal(120) - 1, Diagonal(120) + 1);
            Assert.Equal(7, g.mTraces[0][400]);
            // Marks the left part again so the right retry can be shown to leave it alone.
            for (int x = 0; x < 350; x++) g.mTraces[0][x] = 7;
            TestWindow.Set(form, "appStatus", Status("rightRetry"));
            Assert.True((bool)TestWindow.Call(form, "traceLine", new Point(370, 130)));
            Assert.InRange(g.mTraces[0][420], Diagonal(420) - 1, Diagonal(420) + 1);
            Assert.Equal(7, g.mTraces[0][120]);

            // Gives the form a project and a scaled bitmap before the click handler runs.
            TestWindow.Set(form, "project", new CProject());
            TestWindow.Set(form, "scaledBmp", new Bitmap(500, 500));
            for (int x = 0; x < 500; x++) g.mTraces[0][x] = Diagonal(x);
            TestWindow.Set(form, "appStatus", Status("leftDelete"));
            TestWindow.Call(form, "traceMouseClick", new Point(200, 300));
            // Left delete at x = 200 clears columns 0 to 200, inclusive, and keeps 201.
            Assert.Equal(new[] { -1, -1, Diagonal(201) }, new[] { g.mTraces[0][0], g.mTraces[0][200], g.mTraces[0][201] });
            // After a delete the form goes back to waiting for a trace.
            Assert.Equal(Status("waitTrace"), TestWindow.Get(form, "appStatus"));
            TestWindow.Set(form, "appStatus", Status("rightDelete"));
            TestWindow.Call(form, "traceMouseClick", new Point(300, 300));
            // Right delete at x = 300 clears columns 300 to 499 and keeps 299.
            Assert.Equal(new[] { Diagonal(299), -1, -1 }, new[] { g.mTraces[0][299], g.mTraces[0][300], g.mTraces[0][499] });
        }
    }

    [Fact]
    public void DecidePlotPointSpreadsPointsOverTheFrame()
    {
        CGraphData g = NewGraph(null);
        g.mTraces[0] = new int[500];
        // The last frame column is made invalid (-1).
        for (int x = 0; x < 500; x++) g.mTraces[0][x] = (x == 450) ? -1 : Diagonal(x);
        g.decidePlotPoint(0);
        // Five points, 100 pixels apart, from frame edge to frame edge. The point at x = 450 takes
        // the invalid -1 from its column.
        Assert.Equal(new[] { new Point(50, 450), new Point(150, 350), new Point(250, 250), new Point(350, 150), new Point(450, -1) }, g.mPlotPoints[0]);
    }

    [Fact]
    public void PlotValuesOnLinearLogAndReversedAxes()
    {
        CGraphData g = NewGraph(null);
        g.mPlotPoints[0] = new[] { new Point(250, 250), new Point(150, 30), new Point(350, 470), new Point(100, -1) };
        Assert.True(g.calcPlotPointValue(0, false));
        // (250,250) gives X 5. Points above or below the frame are clamped to the axis ends: row
        // 30 would give 21 but yields 20, and row 470 yields 0.
        Assert.Equal(new[] { 5.0, 20.0, 0.0 }, new[] { g.mPlotValuesX[0][0], g.mPlotValuesY[0][1], g.mPlotValuesY[0][2] });
        Assert.Equal(10.0, g.mPlotValuesY[0][0], 6);
        Assert.Equal(0.0, g.mPlotValuesY[0][3]);                  // invalid point: no value

        g.mXLog = g.mYLog = true;
        g.mXZero = 1; g.mXFull = 1000; g.mYZero = -0.1; g.mYFull = -100;
        Assert.True(g.calcPlotPointValue(0, false));
        // On log axes, the middle pixel gives the midpoint of the logs: log10 1 = 0 and log10 1000
        // = 3, so 10^1.5. On the negative Y axis the logs of the sizes run from -1 to 2, giving
        // -(10^0.5).
        Assert.Equal(Math.Pow(10, 1.5), g.mPlotValuesX[0][0], 6);
        Assert.Equal(-Math.Pow(10, 0.5), g.mPlotValuesY[0][0], 6);
        g.mYFull = 100;                                            // log axis through zero
        Assert.False(g.calcPlotPointValue(0, false));
    }

    [Fact]
    public void IsCorrectScaleRefusesEqualEndsAndLogThroughZero()
    {
        CGraphData g = NewGraph(null);
        using (MainForm form = NewForm(g, "waitTrace"))
        {
            var tb = new Func<string, System.Windows.Forms.Control>(n => (System.Windows.Forms.Control)TestWindow.Get(form, n));
            // The suffix k is accepted; "10k" is stored as 10000.
            tb("xZeroTextBox").Text = "0"; tb("xFullTextBox").Text = "10k";
            tb("yZeroTextBox").Text = "-1"; tb("yFullTextBox").Text = "20";
            Assert.True((bool)TestWindow.Call(form, "isCorrectScale"));
            Assert.Equal(10000.0, g.mXFull);
            // Equal Y ends (-1 and -1) are refused.
            tb("yFullTextBox").Text = "-1";
            Assert.False((bool)TestWindow.Call(form, "isCorrectScale"));
            tb("yFullTextBox").Text = "20";
            // A log Y axis from -1 to 20 crosses zero and is refused.
            g.mYLog = true;
            Assert.False((bool)TestWindow.Call(form, "isCorrectScale"));
        }
    }

    [Fact]
    public void MovePlotPointAndDeleteCompPointChangePointAndValue()
    {
        CGraphData g = NewGraph(null);
        g.mTraces[0] = new int[500];
        for (int x = 0; x < 500; x++) g.mTraces[0][x] = Diagonal(x);
        g.decidePlotPoint(0);
        g.activePlotPointNo = 2;
        // Moves active point 2, at (250,250), up by one pixel.
        g.movePlotPoint(-1);
        g.decidePlotPoint(0);                                      // as updateActivePlot does
        g.calcPlotPointValue(0, false);
        Assert.Equal(new Point(250, 249), g.mPlotPoints[0][2]);
        // Row 249 gives (450 - 249) / 400 * 20 = 10.05.
        Assert.Equal(10.05, g.mPlotValuesY[0][2], 6);

        g.mChartType = 1;
        g.mPlotPoints[0] = new[] { new Point(50, 450), new Point(100, 100), new Point(450, 50) };
        // Removes the middle point (100,100), which lies off the diagonal.
        g.deleteCompPoint(1);
        g.calcPlotPointValue(0, false);
        Assert.Equal(new[] { new Point(50, 450), new Point(450, 50) }, g.mPlotPoints[0]);
        // Joining (50,450) and (450,50) gives the diagonal, so column 100 is back at row 400.
        Assert.Equal(Diagonal(100), g.mTraces[0][100]);            // trace rebuilt without the point
        Assert.Equal(new[] { 0.0, 20.0 }, g.mPlotValuesY[0]);
    }

    [Fact]
    public void ListModeAddPointInsertsTheClickAndWaitsAgain()
    {
        CGraphData g = NewGraph(null);
        g.mChartType = 1;
        g.mTraces[0] = new int[500];
        g.mPlotPoints[0] = new[] { new Point(50, 450), new Point(450, 50) };
        // Fills the trace between the two points before the form lists them.
        g.joinPlotPoints();
        // The form is shown, so the timer answers any dialog the handlers open.
        MainForm form = TestWindow.Start();
        TestWindow.Set(form, "graphData", g);
        TestWindow.Call(form, "updatePlotList");
        ListBox traces = (ListBox)TestWindow.Get(form, "traceListBox");
        // The trace list is given one selected entry before Add Point is pressed.
        traces.Items.Add("1");
        traces.SelectedIndex = 0;
        TestWindow.Call(form, "addPointButton_Click", form, EventArgs.Empty);
        TestWindow.Call(form, "traceMouseClick", new Point(250, 300));
        // The clicked point is inserted between the two end points, in X order.
        Assert.Equal(new[] { new Point(50, 450), new Point(250, 300), new Point(450, 50) }, g.mPlotPoints[0]);
        Assert.Equal(Status("waitTrace"), TestWindow.Get(form, "appStatus"));
        Assert.True(((Button)TestWindow.Get(form, "addPointButton")).Enabled);
        form.Dispose();
    }

    [Fact]
    public void ScaleTypedOnTheGraphTabReachesEveryTrace()
    {
        MainForm form = GraphListTests.open(GraphListTests.projectFile(20), 0);
        TabControl tabs = (TabControl)TestWindow.Get(form, "controlTab");
        // Tab 1 is where the Y end is typed; switching to tab 2 must apply it.
        tabs.SelectedIndex = 1;
        ((TextBox)TestWindow.Get(form, "yFullTextBox")).Text = "40";
        tabs.SelectedIndex = 2;
        // Point 2 of each of the three traces is checked after the new Y end of 40 is applied.
        Assert.Equal(new[] { 20.0, 10.0, 30.0 }, form.graphData.mPlotValuesY.Select(values => Math.Round(values[2], 6)));
        form.Dispose();
    }

    [Fact]
    public void DeletingAMiddleTraceMakesTheNextOneActive()
    {
        MainForm form = GraphListTests.open(GraphListTests.projectFile(20), 0);
        ((TabControl)TestWindow.Get(form, "controlTab")).SelectedIndex = 2;
        ListBox traces = (ListBox)TestWindow.Get(form, "traceListBox");
        // Selects the middle trace of three before deleting it.
        traces.SelectedIndex = 1;
        TestWindow.Call(form, "deleteTraceButton_Click", form, EventArgs.Empty);
        // The trace that followed the deleted one becomes active at index 1, and two traces
        // remain.
        Assert.Equal(new[] { 1, 1, 2 }, new[] { traces.SelectedIndex, form.graphData.activeTraceNo, traces.Items.Count });
        Assert.Equal(15.0, form.graphData.mPlotValuesY[1][2], 6);
        form.Dispose();
    }
}
