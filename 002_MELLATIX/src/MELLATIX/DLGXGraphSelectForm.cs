namespace MELLATIX
{
	using System;
	using System.Windows.Forms;

	public class DLGXGraphSelectForm : Form
	{
		public bool isSuccess;
		public string selectedGraphName;

		public DLGXGraphSelectForm(string deviceName, string[] graphNames) { throw new NotImplementedException("6-project-files.md"); }
	}
}
