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
			bool flag = false;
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
				string[] strArrays = Application.ProductVersion.Split(new char[] { '.' });
				string str = ".";
				string str1 = string.Concat(string.Concat(string.Concat(string.Concat(strArrays[0], str), strArrays[1]), str), strArrays[2]);
				this.labelVersion.Text = "Version : " + str1;
				string webInfo = this.getWebInfo();
				if (webInfo != "0x09")
				{
					this.newsTextBox.Text = webInfo;
					Color black = Color.Black;
					this.newsTextBox.ForeColor = black;
					flag = true;
					return;
				}
				Color red = Color.Red;
				this.newsTextBox.ForeColor = red;
				this.newsTextBox.Text = messageLang.getString("HelpE0001_webInfo");
				flag = true;
			}
			finally
			{
				if (!flag)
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
			string str = null;
			httpWebResponse = null;
			try
			{
				try
				{
					string empty = "http://www.vendor-site.example/cgi-bin/mellatix-topic-m/newtopic.php";
					if (Thread.CurrentThread.CurrentUICulture.Name.Equals("ja-JP"))
					{
						empty = empty + "?lang=ja-JP";
					}
					string[] strArrays = Application.ProductVersion.Split(new char[] { '.' });
					HttpWebRequest userAgent = WebRequest.Create(empty) as HttpWebRequest;
					string str1 = ".";
					object[] str2 = new object[] { "ELRAVO v", strArrays[0], str1, strArrays[1], str1, strArrays[2], " Browser" };
					userAgent.UserAgent = string.Concat(str2);
					userAgent.Timeout = 20000;
					httpWebResponse = userAgent.GetResponse() as HttpWebResponse;
					if (httpWebResponse.StatusCode == HttpStatusCode.OK)
					{
						string end = (new StreamReader(httpWebResponse.GetResponseStream(), Encoding.GetEncoding("shift_jis"))).ReadToEnd();
						int num1 = end.IndexOf("<body>") + 6;
						int num2 = end.IndexOf("</body>");
						str = end.Substring(num1, num2 - num1);
					}
				}
				catch (WebException webException1)
				{
					WebException webException = webException1;
					str = "0x09";
					Util.showErrorMessage("最新情報の取得に失敗しました。");
					Debug.WriteLine(webException.Message);
				}
				catch (Exception exception1)
				{
					Exception exception = exception1;
					str = "0x09";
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
			return str;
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
			Color red = Color.Red;
			this.labelRevision.ForeColor = red;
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
			Color control = SystemColors.Control;
			this.newsTextBox.BackColor = control;
			this.newsTextBox.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.newsTextBox, "newsTextBox");
			this.newsTextBox.Name = "newsTextBox";
			this.newsTextBox.ReadOnly = true;
			this.newsTextBox.TabStop = false;
			Color controlLight = SystemColors.Control;
			this.pictureBox3.BackColor = controlLight;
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
