namespace MELLATIX
{
	using System;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// Lets the user pick one graph of the project's device to add. OK with a graph selected sets
	/// isSuccess and selectedGraphName; Cancel leaves isSuccess false.
	/// </summary>
	public class DLGXGraphSelectForm : Form
	{
		public bool isSuccess;
		public string selectedGraphName;

		private ListBox graphListBox;
		private Button okButton;

		public DLGXGraphSelectForm(string deviceName, string[] graphNames)
		{
			bool isJa = Thread.CurrentThread.CurrentUICulture.Name == "ja-JP";
			this.isSuccess = false;
			this.selectedGraphName = "";
			this.Text = isJa ? "グラフの追加" : "Add Graph";
			Label label = new Label();
			label.Text = (isJa ? "デバイス: " : "Device: ") + deviceName;
			label.SetBounds(12, 12, 260, 20);
			this.graphListBox = new ListBox();
			this.graphListBox.SetBounds(12, 36, 260, 200);
			this.graphListBox.Items.AddRange(graphNames);
			if (graphNames.Length > 0)
			{
				this.graphListBox.SelectedIndex = 0;
			}
			this.graphListBox.DoubleClick += new EventHandler(this.okButton_Click);
			this.okButton = new Button();
			this.okButton.Text = "OK";
			this.okButton.SetBounds(116, 246, 75, 25);
			this.okButton.Click += new EventHandler(this.okButton_Click);
			Button cancelButton = new Button();
			cancelButton.Text = isJa ? "キャンセル" : "Cancel";
			cancelButton.SetBounds(197, 246, 75, 25);
			cancelButton.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { label, this.graphListBox, this.okButton, cancelButton });
			this.AcceptButton = this.okButton;
			this.CancelButton = cancelButton;
			this.ClientSize = new Size(284, 283);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (this.graphListBox.SelectedItem != null)
			{
				this.selectedGraphName = this.graphListBox.SelectedItem.ToString();
				this.isSuccess = true;
				this.Close();
			}
		}
	}
}
