/*
 * The message boxes every part shows, and the rounding of pixel values.
 */
using System;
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

	public static int roundToInt(double v)
	{
		return (int)Math.Round(v, MidpointRounding.AwayFromZero);
	}
}
