/*
 * Checks the licence side of the program. It covers refusal with no licence file or an unreadable
 * one, empty decryption results, the adapter list in a licence request file, and the news text of
 * the information dialog with and without a server. WhenModal takes over from TestWindow's
 * answerer: a timer hands each new modal window to a callback, and disposing it turns the answerer
 * back on. Field reads private fields by reflection and walks up the base types, so fields inside
 * dialog classes can be reached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELLATIX;
using Xunit;

public class LicenceTests
{
    /// <summary>
    /// Field lookups cover both public and private instance fields.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    static object Field(object o, string name)
    {
        // Climbs the base types until one declares the field, so fields inherited from framework
        // classes can be read.
        Type t = o.GetType();
        while (t.GetField(name, Any) == null) t = t.BaseType;
        return t.GetField(name, Any).GetValue(o);
    }

    /// <summary>
    /// The caller's source path is filled in at compile time, so this returns the folder of this
    /// source file.
    /// </summary>
    static string Here([CallerFilePath] string file = "") => Path.GetDirectoryName(file);

    // Hands each modal window (message box, file dialog) that opens on this thread to act once.
    // Hands each modal dialog to act, in place of TestWindow's answerer, until disposed.
    static IDisposable WhenModal(Action<Form> act)
    {
        HashSet<Form> seen = new HashSet<Form>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        // The open form list is copied before acting because act may close forms, and the seen set
        // makes sure each form is acted on only once.
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f.Modal && seen.Add(f)) act(f); };
        // Disposing the returned timer turns TestWindow's answerer back on.
        timer.Disposed += (s, e) => TestWindow.Answering = true;
        TestWindow.Answering = false;
        timer.Start();
        return timer;
    }

    [Fact]
    public void LicenceCheckRefusesWithoutFileAndWithGarbageFile()
    {
        // The invariant culture gives English dialog labels, matching No license.
        Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        string dir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "licenses");
        string lic = Path.Combine(dir, "mellatix.lic");
        // made records whether the licenses folder was absent, so only a folder created here is
        // removed.
        bool made = !Directory.Exists(dir);
        try
        {
            using (CMessage msg = new CMessage())
            using (WhenModal(f => f.Close()))
            {
                // There are two cases: null writes no file, and the other writes text that is not
                // a valid licence.
                foreach (string text in new[] { null, "# not a licence\n07bm90IGEgbGljZW5jZQ==\n" })
                {
                    if (text != null) { Directory.CreateDirectory(dir); File.WriteAllText(lic, text); }
                    CLicenseData data = new CLicenseData();
                    data.checkLicenseCode(msg);
                    // In both cases the application stays disabled, and the licence dialog shows
                    // No license with an empty end date.
                    Assert.False(data.isEnabledApp());
                    using (DLGLicenseForm form = new DLGLicenseForm(data, msg))
                    {
                        Assert.Equal("No license", ((Label)Field(form, "labelLicenseMode")).Text);
                        Assert.Equal("", ((Label)Field(form, "labelEndDate")).Text);
                    }
                }
            }
        }
        finally
        {
            File.Delete(lic);
            if (made && Directory.Exists(dir)) Directory.Delete(dir);
        }
    }

    [Fact]
    public void DecryptGivesEmptyTextForWhatItCannotDecrypt()
    {
        using (solvaTra.CLicenseCodeCpp code = new solvaTra.CLicenseCodeCpp())
        {
            MethodInfo decrypt = typeof(solvaTra.CLicenseCodeCpp).GetMethod("decrypt", Any);
            // Empty, short, unreadable and line-broken inputs all decrypt to an empty string.
            foreach (string text in new[] { "", "x", "07bm90IGEgbGljZW5jZQ==", "12AAAA\r\nAAAA" })
                Assert.Equal("", decrypt.Invoke(code, new object[] { text }));
            // Reading the same text as an encrypted licence fails.
            Assert.False(code.readEncryptedTextCpp("07bm90IGEgbGljZW5jZQ=="));
        }
    }

    [Fact]
    public void RequestFileListsTheAdaptersOfTheStandIn()
    {
        // A registry folder under the temp path is used when none is set. The registry.sh script
        // from the stubs folder is then run and waited for before the dialog is built.
        if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "mellatix-registry"));
        Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(Here(), "..", "..", "stubs", "registry.sh") + "\"") { UseShellExecute = false }).WaitForExit();
        string path = Path.Combine(Path.GetTempPath(), "request-" + Guid.NewGuid() + ".txt");
        Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        try
        {
            using (CMessage msg = new CMessage())
            using (DLGLicenseForm form = new DLGLicenseForm(new CLicenseData(), msg))
            {
                FileDialog dialog = (FileDialog)Field(form, "saveReqDialog");
                using (WhenModal(f =>
                {
                    // Any other modal window is closed. The save dialog's own form gets the path
                    // typed into its file name box and its save button pressed.
                    if (f != Field(dialog, "form")) { f.Close(); return; }
                    ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                    ((Button)Field(dialog, "openSaveButton")).PerformClick();
                }))
                    typeof(DLGLicenseForm).GetMethod("requestButton_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            // The request file is read as Shift_JIS.
            string request = File.ReadAllText(path, Encoding.GetEncoding("shift_jis"));
            // Every adapter with a MAC address must appear with a Name line and a MACAddress line,
            // each ending in a line break.
            foreach (ManagementObject adapter in new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter WHERE MACAddress is not null").Get())
            {
                Assert.Contains("Name = " + adapter["Name"] + Environment.NewLine, request);
                Assert.Contains("MACAddress = " + adapter["MACAddress"] + Environment.NewLine, request);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void InfoDialogShowsTheNewsPageForTheLanguageAndTheErrorWithoutServer()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        // The program asks its proxy for the news page, so the local server stands as the proxy.
        System.Net.Sockets.TcpListener server = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
        server.Start();
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
        try
        {
            using (CMessage msg = new CMessage())
            using (WhenModal(f => f.Close()))
            {
                // The server answers one connection on a worker thread while the dialog is built
                // on this thread.
                Task.Run(() =>
                {
                    using (System.Net.Sockets.TcpClient client = server.AcceptTcpClient())
                    using (Stream stream = client.GetStream())
                    {
                        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                        // The request line holds the requested URL. The space after ja-JP makes
                        // the lang value match exactly.
                        string request = reader.ReadLine();
                        // Header lines are skipped up to the blank line that ends them.
                        while (reader.ReadLine() != "") { }
                        byte[] page = Encoding.GetEncoding("shift_jis").GetBytes("<html><body>" + (request.Contains("?lang=ja-JP ") ? "お知らせ" : "News") + "</body></html>");
                        // An HTTP/1.0 reply with a Content-Length tells the client where the
                        // Shift_JIS body ends.
                        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + page.Length + "\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(page, 0, page.Length);
                    }
                });
                // The Japanese UI culture makes the program ask for the ja-JP page, so the
                // Japanese news text appears.
                using (DLGHelpForm form = new DLGHelpForm("", msg))
                    Assert.Equal("お知らせ", ((TextBox)Field(form, "newsTextBox")).Text);
                // With the listener stopped, the next dialog cannot connect and shows the web info
                // error in red.
                server.Stop();
                using (DLGHelpForm form = new DLGHelpForm("", msg))
                {
                    TextBox news = (TextBox)Field(form, "newsTextBox");
                    Assert.Equal(msg.getString("HelpE0001_webInfo"), news.Text);
                    Assert.Equal(Color.Red, news.ForeColor);
                }
            }
        }
        finally
        {
            // Stop is called again here for the case where an assertion failed earlier, and the
            // culture and proxy are restored.
            server.Stop();
            Thread.CurrentThread.CurrentUICulture = culture;
            WebRequest.DefaultWebProxy = proxy;
        }
    }
}
