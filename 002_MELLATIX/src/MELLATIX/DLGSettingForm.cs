namespace MELLATIX
{
	using System;
	using System.Windows.Forms;

	public class DLGSettingForm : Form
	{
		public bool isChanged;

		public DLGSettingForm(UserSetting setting, CMessage mLang) { throw new NotImplementedException("3-language-settings.md"); }
	}
}
