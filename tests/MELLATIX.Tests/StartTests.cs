using System;
using System.IO;
using System.Reflection;
using Xunit;

public class StartTests
{
    [Fact]
    public void CMessageAnswersKeyWithEnglishText()
    {
        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
        using (CMessage message = new CMessage())
        {
            Assert.Equal("File not found.", message.getString("TraE0002_nonfile"));
            Assert.Equal("NoSuchKey", message.getString("NoSuchKey"));
        }
    }

    [Fact]
    public void FileManagerReadsWhatItWroteWithoutCarriageReturns()
    {
        string path = Path.GetTempFileName();
        using (CMessage message = new CMessage())
        {
            Assert.True(FileManager.writeString(path, "LANG=en-US\r\nX=1", false, "utf-8", message));
            Assert.Equal("LANG=en-US\nX=1\n", FileManager.readFile(path, message));
        }
        File.Delete(path);
    }
}
