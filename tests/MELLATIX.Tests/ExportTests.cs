/*
 * Checks the text and file outputs built from graph data: comma and tab text in per-trace and
 * matrix layouts, a workbook saved through the interop library and read back as zipped XML, the
 * RDM text made by RXGenerator and read back by loadSimData, and constants with prefixes. Graph
 * builds a graph straight from value arrays, so the text tests need no image. XGraph adds the RX
 * info, image, frame and full scales that genRdm and loadSimData work with. Generator reads its
 * settings from elravo.cfg beside the test binaries.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

public class ExportTests
{
    /// <summary>
    /// Expected texts are written with \n and then turned into the platform line break, because the
    /// output uses that break.
    /// </summary>
    static readonly string NL = Environment.NewLine;

    // Traces of known values; a Y pixel of -1 marks an invalid point.
    static CGraphData Graph(double[][] xs, double[][] ys, int[][] pixelY, params string[] lineVals)
    {
        CGraphData g = new CGraphData("g");
        g.initTraceData();
        int n = xs.Length;
        g.mTraces = new int[n][];
        g.mPlotPoints = new Point[n][];
        g.mPlotValuesX = xs;
        g.mPlotValuesY = ys;
        g.mSweep2TextBox = new TextBox[n];
        for (int k = 0; k < n; k++)
        {
            g.mTraces[k] = new int[0];
            // A point's X pixel is its index, and only the Y pixel comes from pixelY.
            g.mPlotPoints[k] = pixelY[k].Select((y, i) => new Point(i, y)).ToArray();
            // A trace's line value is taken from its sweep text box and heads that trace in the
            // output.
            g.mSweep2TextBox[k] = new TextBox { Text = lineVals[k] };
        }
        return g;
    }

    [Fact]
    public void CsvTextHoldsTheValuesInTheChosenLayout()
    {
        double[] x = { 1, 2, 3 };
        CGraphData g = Graph(new[] { x, x }, new[] { new double[] { 10, 20, 30 }, new double[] { 5, 0, 15 } },
            new[] { new[] { 1, 1, 1 }, new[] { 1, -1, 1 } }, "1", "2");
        // The arguments are the separator, line values on, and two flags off. Each trace is headed
        // by its line value, and the invalid second point of trace 2 is written with its X and an
        // empty Y, as 2,.
        Assert.Equal("1\n1,10\n2,20\n3,30\n\n2\n1,5\n2,\n3,15\n".Replace("\n", NL), g.getOutPutTextVertical(",", true, false, false));
        // With tabs, no line values and the second flag set, the invalid point is dropped, so
        // trace 2 lists only X 1 and 3.
        Assert.Equal("1\t10\n2\t20\n3\t30\n\n1\t5\n3\t15\n".Replace("\n", NL), g.getOutPutTextVertical("\t", false, true, false));
        // In the matrix layout one shared X column is followed by a Y column per trace. The header
        // is an empty cell and the line values, and the invalid point stays as an empty cell in
        // row 2.
        Assert.Equal(",1,2\n1,10,5\n2,20,\n3,30,15\n".Replace("\n", NL), g.getOutPutTextMatrix(",", true, false, false));
        // Traces with other X values get an X/Y column pair each; invalid points are left out.
        g.mPlotValuesX[1] = new double[] { 1.5, 2.5, 3.5 };
        // Trace 2 now has its own X/Y columns. Its two valid points fill rows 1 and 2, so row 3
        // ends in two empty cells, and the header leaves each X column blank.
        Assert.Equal(",1,,2\n1,10,1.5,5\n2,20,3.5,15\n3,30,,\n".Replace("\n", NL), g.getOutPutTextMatrix(",", true, true, false));
    }

    [Fact]
    public void TrialKeepsFirstThirdsAndLastPoint()
    {
        double[] x = { 0, 1, 2, 3, 4, 5, 6 };
        CGraphData g = Graph(new[] { x }, new[] { x }, new[] { new int[7] }, "");
        // The last flag is the trial mode: of the seven points at 0..6, only 0, 2, 4 and 6 are
        // written, in both layouts.
        Assert.Equal("0,0\n2,2\n4,4\n6,6\n".Replace("\n", NL), g.getOutPutTextVertical(",", false, false, true));
        Assert.Equal("0,0\n2,2\n4,4\n6,6\n".Replace("\n", NL), g.getOutPutTextMatrix(",", false, false, true));
    }

    [Fact]
    public void WorkbookHoldsTheCellsItWasGiven()
    {
        Excel.Application app = new Excel.Application();
        Excel.Workbook wb = app.Workbooks.Add();
        Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[1];
        ws.Cells[1, 2] = "Id <A>";
        ws.Cells[2, 1] = 0.5;
        // Column 28 is AB: A..Z cover 1..26 and AA is 27.
        ws.Cells[2, 28] = 0.00125;
        string path = Path.GetTempFileName();
        wb.SaveAs(path);
        // The saved workbook is a zip of XML parts. The relations part must name sheet1, and the
        // sheet's c elements list each cell as reference=value in row order.
        using (ZipArchive zip = ZipFile.OpenRead(path))
        {
            XNamespace ns = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            Assert.Contains("worksheets/sheet1.xml", XDocument.Load(zip.GetEntry("xl/_rels/workbook.xml.rels").Open()).ToString());
            var cells = XDocument.Load(zip.GetEntry("xl/worksheets/sheet1.xml").Open()).Descendants(ns + "c")
                .Select(c => (string)c.Attribute("r") + "=" + c.Value).ToArray();
            Assert.Equal(new[] { "B1=Id <A>", "A2=0.5", "AB2=0.00125" }, cells);
        }
        File.Delete(path);
    }

    static RXGenerator Generator()
    {
        string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "elravo.cfg");
        // The cfg file must sit next to the test binaries; this assertion fails first when it is
        // missing.
        Assert.True(File.Exists(cfg));
        using (CMessage message = new CMessage())
        {
            return new RXGenerator(cfg, message);
        }
    }

    // MOSFET IdVdVg: vd 0..2 V in 3 points, two vg traces, frame (10,10)-(190,90), Id axis 0..10 mA.
    static CGraphData XGraph(RXGenerator gen)
    {
        double[] x = { 0, 1, 2 };
        // Line values 5 and 10 are the vg of the two traces. All-zero pixel rows keep every point
        // valid, since only -1 marks an invalid one.
        CGraphData g = Graph(new[] { x, x }, new[] { new[] { 1e-3, 2e-3, 4e-3 }, new[] { 2e-3, 4e-3, 8e-3 } },
            new[] { new int[3], new int[3] }, "5", "10");
        g.setRXInfo(gen.getRXGraphInfo("MOSFET", "IdVdVg"));
        g.mBmp = new Bitmap(200, 100);
        g.mFrameRect = new RectangleF(10, 10, 180, 80);
        g.mXFull = 2;
        // A Y full scale of 0.01 gives the 0..10 mA axis, and an X full scale of 2 gives the 0..2
        // V axis.
        g.mYFull = 0.01;
        return g;
    }

    static string GenRdm(RXGenerator gen, CGraphData g)
    {
        bool ok = true;
        using (CMessage message = new CMessage())
        {
            // ok is passed by reference and must come back true.
            string rdm = gen.genRdm(g, new CProject(), message, ref ok);
            Assert.True(ok);
            return rdm;
        }
    }

    [Fact]
    public void RdmHoldsHeaderInputsOutputsConstantsAndValues()
    {
        RXGenerator gen = Generator();
        CGraphData g = XGraph(gen);
        string rdm = GenRdm(gen, g);
        // The last data line is the second trace's final point: vd 2 V with 8 mA.
        foreach (string line in new[] { "DEVICE MOSFET", "POLARITY NMOS", "BEGIN_TEG", "TYPE IDVD", "INPUT", "vd LIN 1\t0\t2\t3\t1",
            "vg LIST 2 \t2\t5\t10", "temp CON\t25", "OUTPUT", "id", "VAR vg\t10", "VAR temp\t25", "# vd id", "2.00E+000\t8.00E-003", "END_TEG" })
        {
            // Line breaks on both sides make each expected text match a whole line, and the added
            // leading break lets the first line of the rdm match too.
            Assert.Contains(NL + line + NL, NL + rdm);
        }
    }

    [Fact]
    public void SimulationDataReadsBackTheRdmAndRefusesGarbage()
    {
        RXGenerator gen = Generator();
        CGraphData g = XGraph(gen);
        string rdm = GenRdm(gen, g);
        // Carriage returns are stripped, so the reader gets text with \n breaks only.
        Assert.True(g.loadSimData(rdm.Replace("\r", "")));
        // The loaded values equal the graph's own Y values. At vd = 1 V trace 1 has 2 mA and trace
        // 2 has 4 mA, which give the rows 74 and 58 checked next.
        Assert.Equal(g.mPlotValuesY, g.mSubPlotValuesY);
        // vd = 1 V lies at column 100; Id 2 mA and 4 mA at rows 90 - 16 and 90 - 32.
        Assert.Equal(new[] { 74, 58 }, g.mSubTraces.Select(t => t[100]));
        // Column 5 lies left of the frame's left edge at 10, so it holds no point.
        Assert.Equal(-1, g.mSubTraces[0][5]);
        int[][] loaded = g.mSubTraces;
        // A non-numeric value and a text without a data block both fail, and the sub traces stay
        // the same array as before.
        Assert.False(g.loadSimData("BEGIN_DB\n# vd id\n1.0\tabc\nEND_DB\n"));
        Assert.False(g.loadSimData("no data"));
        Assert.Same(loaded, g.mSubTraces);
    }

    [Fact]
    public void ConstantsAcceptPrefixesAndKeepUnreadableText()
    {
        CGraphData g = new CGraphData("g");
        g.rxConstVal = new double[2];
        g.rxConstStr = new string[2];
        // The m prefix scales 10 by 1e-3, giving 0.01.
        Assert.True(g.convertPrefixConst(0, "10m"));
        Assert.Equal(0.01, g.rxConstVal[0], 12);
        // Text with no readable number fails. The text is still stored, and the value keeps its
        // default 0.
        Assert.False(g.convertPrefixConst(1, "vth"));
        Assert.Equal(new[] { "10m", "vth" }, g.rxConstStr);
        Assert.Equal(0.0, g.rxConstVal[1]);
    }
}
