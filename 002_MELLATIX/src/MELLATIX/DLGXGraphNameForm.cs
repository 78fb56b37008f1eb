namespace MELLATIX
{
	using System;
	using System.Windows.Forms;

	public class DLGXGraphNameForm : Form
	{
		public bool isChange;
		public string newName;

		public DLGXGraphNameForm(string currentName, string deviceName, string[] graphNames) { throw new NotImplementedException("6-project-files.md"); }
	}
}
