using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using MELLATIX;
using Xunit;

public class TracingTests
{
    // Frame 50..450 x 50..450 on a 500x500 image; X 0..10, Y 0..20, so y = 2x is the diagonal.
    static readonly RectangleF Frame = new RectangleF(50, 50, 400, 400);

    static CGraphData NewGraph(Func<int, int> line)
    {
        var g = (CGraphData)FormatterServices.GetUninitializedObject(typeof(CGraphData));
        g.isoParams = new double[12];
        g.initTraceData();
        g.mFrameRect = Frame;
        g.scale = 1.0;
        g.xAxis = new int[0];
        g.yAxis = new int[0];
        g.mXUnit = g.mYUnit = "*1";
        g.mXZero = 0; g.mXFull = 10; g.mYZero = 0; g.mYFull = 20;
        if (line != null)
        {
            g.mBmpBW = new Bitmap(500, 500);
            using (Graphics gr = Graphics.FromImage(g.mBmpBW))
            {
                gr.Clear(Color.White);
                gr.DrawRectangle(Pens.Black, 50, 50, 400, 400);
            }
            for (int x = 50; x <= 450; x++)
                for (int y = line(x) - 1; y <= line(x) + 1; y++)
                    if (y >= 50 && y <= 450) g.mBmpBW.SetPixel(x, y, Color.Black);
        }
        g.addOneTrace(5);
        return g;
    }

    static object Call(object o, string name, params object[] args) =>
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);

    static void Set(object o, string name, object value) =>
        typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, value);

    static MainForm NewForm(CGraphData g, string status)
    {
        var form = new MainForm();
        Set(form, "graphData", g);
        Set(form, "licenseData", new CLicenseData());
        Set(form, "appStatus", Enum.Parse(typeof(MainForm).GetNestedType("Status", BindingFlags.NonPublic), status));
        return form;
    }

    static int Diagonal(int x) => 500 - x;                                   // y = 2x
    static int Curve(int x) => 450 - (int)Math.Round((x - 50) * (x - 50) / 400.0); // a parabola

    [Fact]
    public void TracingFollowsLineAndCurveOverTheWholeFrame()
    {
        foreach (Func<int, int> line in new Func<int, int>[] { Diagonal, Curve })
        {
            CGraphData g = NewGraph(line);
            using (MainForm form = NewForm(g, "newTrace"))
            {
                Assert.True((bool)Call(form, "traceLine", new Point(250, line(250) + 3)));
                for (int x = 50; x <= 450; x++)
                    Assert.InRange(g.mTraces[0][x], line(x) - 2, line(x) + 2);
                Assert.Equal(-1, g.mTraces[0][49]);
                Assert.False((bool)Call(form, "traceLine", new Point(100, 100)));   // nothing near the click
            }
        }
    }

    [Fact]
    public void RetryAndDeleteChangeOnlyTheirSide()
    {
        CGraphData g = NewGraph(Diagonal);
        using (MainForm form = NewForm(g, "leftRetry"))
        {
            for (int x = 0; x < 500; x++) g.mTraces[0][x] = 7;
            Assert.True((bool)Call(form, "traceLine", new Point(250, 250)));
            Assert.Equal(Diagonal(100), g.mTraces[0][100]);
            Assert.Equal(7, g.mTraces[0][300]);
            for (int x = 0; x < 250; x++) g.mTraces[0][x] = 7;
            Set(form, "appStatus", Enum.Parse(typeof(MainForm).GetNestedType("Status", BindingFlags.NonPublic), "rightRetry"));
            Assert.True((bool)Call(form, "traceLine", new Point(250, 250)));
            Assert.Equal(Diagonal(300), g.mTraces[0][300]);
            Assert.Equal(7, g.mTraces[0][100]);
        }
    }

    [Fact]
    public void DecidePlotPointSpreadsPointsOverTheFrame()
    {
        CGraphData g = NewGraph(null);
        g.mTraces[0] = new int[500];
        for (int x = 0; x < 500; x++) g.mTraces[0][x] = (x == 450) ? -1 : Diagonal(x);
        g.decidePlotPoint(0);
        Assert.Equal(new[] { new Point(50, 450), new Point(150, 350), new Point(250, 250), new Point(350, 150), new Point(450, -1) }, g.mPlotPoints[0]);
    }

    [Fact]
    public void PlotValuesOnLinearLogAndReversedAxes()
    {
        CGraphData g = NewGraph(null);
        g.mPlotPoints[0] = new[] { new Point(250, 250), new Point(150, 30), new Point(350, 470), new Point(100, -1) };
        Assert.True(g.calcPlotPointValue(0, false));
        Assert.Equal(new[] { 5.0, 20.0, 0.0 }, new[] { g.mPlotValuesX[0][0], g.mPlotValuesY[0][1], g.mPlotValuesY[0][2] });
        Assert.Equal(10.0, g.mPlotValuesY[0][0], 6);
        Assert.Equal(0.0, g.mPlotValuesY[0][3]);                  // invalid point: no value

        g.mXLog = g.mYLog = true;
        g.mXZero = 1; g.mXFull = 1000; g.mYZero = -0.1; g.mYFull = -100;
        Assert.True(g.calcPlotPointValue(0, false));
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
            var tb = new Func<string, System.Windows.Forms.TextBox>(n => (System.Windows.Forms.TextBox)typeof(MainForm).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
            tb("xZeroTextBox").Text = "0"; tb("xFullTextBox").Text = "10k";
            tb("yZeroTextBox").Text = "-1"; tb("yFullTextBox").Text = "20";
            Assert.True((bool)Call(form, "isCorrectScale"));
            Assert.Equal(10000.0, g.mXFull);
            tb("yFullTextBox").Text = "-1";
            Assert.False((bool)Call(form, "isCorrectScale"));
            tb("yFullTextBox").Text = "20";
            g.mYLog = true;
            Assert.False((bool)Call(form, "isCorrectScale"));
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
        g.movePlotPoint(-1);
        g.decidePlotPoint(0);                                      // as updateActivePlot does
        g.calcPlotPointValue(0, false);
        Assert.Equal(new Point(250, 249), g.mPlotPoints[0][2]);
        Assert.Equal(10.05, g.mPlotValuesY[0][2], 6);

        g.mChartType = 1;
        g.mPlotPoints[0] = new[] { new Point(50, 450), new Point(100, 100), new Point(450, 50) };
        g.deleteCompPoint(1);
        g.calcPlotPointValue(0, false);
        Assert.Equal(new[] { new Point(50, 450), new Point(450, 50) }, g.mPlotPoints[0]);
        Assert.Equal(Diagonal(100), g.mTraces[0][100]);            // trace rebuilt without the point
        Assert.Equal(new[] { 0.0, 20.0 }, g.mPlotValuesY[0]);
    }
}
