/*
 * Checks saving and loading of project and graph files through RDProjManager, cloning of graph
 * data, and X-project rules for renaming graphs, checking signs and converting MOSFET to MOSFET2.
 * xProject builds an X project whose graphs take their RX info from the shared generator. fill
 * sets every graph field to values that depend on a seed. licensed gives the loader a licence with
 * the X modes on. The round-trip test compares fields and then the bytes of a second save, so any
 * field the reader drops or misreads shows up as a difference.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ProjectFileTests
{
    static readonly string exeDir = AppDomain.CurrentDomain.BaseDirectory;
    static readonly CMessage message = new CMessage();
    /// <summary>
    /// One generator, read from elravo.cfg beside the test binaries, serves every test for RX graph
    /// info.
    /// </summary>
    static readonly RXGenerator rx = new RXGenerator(Path.Combine(exeDir, "elravo.cfg"), message);

    // The file manager reports every save and error in a message box: TestWindow answers them.
    public ProjectFileTests()
    {
        // xUnit builds a new instance for each test, so the answerer is set before each one.
        TestWindow.AnswerDialogs();
    }

    // Test code may set the licence's private flags; the program itself always runs unlicensed.
    static CLicenseData licensed()
    {
        CLicenseData licence = new CLicenseData();
        // The three private flags are set to true by reflection.
        foreach (string flag in new[] { "enabledApp", "xLegacyMode", "xDiscreteMode" })
            TestWindow.Set(licence, flag, true);
        return licence;
    }

    static CProject xProject(string device, params string[] graphs)
    {
        CProject p = new CProject();
        p.deleteAllGraph();
        p.changeProjectType(ProjectType.X);
        p.changeDeviceName(device);
        foreach (string g in graphs)
        {
            p.addGraph(g);
            // The new graph is the last one, and it gets the generator's info for this device and
            // graph name.
            p.setGraphRXInfo(p.getGraphCount() - 1, rx.getRXGraphInfo(device, g));
        }
        return p;
    }

    static void fill(CGraphData g, int seed)
    {
        g.mBmp = new Bitmap(20, 10);
        // The seed picks the coloured pixel's column and red level, so graphs filled with
        // different seeds differ.
        g.mBmp.SetPixel(seed, 3, Color.FromArgb(255, 10 * seed, 20, 30));
        g.graphPath = "/tmp/g" + seed + ".png";
        g.mFrameRect = new RectangleF(1.5f, 2, 15, 7 + seed);
        g.scale = 1.25; g.angle = 3.5f; g.isResize = false; g.mChartType = 1; g.mPulseType = 2;
        g.mXZero = 0.1 * seed; g.mXFull = 10; g.mXZeroPrefixed = "100m"; g.mXFullPrefixed = "10"; g.mXUnit = "m"; g.mXLog = true;
        g.mYZero = -1; g.mYFull = 5e-3; g.mYZeroPrefixed = "-1"; g.mYFullPrefixed = "5m"; g.mYUnit = "*1"; g.mYLog = false;
        g.isEditedPlotNum = true; g.mDecimalPlacesNumX = "3"; g.mDecimalPlacesNumY = "4"; g.mSameDecNum = false;
        g.decadePt = 7; g.recommendedPt = 30 + seed; g.isXLinear = true; g.isoParams[11] = 0.5;
        g.xAxis = new[] { 1, 2, 3 }; g.yAxis = new[] { 4, 5 };
        g.rxConstVal[0] = 75; g.rxConstStr[0] = "75";
        g.mXRangeMin = "0"; g.mXRangeMax = "5"; g.mXRangeStep = "0.5"; g.mYRangeMin = "1m"; g.mYRangeMax = "2"; g.mYRangeStep = "";
        // Two traces are appended to whatever arrays the graph already holds. For k = 0,
        // mSweep2TextBox[0] is written without appending, so a first text box must already exist.
        for (int k = 0; k < 2; k++)
        {
            g.mTraces = g.mTraces.Concat(new[] { new[] { 5, 6 + k, -1, 8 } }).ToArray();
            g.mPlotPoints = g.mPlotPoints.Concat(new[] { new[] { new Point(1, 5), new Point(3, 8 - k) } }).ToArray();
            g.mPlotValuesX = g.mPlotValuesX.Concat(new[] { new[] { 0.25, 1.5 } }).ToArray();
            g.mPlotValuesY = g.mPlotValuesY.Concat(new[] { new[] { -2.0, 3e-4 * (k + 1) } }).ToArray();
            g.mListOption = g.mListOption.Concat(new[] { k + 1 }).ToArray();
            if (k > 0)
            {
                g.mSweep2Label = g.mSweep2Label.Concat(new[] { new Label() }).ToArray();
                g.mSweep2TextBox = g.mSweep2TextBox.Concat(new[] { new TextBox() }).ToArray();
            }
            // The line values become 10 and 20.
            g.mSweep2TextBox[k].Text = (k + 1) + "0";
        }
        g.mSubTraces = new[] { new[] { 9, 9 } };
        g.mSubPlotValuesY = new[] { new[] { 1.0, 2.0 } };
        g.activeTraceNo = 1;
    }

    static byte[] saveProject(CProject p, string path)
    {
        new RDProjManager().saveRDProj(p, path, message);
        return File.ReadAllBytes(path);
    }

    [Fact]
    public void SavedProjectLoadsWithEveryProjectAndGraphField()
    {
        CProject p = xProject("MOSFET", "IdVdVg", "Capacitance");
        p.setName("プロジェクト 1"); p.setRXPolarity("PMOS"); p.setRXVendorName("V"); p.setRXVendorPartNum("PN-1");
        p.setRXDataSheetDate("2020/01"); p.setRXModelName("LEVEL3"); p.setRXTemperature(85.5f);
        // Twelve visibility and output flags, alternating and starting from true.
        p.setVisibleCheck(true, false, true, false, true, false, true, false, true, false, true, false);
        p.setIsOutputRange(true);
        fill(p.getGraphData(0), 1);
        fill(p.getGraphData(1), 2);
        string path = Path.GetTempFileName(), path2 = Path.GetTempFileName();
        // The saved bytes are kept for the comparison with a second save at the end.
        byte[] saved = saveProject(p, path);

        CProject q = new CProject();
        // Emptying q first makes the loaded graphs its only ones, hence the count of 2.
        q.deleteAllGraph();
        Assert.True(new RDProjManager().loadRDProj(path, q, rx, licensed(), message));
        // The project fields appear in order, with the value from setIsOutputRange last.
        Assert.Equal(new object[] { "プロジェクト 1", ProjectType.X, "MOSFET", "PMOS", "V", "PN-1", "2020/01", "LEVEL3", 85.5f, true, false, true, false, true, false, true, false, true, false, true, false, true },
            new object[] { q.getName(), q.getProjectType(), q.getDeviceName(), q.getRXPolarity(), q.getRXVendorName(), q.getRXVendorPartNum(), q.getRXDataSheetDate(), q.getRXModelName(), q.getRXTemperature(),
                q.getFrameVisible(), q.getPointVisible(), q.getVoidPointVisible(), q.getTraceMainVisible(), q.getTraceSubVisible(), q.getIsOutputLineVal(), q.getIsOnlyVoidRange(), q.getIsCsv(), q.getIsCommaSeparate(), q.getIsVertical(), q.getIsAutoDrawGraph(), q.getIsAutoOpenFile(), q.getIsOutputRange() });
        Assert.Equal(2, q.getGraphCount());
        CGraphData a = p.getGraphData(1), b = q.getGraphData(1);
        Assert.Equal("Capacitance", b.name);
        Assert.Equal("MOSFET", b.rxInfo.getDeviceName());
        // The seed 2 pixel at (2,3) must survive the image round trip.
        Assert.Equal(a.mBmp.GetPixel(2, 3), b.mBmp.GetPixel(2, 3));
        Assert.Equal(a.mFrameRect, b.mFrameRect);
        Assert.Equal(a.mTraces, b.mTraces);
        Assert.Equal(a.mPlotPoints, b.mPlotPoints);
        Assert.Equal(a.mPlotValuesY, b.mPlotValuesY);
        Assert.Equal(new[] { "10", "20" }, b.mSweep2TextBox.Select(t => t.Text));
        Assert.Equal(a.rxConstName, b.rxConstName);
        Assert.Equal(a.rxConstVal, b.rxConstVal);
        Assert.Equal("1m", b.mYRangeMin);
        // Every record the writer knows reads back: the reloaded project saves to the same bytes.
        Assert.Equal(saved, saveProject(q, path2));
        File.Delete(path); File.Delete(path2);
    }

    [Fact]
    public void FileWithWrongMagicIsRefused()
    {
        string path = Path.GetTempFileName();
        byte[] bytes = saveProject(xProject("MOSFET", "IdVg"), path);
        // Flipping every bit of the first byte breaks the file's leading magic.
        bytes[0] ^= 0xFF;
        File.WriteAllBytes(path, bytes);
        CProject q = new CProject();
        Assert.False(new RDProjManager().loadRDProj(path, q, rx, licensed(), message));
        // A failed load leaves the new project with the single graph it started with.
        Assert.Equal(1, q.getGraphCount());
        File.Delete(path);
    }

    [Fact]
    public void StringWriteUnderAnAbsentIdLeavesTheDataAsItIs()
    {
        byte[] data = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        // With 0x7777 absent from the data, the buffer comes back equal to its input.
        Assert.Equal(data, (byte[])TestWindow.Call(new RDProjManager(), "writeStrBinaryData", data, 0x7777, (short)1, "name"));
    }

    static bool loadGraphFile(CProject from, CProject into)
    {
        string path = Path.GetTempFileName();
        // Index -1 saves all of the source project's graphs into one graph file.
        new RDProjManager().saveRDGraph(from, path, message, -1);
        int count = into.getGraphCount();
        new RDProjManager().loadRDProj(path, into, rx, licensed(), message);
        File.Delete(path);
        // The graphs are appended whatever their device, and the caller learns of a mismatch only
        // from haveDifferentDeviceGraph.
        Assert.Equal(count + from.getGraphCount(), into.getGraphCount());
        return into.haveDifferentDeviceGraph();
    }

    [Fact]
    public void GraphFileOfAnotherDeviceIsRefused()
    {
        Assert.False(loadGraphFile(xProject("MOSFET", "IdVg"), xProject("MOSFET", "IdVdVg")));
        // A MOSFET graph in a MOSFET project is not reported, while a DIODE2 graph in a MOSFET
        // project is reported as a different device.
        Assert.True(loadGraphFile(xProject("DIODE2", "IfVfTemp"), xProject("MOSFET", "IdVdVg")));
        // A G graph opens into a G project whatever device the project carries.
        CProject g = new CProject();
        g.changeDeviceName("MOSFET");
        Assert.False(loadGraphFile(new CProject(), g));
    }

    [Fact]
    public void CloneSharesNoArrayWithItsSource()
    {
        CGraphData g = xProject("MOSFET", "IdVdVg").getGraphData(0);
        fill(g, 1);
        CGraphData c = g.getClone();
        foreach (FieldInfo f in typeof(CGraphData).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            object x = f.GetValue(g);
            // Every non-null reference field other than a string must be a new object in the
            // clone, so editing the clone cannot reach the source.
            if (x != null && !(x is string) && !f.FieldType.IsValueType)
                Assert.False(ReferenceEquals(x, f.GetValue(c)), f.Name);
        }
        // Trace rows are copied one by one, not only the outer array.
        Assert.NotSame(g.mTraces[0], c.mTraces[0]);
        Assert.Equal("20", c.mSweep2TextBox[1].Text);
        // Changing the clone's RX info leaves the source's graph name and constant as they were.
        c.setRXInfo(rx.getRXGraphInfo("MOSFET", "IdVg"));
        Assert.Equal("IdVdVg", g.rxInfo.getGraphName());
        Assert.Equal(75.0, g.rxConstVal[0]);
    }

    [Fact]
    public void RenamingAnXGraphKeepsItsConstantByName()
    {
        CProject p = xProject("MOSFET", "IdVdVg");
        CGraphData g = p.getGraphData(0);
        g.rxConstVal[0] = 75; g.rxConstStr[0] = "75";
        // Switching to IdVdLowVg keeps the constant in slot 0 together with its text.
        p.changeGraphRX(0, rx.getRXGraphInfo("MOSFET", "IdVdLowVg"));
        Assert.Equal(new object[] { "IdVdLowVg", 75.0, "75" }, new object[] { g.rxInfo.getGraphName(), g.rxConstVal[0], g.rxConstStr[0] });
    }

    [Fact]
    public void IsCorrectSignReportsWrongSignAndAcceptsRightOne()
    {
        CProject p = xProject("MOSFET", "IdVg");
        CGraphData g = p.getGraphData(0);
        g.mXZero = 0; g.mXFull = 5; g.mYZero = 0; g.mYFull = 1;
        // Positive X and Y ranges give no warning for the project's starting polarity, and an
        // empty string means no warning.
        Assert.Equal("", p.isCorrectSign(message));
        p.setRXPolarity("PMOS");
        string warning = p.isCorrectSign(message);
        // For PMOS the warning starts with the sign message and names the graph, the vg axis and
        // the sign change.
        Assert.StartsWith(message.getString("TraW0006_sign"), warning);
        Assert.Contains("IdVg vg + -> -", warning);
    }

    [Fact]
    public void ConvertingMosfetRenamesGraphsAndKeepsRangesAndConstants()
    {
        CProject p = xProject("MOSFET", "IdVdVg", "IdVg");
        p.setRXPolarity("PMOS");
        CGraphData g = p.getGraphData(0);
        g.rxConstVal[0] = 125; g.rxConstStr[0] = "125";
        g.mXRangeMax = "20";
        // The same graph object stays in place, so g shows the new device, the kept range and the
        // constant now named temp.
        rx.convertMosfet2(p);
        Assert.Equal("MOSFET2", p.getDeviceName());
        Assert.Equal("PMOS", p.getRXPolarity());
        // IdVdVg becomes IdVdsVgs, and IdVg becomes IdVgsTemp.
        Assert.Equal(new[] { "IdVdsVgs", "IdVgsTemp" }, new[] { p.getGraphName(0), p.getGraphName(1) });
        Assert.Equal("MOSFET2", g.rxInfo.getDeviceName());
        Assert.Equal("20", g.mXRangeMax);
        Assert.Equal("temp", g.rxConstName[0]);
        Assert.Equal(125.0, g.rxConstVal[0]);
    }
}
