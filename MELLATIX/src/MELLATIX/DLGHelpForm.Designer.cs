namespace MELLATIX
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Net;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Text;
	using System.Threading;
	using System.Resources;
	using System.Windows.Forms;

	public partial class DLGHelpForm : Form
	{
		public DLGHelpForm(string preReleaseVersionNumber, CMessage messageLang)
		{
			bool constructed = false;
			try
			{
				this.InitializeComponent();
				if (preReleaseVersionNumber.Equals(""))
				{
					this.labelRevision.Text = preReleaseVersionNumber;
				}
				else
				{
					this.labelRevision.Text = "Revision : " + preReleaseVersionNumber;
				}
				string[] versionParts = Application.ProductVersion.Split(new char[] { '.' });
				string separator = ".";
				string version = string.Concat(string.Concat(string.Concat(string.Concat(versionParts[0], separator), versionParts[1]), separator), versionParts[2]);
				this.labelVersion.Text = "Version : " + version;
				string webInfo = this.getWebInfo();
				if (webInfo != "0x09")
				{
					this.newsTextBox.Text = webInfo;
					this.newsTextBox.ForeColor = Color.Black;
					constructed = true;
					return;
				}
				this.newsTextBox.ForeColor = Color.Red;
				this.newsTextBox.Text = messageLang.getString("HelpE0001_webInfo");
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

        private void closeBtn_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private string getWebInfo()
		{
			HttpWebResponse httpWebResponse;
			string webInfo = null;
			httpWebResponse = null;
			try
			{
				try
				{
					string url = "http://www.vendor-site.example/cgi-bin/mellatix-topic-m/newtopic.php";
					if (Thread.CurrentThread.CurrentUICulture.Name.Equals("ja-JP"))
					{
						url = url + "?lang=ja-JP";
					}
					string[] versionParts = Application.ProductVersion.Split(new char[] { '.' });
					HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
					string separator = ".";
					request.UserAgent = string.Concat(new object[] { "ELRAVO v", versionParts[0], separator, versionParts[1], separator, versionParts[2], " Browser" });
					request.Timeout = 20000;
					httpWebResponse = request.GetResponse() as HttpWebResponse;
					if (httpWebResponse.StatusCode == HttpStatusCode.OK)
					{
						string page = (new StreamReader(httpWebResponse.GetResponseStream(), Encoding.GetEncoding("shift_jis"))).ReadToEnd();
						int bodyStart = page.IndexOf("<body>") + 6;
						int bodyEnd = page.IndexOf("</body>");
						webInfo = page.Substring(bodyStart, bodyEnd - bodyStart);
					}
				}
				catch (WebException webException)
				{
					webInfo = "0x09";
					Util.showErrorMessage("最新情報の取得に失敗しました。");
					Debug.WriteLine(webException.Message);
				}
				catch (Exception exception)
				{
					webInfo = "0x09";
					Util.showErrorMessage("最新情報の取得に失敗しました。");
					Debug.WriteLine(exception.Message);
				}
			}
			finally
			{
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
			}
			return webInfo;
		}

        private void homepageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.homepageLinkLabel.LinkVisited = true;
			// Mono's Process.Start does not hand a URL on to the desktop (Win32Exception); xdg-open opens it.
			Process.Start("xdg-open", this.homepageLinkLabel.Text);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DLGHelpForm));
			this.label1 = new Label();
			this.label2 = new Label();
			this.labelVersion = new Label();
			this.label3 = new Label();
			this.labelRevision = new Label();
			this.closeBtn = new Button();
			this.homepageLinkLabel = new LinkLabel();
			this.newsTextBox = new TextBox();
			this.pictureBox3 = new PictureBox();
			this.label4 = new Label();
			((ISupportInitialize)this.pictureBox3).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.labelVersion, "labelVersion");
			this.labelVersion.Name = "labelVersion";
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			resources.ApplyResources(this.labelRevision, "labelRevision");
			this.labelRevision.ForeColor = Color.Red;
			this.labelRevision.Name = "labelRevision";
			this.closeBtn.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.closeBtn, "closeBtn");
			this.closeBtn.Name = "closeBtn";
			this.closeBtn.UseVisualStyleBackColor = true;
			this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
			resources.ApplyResources(this.homepageLinkLabel, "homepageLinkLabel");
			this.homepageLinkLabel.Name = "homepageLinkLabel";
			this.homepageLinkLabel.TabStop = true;
			this.homepageLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.homepageLinkLabel_LinkClicked);
			this.newsTextBox.BackColor = SystemColors.Control;
			this.newsTextBox.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.newsTextBox, "newsTextBox");
			this.newsTextBox.Name = "newsTextBox";
			this.newsTextBox.ReadOnly = true;
			this.newsTextBox.TabStop = false;
			this.pictureBox3.BackColor = SystemColors.Control;
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeBtn;
			this.Controls.Add(this.label4);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.newsTextBox);
			this.Controls.Add(this.homepageLinkLabel);
			this.Controls.Add(this.closeBtn);
			this.Controls.Add(this.labelRevision);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DLGHelpForm";
			((ISupportInitialize)this.pictureBox3).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private Label label1;
		private Label label2;
		private Label labelVersion;
		private Label label3;
		private Label labelRevision;
		private Button closeBtn;
		private LinkLabel homepageLinkLabel;
		private TextBox newsTextBox;
		private PictureBox pictureBox3;
		private Label label4;
		private System.ComponentModel.Container components;
	}
}
