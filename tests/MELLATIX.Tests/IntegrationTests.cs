using System;
using System.Drawing;
using System.IO;
using Xunit;

public class IntegrationTests
{
    // Save all images joins folder and name with '\'; the file must land inside the folder under MONO_IOMAP.
    [Fact]
    public void SavedImageLandsInTheFolderTheProgramJoins()
    {
        string dir = Path.Combine(Path.GetTempPath(), "mellatix-img-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        using (CMessage message = new CMessage())
        {
            Assert.True(new ImageProcesser().saveImageFile(new Bitmap(8, 6), dir + @"\" + "graph #2" + ".png", 2, message));
        }
        using (Image saved = Image.FromFile(Path.Combine(dir, "graph #2.png")))
        {
            Assert.Equal(new Size(8, 6), saved.Size);
        }
        Directory.Delete(dir, true);
    }
}
