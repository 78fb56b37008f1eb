/*
 * Checks startup and shared services. It covers an unlicensed start of MainForm and the quit
 * question of the finish menu, which is answered through TestWindow.Answer. It also covers reading
 * elravo.cfg with RXGenerator, a FileManager write and read round trip, UserSetting persistence,
 * and CMessage key lookup. Dialogs opened during these calls are closed by the TestWindow timer,
 * which records their texts in TestWindow.Messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELLATIX;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartRunsUnlicensedAndFinishAsksBeforeQuitting()
    {
        TestWindow.Messages.Clear();
        MainForm mainForm = TestWindow.Start();
        // With no licence file, startup shows this message, and the timer records it.
        Assert.Contains(TestWindow.Messages, m => m.StartsWith("License file not found."));
        Assert.False(((CLicenseData)TestWindow.Get(mainForm, "licenseData")).isEnabledApp());
        // An unlicensed start leaves the type list empty.
        Assert.Empty(((ComboBox)TestWindow.Get(mainForm, "typeComboBox")).Items);

        // Cancel on the quit question must leave the window open.
        TestWindow.Answer = DialogResult.Cancel;
        TestWindow.Call(mainForm, "finishMenuItem_Click", mainForm, EventArgs.Empty);
        Application.DoEvents();
        Assert.True(mainForm.Visible);

        TestWindow.Answer = DialogResult.OK;
        TestWindow.Messages.Clear();
        TestWindow.Call(mainForm, "finishMenuItem_Click", mainForm, EventArgs.Empty);
        Application.DoEvents();
        Assert.True(mainForm.IsDisposed);
        // Exactly one dialog appears on the second try: the quit question, and no other.
        Assert.Equal(new[] { "Quit the application?" }, TestWindow.Messages);
    }

    [Fact]
    public void ElravoCfgIsReadIntoDevicesAndGraphs()
    {
        // Starts the dialog-answering timer in case reading the file opens a message box.
        TestWindow.AnswerDialogs();
        string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "elravo.cfg");
        using (CMessage message = new CMessage())
        {
            RXGenerator generator = new RXGenerator(cfg, message);
            string[] devices = generator.getRXDeviceList();
            // Devices keep their file order: MOSFET comes before MOSFET2.
            Assert.True(Array.IndexOf(devices, "MOSFET") < Array.IndexOf(devices, "MOSFET2"));
            Assert.Contains("DIODE (not Protecting)", devices);
            Assert.Contains("IdVg", generator.getRXGraphList("MOSFET", false));
            // For MOSFET2 with true, the list has exactly these two graphs, in this order.
            Assert.Equal(new[] { "IdVgsTemp", "IdVdsVgs" }, generator.getRXGraphList("MOSFET2", true));
            Assert.Equal("IdVg", generator.getRXGraphInfo("MOSFET", "IdVg").getGraphName());
        }
    }

    [Fact]
    public void FileManagerReadsWhatItWroteWithoutCarriageReturns()
    {
        string path = Path.GetTempFileName();
        using (CMessage message = new CMessage())
        {
            Assert.True(FileManager.writeString(path, "LANG=en-US\r\nX=1", false, "utf-8", message));
            // The read text has bare LF line ends and ends with a newline, even though the written
            // text had CRLF and no final newline.
            Assert.Equal("LANG=en-US\nX=1\n", FileManager.readFile(path, message));
        }
        // The temporary file is removed after the message object is disposed.
        File.Delete(path);
    }

    [Fact]
    public void UserSettingSavesAndReadsLanguageAndBackColorAlgorithm()
    {
        using (CMessage message = new CMessage())
        {
            UserSetting setting = new UserSetting { lang = "ja-JP", backColorAlgorithm = 2 };
            setting.save(message);
            UserSetting read = new UserSetting();
            // A fresh UserSetting reads back what the first one saved; both read calls report
            // success.
            Assert.True(read.readLang(message));
            Assert.True(read.readBackColorAlgorithm(message));
            Assert.Equal("ja-JP", read.lang);
            Assert.Equal(2, read.backColorAlgorithm);
            // Writes en-US and 0 back, so later tests and runs read those values again.
            setting.lang = "en-US";
            setting.backColorAlgorithm = 0;
            setting.save(message);
        }
    }

    [Fact]
    public void CMessageAnswersKeyWithEnglishText()
    {
        // Forces the invariant UI culture so getString answers with the English text.
        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
        using (CMessage message = new CMessage())
        {
            Assert.Equal("File not found.", message.getString("TraE0002_nonfile"));
            // An unknown key comes back unchanged as its own text.
            Assert.Equal("NoSuchKey", message.getString("NoSuchKey"));
        }
    }
}
