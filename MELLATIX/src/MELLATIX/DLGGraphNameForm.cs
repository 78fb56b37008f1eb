/*
 * Renames a graph by free text. Every edit re-evaluates whether OK is enabled. The caller shows
 * the form and afterwards reads the two public fields, which keep the incoming name and false
 * unless OK was clicked.
 */
namespace MELLATIX
{
	using System;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// Renames a graph with free text. OK with a non-empty name sets isChange and newName.
	/// </summary>
	public class DLGGraphNameForm : Form
	{
		public bool isChange;
		public string newName;

		private TextBox nameTextBox;
		private Button okButton;

		public DLGGraphNameForm(string currentName, CMessage mLang)
		{
			// The captions follow the UI culture, not mLang: only "ja-JP" gives Japanese, so "ja"
			// or "en-US" show English.
			bool isJa = Thread.CurrentThread.CurrentUICulture.Name == "ja-JP";
			this.isChange = false;
			this.newName = currentName;
			this.Text = isJa ? "グラフ名の変更" : "Change Graph Name";
			Label label = new Label();
			label.Text = isJa ? "グラフ名" : "Graph name";
			label.SetBounds(12, 12, 260, 20);
			this.nameTextBox = new TextBox();
			this.nameTextBox.SetBounds(12, 36, 260, 20);
			this.nameTextBox.Text = currentName;
			this.nameTextBox.TextChanged += new EventHandler(this.nameTextBox_TextChanged);
			this.okButton = Util.addOKCancelButtons(this, 70, this.okButton_Click, label, this.nameTextBox);
			// Runs the handler once by hand so that OK starts disabled when currentName is blank.
			// Passing null arguments is fine because the handler reads neither.
			this.nameTextBox_TextChanged(null, null);
		}

		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			this.okButton.Enabled = this.nameTextBox.Text.Trim().Length > 0;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The name is stored exactly as typed, spaces included; Trim only decides whether OK
			// is enabled. For example, "  A " is accepted and kept with its spaces.
			this.newName = this.nameTextBox.Text;
			this.isChange = true;
			this.Close();
		}
	}
}
