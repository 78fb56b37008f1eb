/*
 * Disposal for the license dialog: a disposing call frees the component container first, and the
 * finally block still runs base disposal if that throws. A non-disposing call skips the container
 * and goes straight to base.
 */
namespace MELLATIX
{
	using System.Management;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using Microsoft.Win32;
	using System.Windows.Forms;

	public partial class DLGLicenseForm : Form
	{
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
