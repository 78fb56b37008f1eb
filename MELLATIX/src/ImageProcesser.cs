/*
 * Loads and saves bitmaps, works out a background colour and a colour-distance threshold, paints a
 * black-and-white mask from them, and finds axis and frame lines in that mask by counting dark
 * pixels per column and per row. detectBackColor stores the background colour in the averageR/G/B
 * fields, and colorDistance and decideForeBack read it from there, so detectBackColor must run on
 * the same instance before decideForeBack. detectCorner reads graph.mBmpBW and hands its column
 * and row counts to getArrayMax and detectFrameLine. All pixel access goes through readPixels, and
 * all region handling goes through getRegion.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using MELLATIX;

public class ImageProcesser {
    /// <summary>
    /// Background colour, 0..255 a channel, set by detectBackColor and read by colorDistance. Until
    /// detectBackColor runs, all three are 0, so distances are measured from black.
    /// </summary>
    private int averageR;
    private int averageG;
    private int averageB;

    /// <summary>
    /// Returns a Bitmap that no longer depends on the file, because the stream is closed in finally
    /// once the copy exists. On any failure it shows a localized message and returns null, so
    /// callers must check the result.
    /// </summary>
    public Bitmap readImageFile(string filePath, CMessage mLang)
    {
        System.IO.FileStream fs = null;
        System.Drawing.Bitmap bitmap = null;
        try {
            fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(fs)) {
                bitmap = new Bitmap(image); // a copy: the image read from a stream needs that stream open
            }
        }
        catch (System.IO.FileNotFoundException ex) {
            Debug.WriteLine(filePath + Environment.NewLine + ex.Message + "File not found!");
            Util.showErrorMessage(mLang.getString("TraE0002_nonfile"));
        }
        catch (System.OutOfMemoryException ex) {
            Debug.WriteLine(filePath + Environment.NewLine + ex.Message + "File Format Error(OutOfMemoryExceprion)");
            Util.showErrorMessage(mLang.getString("TraE0003_unsupported"));
        }
        catch (System.ArgumentException ex) {
            Debug.WriteLine(filePath + Environment.NewLine + ex.Message + "File Format Error(ArgumentException)");
            Util.showErrorMessage(mLang.getString("TraE0003_unsupported"));
        }
        catch (System.Exception ex) {
            Debug.WriteLine(filePath + Environment.NewLine + ex.Message + "Exception!");
            Util.showErrorMessage(ex.Message + Environment.NewLine + mLang.getString("TraE0004_readagain"));
        }
        finally {
            if (fs != null) {
                fs.Close();
            }
        }
        return bitmap;
    }


    /// <summary>
    /// Writes a copy of bmp to filePath in the format chosen by filterIndex. It returns false after
    /// showing a message if saving fails, and the copy is disposed in every case. FileMode.Create
    /// truncates an existing file before Save runs.
    /// </summary>
    public bool saveImageFile(Bitmap bmp, string filePath, int filterIndex, CMessage mLang)
    {
        bool result = true;
        Bitmap imageTmp = new Bitmap(bmp);
        try {
            // through a stream: libgdiplus's Bitmap.Save(path) does not map the \ in the path (MONO_IOMAP)
            using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
            switch (filterIndex) {//選択したファイルを出力
                case 1://bitmap
                    {
                        imageTmp.Save(fs, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    }
                case 2://PNG
                    {
                        imageTmp.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    }
                case 3://JPEG
                    {
                        imageTmp.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    }
                case 4://GIF
                    {
                        imageTmp.Save(fs, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                    }
                case 5:
                    {
                        imageTmp.Save(fs, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    }
                default://bitmap
                    {
                        imageTmp.Save(fs, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    }
            }

        }
        catch (System.ArgumentNullException e) {
            Util.showErrorMessage(mLang.getString("TraE0014_imgnull") + Environment.NewLine + e.Message);
            result = false;
        }
        catch (Exception e) {
            Util.showErrorMessage(mLang.getString("TraE0015_imgexception") + Environment.NewLine + e.Message);
            result = false;
        }
        finally {
            if (imageTmp != null) {
                imageTmp.Dispose();
            }
        }
        return result;
    }

    /// <summary>
    /// Scans perLines from the front (stepNum &gt; 0) or from the back (stepNum &lt; 0) for the
    /// first run of entries at or above detect, and returns the middle index of that run. It
    /// returns -1 if no entry reaches detect. detectCorner calls it with 1 and -1.
    /// </summary>
    public int detectFrameLine(int[] perLines, int detect, int stepNum)
    {
        int start, end, i, detIn = -1, detOut = -1;
        float idx;

        if (stepNum < 0) {
            start = perLines.Length - 1;
            end = -1;
        }
        else {
            start = 0;
            end = perLines.Length;
        }

        // detOut holds the first index of the run and detIn the latest one. The first entry below
        // detect after the run has started ends the scan, so later runs are ignored.
        for (i = start; i != end; i = stepNum + i) {
            if (perLines[i] >= detect) {
                if (detOut == -1) {
                    detOut = i;
                    continue;
                }
                detIn = i;
            }
            else if (detOut != -1) {
                break;
            }
        }
        Debug.WriteLine("start~end:" + start + " ~ " + end);
        Debug.WriteLine("in :" + detIn);
        Debug.WriteLine("out:" + detOut);
        if (detOut == -1) {
            return -1;
        }

        // A run of a single entry returns that entry.
        if (detIn == -1) {
            return detOut;
        }

        // An odd sum puts the midpoint between two entries, and it is rounded toward detIn. A
        // forward run 3..6 gives 9*0.5 = 4.5, plus 0.5 = 5. A backward run 6..3 gives 4.5 minus
        // 0.5 = 4. A run 3..5 gives 4 in either direction.
        int m = detIn + detOut;
        idx = m * 0.5f;
        if ((m % 2) != 0) {
            if (stepNum < 0) {
                idx -= 0.5f;
            }
            else {
                idx += 0.5f;
            }
        }
        return (int)idx;

    }
    /// <summary>
    /// max starts at 0, so an empty array, or one holding only negative values, returns 0.
    /// </summary>
    public int getArrayMax(int[] intArray)
    {
        int max = 0, i, length = intArray.Length;
        for (i = 0; i < length; i++) {
            int value = intArray[i];
            max = (value <= max) ? max : value;
        }
        return max;
    }

    // Pixels of bmp as 32bpp ARGB values, row by row.
    private static int[] readPixels(Bitmap bmp)
    {
        Rectangle all = new Rectangle(0, 0, bmp.Width, bmp.Height);
        int[] pixels = new int[bmp.Width * bmp.Height];
        // LockBits converts any source format to 32bpp ARGB, so callers see the same layout for
        // every image.
        System.Drawing.Imaging.BitmapData data = bmp.LockBits(all, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        // Rows are copied one at a time because Stride, the byte length of a locked row, can
        // exceed Width * 4. On little-endian machines each int then reads as 0xAARRGGBB, which the
        // shifts by 16, 8 and 0 elsewhere rely on.
        for (int y = 0; y < bmp.Height; y++) {
            System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * bmp.Width, bmp.Width);
        }
        bmp.UnlockBits(data);
        return pixels;
    }

    // The rect clipped to the image; an empty rect stands for the whole image.
    private static Rectangle getRegion(Bitmap bmp, ValueType rect, int inflate)
    {
        Rectangle all = new Rectangle(0, 0, bmp.Width, bmp.Height);
        // Anything other than a boxed Rectangle, null included, counts as empty and yields the
        // whole image.
        Rectangle r = rect is Rectangle ? (Rectangle)rect : Rectangle.Empty;
        if (r.Width <= 0 || r.Height <= 0) {
            return all;
        }
        // inflate grows each side by that many pixels, or shrinks it when negative. (10,10,100,50)
        // becomes (15,15,90,40) with -5, and (8,8,104,54) with 2, before clipping.
        r.Inflate(inflate, inflate);
        r = Rectangle.Intersect(r, all);
        // A rect lying wholly outside the image, or shrunk to nothing, also falls back to the
        // whole image.
        return (r.Width <= 0 || r.Height <= 0) ? all : r;
    }

    private int colorDistance(int argb)
    {
        // Sum of absolute channel differences from the stored background, alpha ignored, with a
        // range of 0..765. For example, (200,100,50) against (190,110,50) gives 10+10+0 = 20.
        return Math.Abs(((argb >> 16) & 0xff) - averageR) + Math.Abs(((argb >> 8) & 0xff) - averageG) + Math.Abs((argb & 0xff) - averageB);
    }

    /// <summary>
    /// Takes the most frequent colour (16 levels a channel) inside rect as the background, over
    /// every pixel (algorithm 0) or every 4th pixel of every 4th row (other values), and returns the
    /// Otsu threshold of the distances to it in groups of 48 (1..15).
    /// </summary>
    public int detectBackColor(Bitmap bmp, ValueType rect, int algorithm)
    {
        // The whole bitmap is read, although only pixels inside r are used.
        int[] pixels = readPixels(bmp);
        Rectangle r = getRegion(bmp, rect, 0);
        // There are 4096 bins because the top four bits of each channel form the 12-bit index R<<8
        // | G<<4 | B. The colour (0xF3,0x20,0x7A) falls in bin 0xF27.
        int[] bins = new int[4096];
        for (int y = r.Top; y < r.Bottom; y++) {
            for (int x = r.Left; x < r.Right; x++) {
                if (algorithm == 0 || (x % 4 == 0 && y % 4 == 0)) {
                    int c = pixels[y * bmp.Width + x];
                    bins[((c >> 12) & 0xf00) | ((c >> 8) & 0xf0) | ((c >> 4) & 0xf)]++;
                }
            }
        }
        // The strict > keeps the lowest index on ties. When no pixel was sampled, every bin is 0
        // and bin 0 wins.
        int back = 0;
        for (int i = 1; i < bins.Length; i++) {
            back = (bins[i] > bins[back]) ? i : back;
        }
        IntColor sum = new IntColor(0, 0, 0);
        int count = 0;
        int[] groups = new int[16];
        // Pass 0 averages the full colours of every pixel in r whose bin equals back, whatever
        // algorithm is. Pass 1 needs that average, through colorDistance, to sort all pixels in r
        // into 16 groups of 48 distance units each, with group 15 taking 720 and up.
        for (int pass = 0; pass < 2; pass++) {
            for (int y = r.Top; y < r.Bottom; y++) {
                for (int x = r.Left; x < r.Right; x++) {
                    int c = pixels[y * bmp.Width + x];
                    if (pass == 1) {
                        groups[Math.Min(colorDistance(c) / 48, 15)]++;
                    } else if ((((c >> 12) & 0xf00) | ((c >> 8) & 0xf0) | ((c >> 4) & 0xf)) == back) {
                        sum.r += (c >> 16) & 0xff;
                        sum.g += (c >> 8) & 0xff;
                        sum.b += c & 0xff;
                        count++;
                    }
                }
            }
            if (pass == 0) {
                // Guards the divisions for the case where no pixel in r fell into bin back.
                count = Math.Max(count, 1);
                averageR = sum.r / count;
                averageG = sum.g / count;
                averageB = sum.b / count;
            }
        }
        double total = 0, totalMean = 0;
        for (int i = 0; i < 16; i++) {
            total += groups[i];
            totalMean += i * groups[i];
        }
        // Otsu split: for each t, the groups below t form one class and groups t..15 the other,
        // and the t with the largest between-class value wins, the first one on ties. If all
        // pixels sit in one group, no split qualifies and 1 is returned. A result of 3 puts
        // distances from 144 upward in the upper class.
        int threshold = 1;
        double best = -1, w0 = 0, mean0 = 0;
        for (int t = 1; t < 16; t++) {
            w0 += groups[t - 1];
            mean0 += (t - 1) * groups[t - 1];
            double w1 = total - w0;
            if (w0 == 0 || w1 == 0) {
                continue;
            }
            double d = mean0 / w0 - (totalMean - mean0) / w1;
            double between = w0 * w1 * d * d;
            if (between > best) {
                best = between;
                threshold = t;
            }
        }
        return threshold;
    }

    /// <summary>
    /// Finds the frame of the graph in graph.mBmpBW from the black pixels per column and row:
    /// xDetectNum / yDetectNum percent of the fullest column / row mark an axis line. Fills
    /// graph.xAxis / yAxis and, when isDetectCorner, graph.mFrameRect; inFrame looks inside rect.
    /// </summary>
    public bool detectCorner(CGraphData graph, CMessage mLang, ValueType rect, int xDetectNum, int yDetectNum, bool isDetectCorner, bool inFrame)
    {
        // Returns false when no black-and-white image is present, leaving xAxis, yAxis and
        // mFrameRect untouched.
        Bitmap bmp = graph.mBmpBW;
        if (bmp == null) {
            return false;
        }
        // Corner detection shrinks rect by 5 px a side and axis detection grows it by 2. Without
        // inFrame, the empty rect makes the whole image the region whatever the inflate.
        Rectangle r = getRegion(bmp, inFrame ? rect : Rectangle.Empty, isDetectCorner ? -5 : 2);
        int[] pixels = readPixels(bmp);
        int[] colCnt = new int[r.Width];
        int[] rowCnt = new int[r.Height];
        for (int y = r.Top; y < r.Bottom; y++) {
            for (int x = r.Left; x < r.Right; x++) {
                int c = pixels[y * bmp.Width + x];
                // A pixel counts as dark when R+G+B is under 384, an average below 128, and it
                // adds to both its column and its row.
                if (((c >> 16) & 0xff) + ((c >> 8) & 0xff) + (c & 0xff) < 384) {
                    colCnt[x - r.Left]++;
                    rowCnt[y - r.Top]++;
                }
            }
        }
        // A line shorter than half the region is no axis or frame line (int.MaxValue: none).
        int thrX = (getArrayMax(colCnt) * 2 < r.Height) ? int.MaxValue : Math.Max(getArrayMax(colCnt) * xDetectNum / 100, 1);
        int thrY = (getArrayMax(rowCnt) * 2 < r.Width) ? int.MaxValue : Math.Max(getArrayMax(rowCnt) * yDetectNum / 100, 1);
        System.Collections.Generic.List<int> axis = new System.Collections.Generic.List<int>();
        for (int i = 0; i < colCnt.Length; i++) {
            if (colCnt[i] >= thrX) {
                // Indexes are offset by r.Left here and by r.Top for rows, so xAxis and yAxis hold
                // image coordinates.
                axis.Add(i + r.Left);
            }
        }
        graph.xAxis = axis.ToArray();
        axis.Clear();
        for (int i = 0; i < rowCnt.Length; i++) {
            if (rowCnt[i] >= thrY) {
                axis.Add(i + r.Top);
            }
        }
        graph.yAxis = axis.ToArray();
        if (!isDetectCorner) {
            // Axis mode stops here and reports whether any column or row qualified.
            return graph.xAxis.Length > 0 || graph.yAxis.Length > 0;
        }
        // Each side takes the middle of the first qualifying run seen from that side. When none
        // qualifies, which includes thrX or thrY being int.MaxValue, the region edge is used.
        int left = detectFrameLine(colCnt, thrX, 1);
        int right = detectFrameLine(colCnt, thrX, -1);
        int top = detectFrameLine(rowCnt, thrY, 1);
        int bottom = detectFrameLine(rowCnt, thrY, -1);
        left = (left < 0) ? r.Left : left + r.Left;
        right = (right < 0) ? r.Right - 1 : right + r.Left;
        top = (top < 0) ? r.Top : top + r.Top;
        bottom = (bottom < 0) ? r.Bottom - 1 : bottom + r.Top;
        // If both scans land on the same single line, or cross, the pair falls back to the region
        // edges.
        if (right <= left) {
            left = r.Left;
            right = r.Right - 1;
        }
        if (bottom <= top) {
            top = r.Top;
            bottom = r.Bottom - 1;
        }
        // The coordinates are inclusive pixel positions, so right and bottom are the last pixels
        // inside the frame and its width is right - left.
        graph.mFrameRect = RectangleF.FromLTRB(left, top, right, bottom);
        return true;
    }

    /// <summary>
    /// Paints bwBmp black where the colour of srcBmp differs from the background colour found by
    /// detectBackColor by more than threshold (sum over R, G, B), else white; outside rect
    /// (inflated by 2 px, the whole image when empty) all white. srcBmp may be a scaled copy.
    /// </summary>
    public void decideForeBack(Bitmap bwBmp, Bitmap srcBmp, ValueType rect, decimal threshold)
    {
        // srcBmp is sampled nearest-neighbour onto the size of bwBmp. The region is computed on
        // bwBmp, so rect is taken in bwBmp coordinates.
        int[] src = readPixels(srcBmp);
        Rectangle r = getRegion(bwBmp, rect, 2);
        int w = bwBmp.Width, h = bwBmp.Height;
        int[] bw = new int[w * h];
        for (int y = 0; y < h; y++) {
            // The long cast keeps y * srcBmp.Height from overflowing. For example, a 200-wide
            // bwBmp over a 400-wide source maps x = 50 to source x = 100.
            int sy = (int)((long)y * srcBmp.Height / h);
            for (int x = 0; x < w; x++) {
                int c = src[sy * srcBmp.Width + (int)((long)x * srcBmp.Width / w)];
                // Uses averageR/G/B from the last detectBackColor call, and threshold is compared
                // in distance units of 0..765.
                bool fore = r.Contains(x, y) && colorDistance(c) > threshold;
                // Black is opaque 0xff000000, and white is -1, which is 0xffffffff.
                bw[y * w + x] = fore ? unchecked((int)0xff000000) : -1;
            }
        }
        Rectangle all = new Rectangle(0, 0, w, h);
        // The mask is written back in one LockBits pass, row by row, to respect Stride.
        System.Drawing.Imaging.BitmapData data = bwBmp.LockBits(all, System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        for (int y = 0; y < h; y++) {
            System.Runtime.InteropServices.Marshal.Copy(bw, y * w, data.Scan0 + y * data.Stride, w);
        }
        bwBmp.UnlockBits(data);
    }
}
