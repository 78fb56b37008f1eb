using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MELLATIX;
using Xunit;

public class ViewsTests
{
    // The window's resources: setCompoLocation places controls by their sizes (it looped on zero sizes), and the
    // texts the code compares or removes by value match the message texts and project type names.
    [Fact]
    public void MainFormLayoutAndComparedTextsComeFromTheResources()
    {
        using (MainForm form = new MainForm())
        {
            BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
            T get<T>(string name) => (T)typeof(MainForm).GetField(name, f).GetValue(form);
            typeof(MainForm).GetMethod("setCompoLocation", f).Invoke(form, null);

            CMessage message = get<CMessage>("messageLang");
            Assert.Equal(new[] { "ELRAVO-G", "ELRAVO-X", "ISO7637-2" }, get<ComboBox>("typeComboBox").Items.Cast<string>());
            Assert.Equal(message.getString("TraB0003_connectstart"), get<Button>("connectLineButton").Text);
            Assert.Equal(message.getString("TraB0002_addtrace"), get<Button>("addTraceButton").Text);
            Assert.Equal(message.getString("TrimM0001_starttrim"), get<ToolStripMenuItem>("gTrimmingMenuItem").Text);
            bool ja = Thread.CurrentThread.CurrentUICulture.Name == "ja-JP";
            Assert.Equal(ja ? "グラフ名" : "Graph Name", get<ColumnHeader>("columnHeader2").Text);
            Assert.True(get<Label>("partTraceLabel").Right <= get<Button>("leftRetryButton").Left);
            Assert.True(get<Panel>("pictPanel").AutoScroll);
            Assert.Equal(PictureBoxSizeMode.AutoSize, get<PictureBox>("pictGraph").SizeMode);
        }
    }
}
