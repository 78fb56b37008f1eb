namespace MELLATIX
{
	using System;
	using System.Windows.Forms;

	public class DLGGraphNameForm : Form
	{
		public bool isChange;
		public string newName;

		public DLGGraphNameForm(string currentName, CMessage mLang) { throw new NotImplementedException("6-project-files.md"); }
	}
}
