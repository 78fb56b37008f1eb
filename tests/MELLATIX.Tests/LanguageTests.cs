/*
 * Switches the interface language through the settings dialog and checks what follows. The checks
 * cover translated menus, status text and list headers, the saved LANG line, and developer, chart
 * and export controls that stay in step with the licence and the open project. withForm points
 * UserSetting.ROOT_PATH at a temporary folder whose settings file holds the starting language,
 * starts the window, and restores the path and the UI culture afterwards. chooseLanguage answers
 * the dialog from a timer while settingMenuItem_Click is running.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MELLATIX;
using Xunit;

public class LanguageTests
{
    // Opens Tools > Settings... through settingMenuItem_Click, picks a language in the dialog and presses OK.
    private static T Field<T>(object o, string name)
    {
        // Reads an instance field, public or not, that is declared on the object's own type.
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    private static void chooseLanguage(MainForm form, int index)
    {
        // The timer polls every 100 ms, and ticks that come before the dialog exists do nothing.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) => {
            DLGSettingForm dlg = Application.OpenForms.OfType<DLGSettingForm>().FirstOrDefault();
            if (dlg == null) return;
            // The timer is stopped before acting, so the dialog is handled only once.
            timer.Stop();
            // The dialog's single combo box holds the languages. Index 0 gives Japanese, as the
            // first test shows.
            dlg.Controls.OfType<ComboBox>().Single().SelectedIndex = index;
            dlg.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        };
        timer.Start();
        // TestWindow's dialog answerer would close the dialog unchosen.
        TestWindow.Answering = false;
        // Answering is turned back on in finally, even when the invoked handler throws.
        try {
            typeof(MainForm).GetMethod("settingMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        } finally {
            TestWindow.Answering = true;
        }
    }

    private static void withForm(string lang, Action<MainForm, string> job)
    {
        string oldRoot = UserSetting.ROOT_PATH;
        CultureInfo oldCulture = Thread.CurrentThread.CurrentUICulture;
        // The folder name is unique per run, and the trailing slash lets the settings file name be
        // appended directly.
        string root = Path.Combine(Path.GetTempPath(), "lang-" + Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(root);
        // This settings file makes the window start in the given language.
        File.WriteAllText(root + UserSetting.SETTINGS_FILE, "LANG=" + lang + "\r\n");
        UserSetting.ROOT_PATH = root;
        try {
            using (MainForm form = TestWindow.Start()) {
                job(form, root + UserSetting.SETTINGS_FILE);
            }
        } finally {
            UserSetting.ROOT_PATH = oldRoot;
            // A switch changes the thread's UI culture, so the old culture is put back for later
            // tests.
            Thread.CurrentThread.CurrentUICulture = oldCulture;
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void SettingsSwitchToJapaneseTranslatesMenusAndStatusAndSavesLang()
    {
        withForm("en-US", (form, ini) => {
            // Switching from English to Japanese translates the menu, the status box and the graph
            // name header, and saves the choice as LANG=ja-JP.
            chooseLanguage(form, 0);
            Assert.Equal("ツール", Field<ToolStripMenuItem>(form, "gToolMenuItem").Text);
            Assert.Equal("プロジェクトを編集してください。", Field<TextBox>(form, "InfoTextBox").Text);
            Assert.Equal("グラフ名", Field<ColumnHeader>(form, "columnHeader2").Text);
            Assert.Contains("LANG=ja-JP", File.ReadAllText(ini));
        });
    }

    [Fact]
    public void SettingsWithTheCurrentLanguageChangesNothing()
    {
        withForm("ja-JP", (form, ini) => {
            // Choosing the language already in use leaves the header in Japanese and the culture
            // at ja-JP.
            chooseLanguage(form, 0);
            Assert.Equal("グラフ名", Field<ColumnHeader>(form, "columnHeader2").Text);
            Assert.Equal("ja-JP", Thread.CurrentThread.CurrentUICulture.Name);
        });
    }

    [Fact]
    public void DeveloperControlsFollowTheLicenceAcrossASwitch()
    {
        withForm("en-US", (form, ini) => {
            TestWindow.License(form, "enabledApp", "officialmode", "developmode");
            // A project with one graph is opened and its row selected, so the trace page can be
            // shown.
            TestWindow.Call(form, "loadRDMProj", GraphListTests.projectFile(20));
            Field<ListView>(form, "graphListView").Items[0].Selected = true;
            Field<TabControl>(form, "controlTab").SelectedIndex = 2;   // the trace page holds two of them
            TestWindow.Call(form, "setDebugLogForm");
            Control[] devControls = new[] { "debugGraphDataButton", "traceLineDCheckBox", "axisCheckBox" }.Select(n => Field<Control>(form, n)).ToArray();
            devControls[1].Visible = devControls[2].Visible = true;   // as MainForm_Load does for a developer
            chooseLanguage(form, 0);
            Assert.All(devControls, c => Assert.True(c.Visible, c.Name));
            // Once the private developmode flag is cleared, switching again must hide all three
            // controls.
            TestWindow.Set(Field<CLicenseData>(form, "licenseData"), "developmode", false);
            chooseLanguage(form, 1);
            Assert.All(devControls, c => Assert.False(c.Visible, c.Name));
        });
    }

    [Fact]
    public void ChartPanelsMosfetExportAndFrameLabelFollowTheProjectAcrossASwitch()
    {
        withForm("en-US", (form, ini) => {
            TestWindow.License(form, "enabledApp", "officialmode", "xDiscreteMode");
            CMessage message = Field<CMessage>(form, "messageLang");
            Action<CProject> openOnTracePage = p => {
                string path = Path.GetTempFileName();
                new RDProjManager().saveRDProj(p, path, message);
                TestWindow.Call(form, "loadRDMProj", path);
                Field<ListView>(form, "graphListView").Items[0].Selected = true;
                Field<TabControl>(form, "controlTab").SelectedIndex = 2;
            };
            // An ELRAVO-X MOSFET2 project whose graph is a List chart.
            CProject x = new CProject();
            x.deleteAllGraph();
            x.changeProjectType(ProjectType.X);
            x.changeDeviceName("MOSFET2");
            x.addGraph("IdVgsTemp");
            CGraphData g = x.getGraphData(0);
            g.mBmp = new System.Drawing.Bitmap(120, 80);
            g.mFrameRect = new System.Drawing.RectangleF(10, 10, 100, 60);
            // mChartType 1 is a List chart, which must show listPanel after the switch.
            g.mChartType = 1;
            openOnTracePage(x);
            chooseLanguage(form, 0);
            Assert.True(Field<Panel>(form, "listPanel").Visible);
            Assert.True(Field<ToolStripMenuItem>(form, "pExportAllGraphMOSFETToolStripMenuItem").Available);
            // The frame at (10,10) with size 100x60 is labelled by its corners, so right is 110
            // and bottom is 70.
            Assert.Equal("in(10,10)(110,70)", Field<Label>(form, "cornerNumLabel").Text);
            // An ISO7637-2 project holding the Pulse1 template, as choosing that project type adds it.
            CProject iso = new CProject();
            iso.deleteAllGraph();
            iso.changeProjectType(ProjectType.ISO7637_2);
            // The template is loaded into the ISO project with no generator, and the project is
            // then saved and opened.
            new RDProjManager().loadRDProj(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templete", "Pulse1.rdmgraph"), iso, null, Field<CLicenseData>(form, "licenseData"), message);
            openOnTracePage(iso);
            chooseLanguage(form, 1);
            // After the switch to the second language the ISO panel is shown and the list panel is
            // hidden.
            Assert.True(Field<Panel>(form, "isoPanel").Visible);
            Assert.False(Field<Panel>(form, "listPanel").Visible);
        });
    }
}
