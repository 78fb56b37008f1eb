// Stand-in for Microsoft Office Excel automation (Microsoft.Office.Interop.Excel), which this machine lacks.
namespace Microsoft.Office.Interop.Excel
{
	public class Application
	{
	}
}
