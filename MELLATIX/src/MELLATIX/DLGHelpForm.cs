/*
 * When disposing, this releases the component container before base disposal, and the finally
 * block still disposes the form if that throws; otherwise only base disposal runs.
 */
namespace MELLATIX
{
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	public partial class DLGHelpForm : Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.disposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void disposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
	}
}
