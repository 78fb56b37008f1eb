namespace MELLATIX
{
	using System;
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
			this.okButton = Util.addOKCancelButtons(this, 246, this.okButton_Click, label, this.graphListBox);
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
