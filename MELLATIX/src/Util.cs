/*
 * The message boxes every part shows, the buttons of the small dialogs built in code, and the
 * rounding of pixel values.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public static class Util
{
	public static void showErrorMessage(string msg)
	{
		MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}

	public static void showWarningMessage(string msg)
	{
		MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	public static void showInfoMessage(string msg)
	{
		MessageBox.Show(msg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	public static bool showOKCancelDialog(string msg)
	{
		return MessageBox.Show(msg, "Information", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK;
	}

	// Adds the controls of a small dialog built in code, with OK and Cancel under them at buttonTop,
	// and makes it a fixed dialog; returns the OK button.
	public static Button addOKCancelButtons(Form form, int buttonTop, EventHandler okClick, params Control[] controls)
	{
		Button okButton = new Button();
		okButton.Text = "OK";
		okButton.SetBounds(116, buttonTop, 75, 25);
		okButton.Click += okClick;
		Button cancelButton = new Button();
		cancelButton.Text = Thread.CurrentThread.CurrentUICulture.Name == "ja-JP" ? "キャンセル" : "Cancel";
		cancelButton.SetBounds(197, buttonTop, 75, 25);
		cancelButton.DialogResult = DialogResult.Cancel;
		form.Controls.AddRange(controls);
		form.Controls.AddRange(new Control[] { okButton, cancelButton });
		form.AcceptButton = okButton;
		form.CancelButton = cancelButton;
		form.ClientSize = new Size(284, buttonTop + 37);
		form.FormBorderStyle = FormBorderStyle.FixedDialog;
		form.MaximizeBox = false;
		form.MinimizeBox = false;
		form.StartPosition = FormStartPosition.CenterParent;
		return okButton;
	}

	public static int roundToInt(double v)
	{
		return (int)Math.Round(v, MidpointRounding.AwayFromZero);
	}
}
