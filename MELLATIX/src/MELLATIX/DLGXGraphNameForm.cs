/*
 * Renames an X graph by choice from a fixed drop-down of the device's graph names, with the
 * current name preselected. The OK handler compares the choice with the name the dialog started
 * with and records a change only when they differ, closing the form in both cases.
 */
namespace MELLATIX
{
	using System;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// Renames an X graph by picking another graph of the project's device. OK with a name other
	/// than the current one sets isChange and newName.
	/// </summary>
	public class DLGXGraphNameForm : Form
	{
		public bool isChange;
		public string newName;

		private ComboBox nameComboBox;
		private string oldName;

		public DLGXGraphNameForm(string currentName, string deviceName, string[] graphNames)
		{
			bool isJa = Thread.CurrentThread.CurrentUICulture.Name == "ja-JP";
			this.isChange = false;
			this.newName = currentName;
			this.oldName = currentName;
			this.Text = isJa ? "グラフ名の変更" : "Change Graph Name";
			Label label = new Label();
			label.Text = (isJa ? "デバイス: " : "Device: ") + deviceName;
			label.SetBounds(12, 12, 260, 20);
			this.nameComboBox = new ComboBox();
			this.nameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.nameComboBox.SetBounds(12, 36, 260, 21);
			this.nameComboBox.Items.AddRange(graphNames);
			// IndexOf gives -1 when currentName is not among graphNames, which leaves nothing
			// selected; OK then records no change unless the user picks a name.
			this.nameComboBox.SelectedIndex = Array.IndexOf(graphNames, currentName);
			// The returned OK button is not kept, since nothing here disables it; the click
			// handler does its own check of the selection.
			Util.addOKCancelButtons(this, 70, this.okButton_Click, label, this.nameComboBox);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The comparison is ordinal and case-sensitive, so picking the current name again
			// leaves isChange false and newName equal to the old name.
			if (this.nameComboBox.SelectedItem != null && !this.nameComboBox.SelectedItem.ToString().Equals(this.oldName))
			{
				this.newName = this.nameComboBox.SelectedItem.ToString();
				this.isChange = true;
			}
			// The form closes on every path, so OK without a new name leaves the caller's fields
			// just as Cancel would.
			this.Close();
		}
	}
}
