// Stand-in for the outside category dialog of another product line; the project only opens it.
namespace MELLATIX
{
	using System.Windows.Forms;

	public class DLGCategory2Form : Form
	{
		public DLGCategory2Form()
		{
			base.Text = "Category";
		}
	}
}
