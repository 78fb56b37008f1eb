/*
 * Checks image handling on a generated 200x150 graph picture: splitting background from curve,
 * finding the frame, rotating, drawing a trace at a scale, trimming and mirroring. The image
 * routines are called on ImageProcesser directly. The window tests drive MainForm's private
 * methods and fields through TestWindow, on either a bare form or one started by TestWindow.Start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class ImageTests
{
    // White 200x150 image, black frame (20,15)-(180,130), a blue curve inside.
    static Bitmap graphImage()
    {
        Bitmap bmp = new Bitmap(200, 150);
        using (Graphics g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            // DrawRectangle covers width + 1 by height + 1 pixels, so the frame edges lie at x 20
            // and 180 and at y 15 and 130.
            g.DrawRectangle(Pens.Black, 20, 15, 160, 115);
            // The curve runs from (30,120) to (170,40). At x = 100 it is at y = 120 - 70 * 80 /
            // 140 = 80, the pixel later checked as curve.
            g.DrawLine(new Pen(Color.Blue, 2), 30, 120, 170, 40);
        }
        return bmp;
    }

    [Fact]
    public void BackgroundTurnsWhiteAndCurveBlack()
    {
        ImageProcesser proc = new ImageProcesser();
        Bitmap src = graphImage();
        Bitmap bw = new Bitmap(src);
        int group = proc.detectBackColor(src, Rectangle.Empty, 0);
        Assert.InRange(group, 1, 15);
        // The group found by detectBackColor is multiplied by 48 before decideForeBack gets it. bw
        // is a copy, so the source image stays unchanged for reading.
        proc.decideForeBack(bw, src, Rectangle.Empty, group * 48);
        // (100,110) lies inside the frame and below the curve, so it is background.
        Assert.Equal(Color.White.ToArgb(), bw.GetPixel(100, 110).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), bw.GetPixel(100, 80).ToArgb());
    }

    [Fact]
    public void FrameOfGeneratedImageIsDetected()
    {
        ImageProcesser proc = new ImageProcesser();
        CGraphData graph = new CGraphData("g");
        graph.mBmpBW = graphImage();
        using (CMessage msg = new CMessage())
        {
            Assert.True(proc.detectCorner(graph, msg, Rectangle.Empty, 70, 70, true, false));
        }
        // The detected frame matches the drawn edges, and the axis lists include the left edge x
        // 20 and the bottom edge y 130.
        Assert.Equal(RectangleF.FromLTRB(20, 15, 180, 130), graph.mFrameRect);
        Assert.Contains(20, graph.xAxis);
        Assert.Contains(130, graph.yAxis);
    }

    [Fact]
    public void RotatingBy90SwapsWidthAndHeight()
    {
        MELLATIX.MainForm form = new MELLATIX.MainForm();
        form.graphData = new CGraphData("g");
        form.graphData.mBmp = graphImage();
        form.graphData.angle = 90;
        TestWindow.Call(form, "rotateGraph");
        Bitmap rotated = (Bitmap)TestWindow.Get(form, "scaledBmp");
        // A quarter turn makes the 200x150 image 150x200.
        Assert.Equal(new Size(150, 200), rotated.Size);
    }

    [Fact]
    public void DrawGraphDrawsTheTraceInItsColour()
    {
        MELLATIX.MainForm form = new MELLATIX.MainForm();
        CGraphData graph = new CGraphData("g");
        graph.initTraceData();
        graph.mBmp = new Bitmap(100, 80);
        int[] trace = new int[100];
        for (int x = 0; x < 100; x++)
        {
            // The trace holds y 40 for x 10..89 and -1, meaning no point, everywhere else.
            trace[x] = (x >= 10 && x < 90) ? 40 : -1;
        }
        graph.mTraces = new int[][] { trace };
        graph.scale = 2.0;
        form.graphData = graph;
        TestWindow.Set(form, "scaledBmp", new Bitmap(200, 160));
        ((CheckBox)TestWindow.Get(form, "traceLineMCheckBox")).Checked = true;
        TestWindow.Call(form, "drawGraph", true);
        Bitmap shown = (Bitmap)((PictureBox)TestWindow.Get(form, "pictGraph")).Image;
        // At scale 2 the point x 50, y 40 lands on (100,80) and is drawn red. (10,80) comes from x
        // 5, which has no point.
        Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(100, 80).ToArgb());
        Assert.NotEqual(Color.Red.ToArgb(), shown.GetPixel(10, 80).ToArgb());
    }

    [Fact]
    public void TrimmingKeepsTheChosenRectangle()
    {
        MELLATIX.MainForm form = TestWindow.Start();
        TestWindow.Call(form, "loadImageBmp", graphImage());
        // Loading detects the frame and takes it as the adjusting rectangle.
        Assert.Equal(new Rectangle(20, 15, 160, 115), TestWindow.Get(form, "adjustingRect"));
        TestWindow.Call(form, "gTrimmingMenuItem_Click", form, EventArgs.Empty);
        TestWindow.Set(form, "adjustingRect", new Rectangle(25, 20, 100, 90));
        // The rectangle is changed between two clicks of the trimming item. After the second click
        // the image is cut to that rectangle and the item text reads Trimming.
        TestWindow.Call(form, "gTrimmingMenuItem_Click", form, EventArgs.Empty);
        Bitmap trimmed = form.graphData.mBmp;
        Assert.Equal(new Size(100, 90), trimmed.Size);
        Assert.Equal(Color.White.ToArgb(), trimmed.GetPixel(0, 0).ToArgb());
        // Trimmed (0,0) is source (25,20), which is background. Trimmed (75,60) is source
        // (100,80), which is on the curve.
        Assert.Equal(Color.Blue.ToArgb(), trimmed.GetPixel(75, 60).ToArgb());
        Assert.Equal("Trimming", ((ToolStripMenuItem)TestWindow.Get(form, "gTrimmingMenuItem")).Text);
        form.Dispose();
    }

    [Fact]
    public void FlippingMirrorsTheImage()
    {
        MELLATIX.MainForm form = TestWindow.Start();
        TestWindow.Call(form, "loadImageBmp", graphImage());
        TestWindow.Answer = DialogResult.OK;
        // TestWindow answers the flip's dialog with OK.
        TestWindow.Call(form, "flipGraph", true);
        // Mirroring maps x to 199 - x, so the frame from 20 to 180 becomes 19 to 179 with the same
        // width.
        Assert.Equal(new RectangleF(19, 15, 160, 115), form.graphData.mFrameRect);
        Assert.Equal(Color.Blue.ToArgb(), form.graphData.mBmp.GetPixel(199 - 100, 80).ToArgb());
        form.Dispose();
    }
}
