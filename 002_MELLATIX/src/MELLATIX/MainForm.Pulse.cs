using System;

namespace MELLATIX
{
	public partial class MainForm
	{
		private void initPulse1() { throw new NotImplementedException("8-iso7637.md"); }
		private void initPulse2a() { throw new NotImplementedException("8-iso7637.md"); }
		private void initPulse2b() { throw new NotImplementedException("8-iso7637.md"); }
		private void initPulse3a() { throw new NotImplementedException("8-iso7637.md"); }
		private void initPulse3b() { throw new NotImplementedException("8-iso7637.md"); }
	}
}
