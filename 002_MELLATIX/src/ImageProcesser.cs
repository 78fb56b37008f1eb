using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using MELLATIX;

public class ImageProcesser {
    private int averageR;
    private int averageG;
    private int averageB;

    public Bitmap readImageFile(string filePath, CMessage mLang)
    {
        System.IO.FileStream fs = null;
        System.Drawing.Bitmap bitmap = null;
        try {
            fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            bitmap = (Bitmap)System.Drawing.Image.FromStream(fs);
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


    public bool saveImageFile(Bitmap bmp, string filePath, int filterIndex, CMessage mLang)
    {
        bool result = true;
        Bitmap imageTmp = new Bitmap(bmp);
        try {
            switch (filterIndex) {//選択したファイルを出力
                case 1://bitmap
                    {
                        imageTmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    }
                case 2://PNG
                    {
                        imageTmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    }
                case 3://JPEG
                    {
                        imageTmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    }
                case 4://GIF
                    {
                        imageTmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                    }
                case 5:
                    {
                        imageTmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    }
                default://bitmap
                    {
                        imageTmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Bmp);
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

        if (detIn == -1) {
            return detOut;
        }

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
    public int getArrayMax(int[] intArray)
    {
        int check = 0, i, num4 = intArray.Length;
        for (i = 0; i < num4; i++) {
            int num3 = intArray[i];
            check = (num3 <= check) ? check : num3;
        }
        return check;
    }

    public int detectBackColor(Bitmap bmp, ValueType rect, int algorithm) { throw new NotImplementedException("4-image-area-drawing.md"); }
    public bool detectCorner(CGraphData graph, CMessage mLang, ValueType rect, int xDetectNum, int yDetectNum, bool isDetectCorner, bool inFrame) { throw new NotImplementedException("4-image-area-drawing.md"); }
    public void decideForeBack(Bitmap bwBmp, Bitmap srcBmp, ValueType rect, decimal threshold) { throw new NotImplementedException("4-image-area-drawing.md"); }
}
