/*
 * The settings dialog of Tool > Settings: the display language only (ja-JP or en-US, the two values
 * UserSetting.readLang accepts). On OK with a changed language it stores and saves the setting, sets
 * CurrentUICulture and reports isChanged; the caller then reapplies the main window's resources.
 * Its own captions follow the program's rule: ja-JP shows Japanese, anything else English.
 */
namespace MELLATIX
{
	using System;
	using System.Globalization;
	using System.Threading;
	using System.Windows.Forms;

	public class DLGSettingForm : Form
	{
		public bool isChanged;

		private static readonly string[] LANGS = { "ja-JP", "en-US" };

		private UserSetting setting;
		private CMessage messageLang;
		private ComboBox langComboBox;

		public DLGSettingForm(UserSetting setting, CMessage mLang)
		{
			this.setting = setting;
			this.messageLang = mLang;
			this.isChanged = false;
			bool ja = this.isJapanese(this.currentLang());

			Label langLabel = new Label();
			langLabel.Text = ja ? "言語" : "Language";
			langLabel.SetBounds(12, 15, 80, 20);
			this.langComboBox = new ComboBox();
			this.langComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.langComboBox.Items.AddRange(new object[] { "日本語", "English" });
			this.langComboBox.SelectedIndex = ja ? 0 : 1;
			this.langComboBox.SetBounds(100, 12, 150, 21);
			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.SetBounds(94, 52, 75, 25);
			okButton.Click += new EventHandler(this.okButton_Click);
			Button cancelButton = new Button();
			cancelButton.Text = ja ? "キャンセル" : "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(175, 52, 75, 25);

			this.Text = ja ? "設定" : "Settings";
			this.ClientSize = new System.Drawing.Size(262, 89);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
			this.Controls.AddRange(new Control[] { langLabel, this.langComboBox, okButton, cancelButton });
		}

		// setting.lang, or else the current UI culture
		private string currentLang()
		{
			return String.IsNullOrEmpty(this.setting.lang) ? Thread.CurrentThread.CurrentUICulture.Name : this.setting.lang;
		}

		private bool isJapanese(string lang)
		{
			return lang.Equals("ja-JP");
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			string choice = LANGS[this.langComboBox.SelectedIndex];
			// Only a change of the shown language counts: applyLanguage toggles the graph list header blindly.
			if (this.isJapanese(choice) != this.isJapanese(this.currentLang())) {
				this.setting.lang = choice;
				this.setting.save(this.messageLang);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(choice);
				this.isChanged = true;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
