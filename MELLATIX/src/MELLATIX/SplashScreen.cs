/*
 * Builds a borderless 320×160 white window, centred on screen and hidden from the taskbar, holding
 * only a large bold title label.
 */
namespace MELLATIX
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The borderless start-up window shown while MainForm_Load prepares the main window.
	/// </summary>
	public class SplashScreen : Form
	{
		public SplashScreen()
		{
			Label titleLabel = new Label();
			titleLabel.Text = "ELRAVO";
			titleLabel.Font = new Font(FontFamily.GenericSansSerif, 28F, FontStyle.Bold);
			titleLabel.TextAlign = ContentAlignment.MiddleCenter;
			// Fill docking with centred alignment keeps the title in the middle of the window.
			titleLabel.Dock = DockStyle.Fill;
			base.Controls.Add(titleLabel);
			base.FormBorderStyle = FormBorderStyle.None;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.ShowInTaskbar = false;
			base.ClientSize = new Size(320, 160);
			this.BackColor = Color.White;
		}
	}
}
