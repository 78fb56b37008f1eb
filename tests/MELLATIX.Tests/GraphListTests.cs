using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MELLATIX;
using Xunit;

// Copy, move and open graph file change the graph list; the window must then work on the graph whose row is selected.
public class GraphListTests
{
    static readonly CMessage message = new CMessage();

    // A G project of graphs with a 0..yFull scale and level traces at y = 40, 55 and 25 (1/2, 1/4 and 3/4 of yFull);
    // the ones with a yFull above 0 carry an image and an area.
    internal static string projectFile(params double[] yFulls)
    {
        TestWindow.AnswerDialogs();   // saving reports in a message box
        CProject p = new CProject();
        p.deleteAllGraph();
        foreach (double yFull in yFulls)
        {
            p.addGraph("Y" + yFull);
            CGraphData g = p.getGraphData(p.getGraphCount() - 1);
            if (yFull > 0)
            {
                g.mBmp = new Bitmap(120, 80);
                g.mFrameRect = new RectangleF(10, 10, 100, 60);
            }
            g.mXZero = 0; g.mXFull = 10; g.mYZero = 0; g.mYFull = yFull;
            g.mXZeroPrefixed = g.mYZeroPrefixed = "0"; g.mXFullPrefixed = "10"; g.mYFullPrefixed = "" + yFull;
            g.initTraceData();
            foreach (int y in new[] { 40, 55, 25 })
            {
                g.addOneTrace(5);
                int[] trace = g.mTraces[g.getTraceCount() - 1];
                for (int x = 10; x <= 110 && x < trace.Length; x++)
                    trace[x] = y;
                g.decidePlotPoint(g.getTraceCount() - 1);
            }
        }
        string path = Path.GetTempFileName();
        new RDProjManager().saveRDProj(p, path, message);
        return path;
    }

    internal static MainForm open(string path, int row)
    {
        MainForm form = TestWindow.Start();
        TestWindow.License(form, "enabledApp", "officialmode");
        TestWindow.Call(form, "loadRDMProj", path);
        list(form).Items[row].Selected = true;
        return form;
    }

    static ListView list(MainForm form) => (ListView)TestWindow.Get(form, "graphListView");

    static CProject project(MainForm form) => (CProject)TestWindow.Get(form, "project");

    // Graph tab, then Trace tab: the window is on the selected row's graph and stored its scale there.
    static void assertWorksOnRow(MainForm form, int row)
    {
        TabControl tabs = (TabControl)TestWindow.Get(form, "controlTab");
        tabs.SelectedIndex = 1;
        tabs.SelectedIndex = 2;
        Assert.Same(project(form).getGraphData(row), form.graphData);
    }

    [Fact]
    public void CopyOpensTheCopyAndKeepsTheSourceScale()
    {
        MainForm form = open(projectFile(50, 100), 1);
        TestWindow.Call(form, "CopyButton_Click", form, EventArgs.Empty);
        assertWorksOnRow(form, 2);
        Assert.Equal(new[] { 100.0, 100.0 }, new[] { project(form).getGraphData(1).mYFull, form.graphData.mYFull });
        form.Dispose();
    }

    [Fact]
    public void MovedGraphTakesWhatIsTypedAfterTheMove()
    {
        MainForm form = open(projectFile(50, 100), 0);
        TestWindow.Call(form, "graphDownButton_Click", form, EventArgs.Empty);
        assertWorksOnRow(form, 1);
        Assert.Equal(50.0, form.graphData.mYFull);
        form.Dispose();
    }

    [Fact]
    public void OpenedGraphFileLeavesTheSelectedRowWorkingAndDeselectable()
    {
        MainForm form = open(projectFile(-1, 100), 1);
        TabControl tabs = (TabControl)TestWindow.Get(form, "controlTab");
        tabs.SelectedIndex = 1;
        tabs.SelectedIndex = 0;
        string graphFile = Path.GetTempFileName();
        new RDProjManager().saveRDGraph(new CProject(), graphFile, message, -1);
        TestWindow.Call(form, "loadRDMGraph", graphFile);
        assertWorksOnRow(form, 1);
        Assert.Equal(-1.0, project(form).getGraphData(0).mYFull);
        tabs.SelectedIndex = 0;
        TestWindow.Call(form, "loadRDMGraph", graphFile);
        list(form).Items[1].Selected = false;
        Assert.Equal(4, project(form).getGraphCount());
        form.Dispose();
    }
}
