/*
 * Exercises the ISO 7637-2 pulse code of CGraphData and the pulse handling of MainForm. PulseGraph
 * builds a pulse graph in memory from a pulse type, a marker count and the isoParams values, and
 * computes its marker values once. The tests then run calcISOTrace, calcPulse3Trace, calcPulse3One
 * or procISOAfter and compare values rounded to 9 or 12 digits, so floating error does not fail
 * them. The template test instead loads the shipped .rdmgraph files into a project. The form tests
 * use PulseForm, which puts the project, graph and licence into MainForm's private fields through
 * TestWindow.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MELLATIX;
using Xunit;

public class PulseTests
{
    // A pulse graph as the templates carry it: trace 0 of 300 pixels and its markers.
    static CGraphData PulseGraph(int pulseType, int markers, params double[] iso)
    {
        CGraphData g = new CGraphData("pulse");
        g.initTraceData();
        g.mPulseType = pulseType;
        // Copies from index 0, so iso[k] becomes isoParams[k]; Array.Copy throws if iso is longer
        // than isoParams.
        Array.Copy(iso, g.isoParams, iso.Length);
        g.mTraces = new[] { new int[300] };
        g.mPlotPoints = new[] { new Point[markers] };
        // Markers sit at distinct pixels (10,20), (11,21) and so on, so restoring them can be
        // checked point by point.
        for (int i = 0; i < markers; i++) g.mPlotPoints[0][i] = new Point(10 + i, 20 + i);
        g.mPlotValuesX = new[] { new double[markers] };
        g.mPlotValuesY = new[] { new double[markers] };
        // Sets the X axis end to 2 s; the Pulse 1 case counts its repeats up to this end.
        g.mXFull = 2.0;
        // Fills the marker values before any test changes the graph, so the clones taken later
        // hold these values.
        g.calcPulsePointValue();
        return g;
    }

    [Fact]
    public void TemplatesGiveTheMarkersOfTheDefaultParameters()
    {
        double[][] x = { new[] { 5e-5, 5.1e-5, 2.05e-3, 0.50005 }, new[] { 0, 8e-7, 5e-5, 0 },
            new[] { 0, 1e-3, 1e-3, 2e-3, 2e-3, 3e-3, 1.002 }, new[] { 0, 5e-9, 1.5e-7 }, new[] { 0, 5e-9, 1.5e-7 } };
        double[][] y = { new double[] { -11, -99, -11, -11 }, new[] { 18.5, 58.5, 18.5, 18.5 },
            new[] { 10.8, 1.2, 0, 0, 1, 9, 1 }, new double[] { 25, -95, 25 }, new double[] { 31, 119, 31 } };
        CLicenseData licence = new CLicenseData();
        TestWindow.Set(licence, "enabledApp", true);
        CProject project = new CProject();
        project.deleteAllGraph();
        project.changeProjectType(ProjectType.ISO7637_2);
        string[] names = { "Pulse1", "Pulse2a", "Pulse2b", "Pulse3a", "Pulse3b" };
        using (CMessage message = new CMessage())
        {
            for (int i = 0; i < names.Length; i++)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templete", names[i] + ".rdmgraph");
                Assert.True(new RDProjManager().loadRDProj(path, project, null, licence, message));
                CGraphData g = project.getGraphData(i);
                // Each template's pulse type equals its position in names, and its chart type is
                // 0.
                Assert.Equal(new object[] { names[i], i, 0 }, new object[] { g.name, g.mPulseType, g.mChartType });
                g.calcPulsePointValue(0);
                Assert.Equal(x[i], RoundAll(g.mPlotValuesX[0], 12));
                Assert.Equal(y[i], RoundAll(g.mPlotValuesY[0], 12));
            }
        }
    }

    [Fact]
    public void Pulse3OneWritesBasePeakBaseAndReturnsNextIndex()
    {
        CGraphData g = PulseGraph(3, 3, 40, -150, 150, 5, 100, 0, 0, 10, 90);
        // Grows the marker arrays to 10 so calcPulse3One can write indices 2 to 4 without running
        // off the end.
        Array.Resize(ref g.mPlotValuesX[0], 10);
        Array.Resize(ref g.mPlotValuesY[0], 10);
        // Writes three points from index 2 and returns 5, the next free index. For example, with
        // start 1.0, base 40 and -150, the peak is 40 + (-150) = -110. The times are 1.0, 1.0 +
        // 5e-9 and 1.0 + 150e-9.
        Assert.Equal(5, TestWindow.Call(g, "calcPulse3One", 1.0, 2, 40.0, -150.0, 150e-9, 5e-9));
        Assert.Equal(new[] { 1.0, 1.0 + 5e-9, 1.0 + 150e-9 }, new[] { g.mPlotValuesX[0][2], g.mPlotValuesX[0][3], g.mPlotValuesX[0][4] });
        Assert.Equal(new[] { 40.0, -110.0, 40.0 }, new[] { g.mPlotValuesY[0][2], g.mPlotValuesY[0][3], g.mPlotValuesY[0][4] });
    }

    [Fact]
    public void IsoTraceBuildsTheWaveformAndProcIsoAfterRestoresTheMarkers()
    {
        // Pulse 2b (UA 12 V, 10 V, td 1 s, tr 1 ms, t8 1 ms, t12 1 ms, from 0.5 s): lead, then one event.
        CGraphData b = PulseGraph(2, 7, 12, 10, 1, 1, 0, 0, 0, 0, 0, 1, 1, 0.5);
        // Clones are taken before calcISOTrace replaces the marker arrays with the waveform.
        Point[] points = (Point[])b.mPlotPoints[0].Clone();
        double[] markerY = (double[])b.mPlotValuesY[0].Clone();
        b.calcISOTrace();
        Assert.Equal(17, b.mPlotValuesX[0].Length);
        Assert.Equal(new[] { 0.0, 0.05, 0.5, 0.501, 0.501, 0.502, 0.502, 0.503, 1.502 }, Round(b.mPlotValuesX[0], 0, 1, 10, 11, 12, 13, 14, 15, 16));
        Assert.Equal(new[] { 12.0, 12.0, 0, 0, 0, 10, 0 }, Round(b.mPlotValuesY[0], 9, 10, 12, 13, 14, 15, 16));
        // procISOAfter must bring back the pixel points and marker values saved above.
        b.procISOAfter();
        Assert.Equal(points, b.mPlotPoints[0]);
        Assert.Equal(markerY, b.mPlotValuesY[0]);

        // Pulse 1 (-110 V, back after 2 ms, tr 1 us, every 0.5 s, t3 50 us) repeats within the X axis end 2 s.
        CGraphData p1 = PulseGraph(0, 4, 20, -110, 2, 1, 0.5, 200, 50, 0);
        p1.calcISOTrace();
        // Expects 23 points. In the fourth period, the event starts at 1.5 + 50e-6 = 1.50005 and
        // reaches -110 V 1 us later at 1.500051. It is back at 0 V 2 ms later at 1.50205, and the
        // next period starts at 2.00005.
        Assert.Equal(10 + 4 * 3 + 1, p1.mPlotValuesX[0].Length);
        Assert.Equal(new[] { 1.50005, 1.500051, 1.50205, 2.00005 }, Round(p1.mPlotValuesX[0], 19, 20, 21, 22));
        Assert.Equal(new[] { 0.0, -110, 0, 0 }, Round(p1.mPlotValuesY[0], 19, 20, 21, 22));
    }

    static double[] Round(double[] values, params int[] indices)
    {
        // Picks the values at the given indices only, each rounded to 9 digits.
        return Array.ConvertAll(indices, i => Math.Round(values[i], 9));
    }

    static double[] RoundAll(double[] values, int digits) => Array.ConvertAll(values, v => Math.Round(v, digits));

    static MainForm PulseForm(CGraphData g)
    {
        // The form is created but never shown; the test reaches it only through its private fields
        // and methods.
        MainForm form = new MainForm();
        CProject project = new CProject();
        project.changeProjectType(ProjectType.ISO7637_2);
        project.setGraphData(0, g);
        TestWindow.Set(form, "project", project);
        TestWindow.Set(form, "graphData", g);
        TestWindow.Set(form, "licenseData", new CLicenseData());
        return form;
    }

    // t4 = 9.9 ms is 33 periods of t1 = 300 µs: each pulse is written once and time only grows.
    [Fact]
    public void Pulse3BurstEndingOnAPeriodWritesEachPulseOnce()
    {
        CGraphData g = PulseGraph(3, 3, 40, -150, 150, 5, 300, 0, 0, 9.9, 90);
        g.calcPulse3Trace();
        double[] x = g.mPlotValuesX[0];
        // 9.9 ms / 300 us = 33 periods, giving 34 pulses of 3 points each, plus 1 more point: 103
        // values.
        Assert.Equal(34 * 3 + 1, x.Length);
        // Strictly increasing times show that no pulse is written twice at the burst end.
        for (int i = 1; i < x.Length; i++) Assert.True(x[i] > x[i - 1], "time " + i);
    }

    [Fact]
    public void ExportOfPulse3KeepsTheYAxisAndMarkers()
    {
        CGraphData g = PulseGraph(3, 3, 40, -150, 150, 5, 100, 0, 0, 10, 90);
        g.mYZero = -120;
        g.mYFull = 60;
        // A clone of the X values taken before export, to check that export leaves them unchanged.
        double[] x = (double[])g.mPlotValuesX[0].Clone();
        using (MainForm form = PulseForm(g))
        {
            ((RadioButton)TestWindow.Get(form, "csvRdoBtn")).Checked = false;
            ((RadioButton)TestWindow.Get(form, "excelRdoBtn")).Checked = false;
            TestWindow.Call(form, "exportISO7637Graph", g);
            Assert.Equal(-120, g.mYZero);
            Assert.Equal(60, g.mYFull);
            Assert.Equal(x, g.mPlotValuesX[0]);
        }
    }

    [Fact]
    public void LeavingThePulse3T1BoxKeepsT4AndT5()
    {
        CGraphData g = PulseGraph(3, 3, 40, -150, 150, 5, 100, 0, 0, 10, 90);
        using (MainForm form = PulseForm(g))
        {
            // The stored constants match the box texts, so only the t1 box differs from what the
            // form already holds.
            TestWindow.Set(form, "pulse3aConst", new double[] { 40, -150, 150, 5, 100, 10, 90, 0 });
            string[] texts = { "40", "-150", "150", "5", "100", "10", "90", "0" };
            for (int b = 0; b < 8; b++) ((TextBox)TestWindow.Get(form, "isoParam" + (b + 1) + "TextBox")).Text = texts[b];
            // Index 4 goes with the fifth box (t1), which the test is leaving.
            TestWindow.Call(form, "updatePulseParams", 4, TestWindow.Get(form, "isoParam5TextBox"));
            Assert.Equal("10", ((TextBox)TestWindow.Get(form, "isoParam6TextBox")).Text);
            Assert.Equal("90", ((TextBox)TestWindow.Get(form, "isoParam7TextBox")).Text);
            // The fifth box maps to isoParams[4], but the sixth and seventh boxes map to
            // isoParams[7] and [8], not [5] and [6].
            Assert.Equal(new[] { 100.0, 10, 90 }, new[] { g.isoParams[4], g.isoParams[7], g.isoParams[8] });
        }
    }
}
