/*
 * A resizable window with one multiline text box that shows debug log text, with the newest entry
 * at the top.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELLATIX
{
	public class DebugLogForm : Form
	{
		//ダイアログのデバッグ用フォーム
		
		private TextBox debugLogTextBox;

		private Container components;

		public DebugLogForm()
		{
			// If InitializeComponent throws, the partly built form is disposed before the
			// exception leaves the constructor.
			Boolean constructed = false;
			try
			{
				this.InitializeComponent();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		private void disposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.debugLogTextBox = new TextBox();
			base.SuspendLayout();
			this.debugLogTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.debugLogTextBox.Location = new Point(13, 13);
			this.debugLogTextBox.Multiline = true;
			this.debugLogTextBox.Name = "debugLogTextBox";
			this.debugLogTextBox.ScrollBars = ScrollBars.Vertical;
			this.debugLogTextBox.Size = new Size(310, 244);
			this.debugLogTextBox.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(335, 269);
			base.Controls.Add(this.debugLogTextBox);
			base.Name = "DebugLogForm";
			this.Text = "DebugLogForm";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public void appendLogText(String text)
		{
			// Puts new text in front of the old, so the latest entry appears first; the whole text
			// is rebuilt on each call.
			this.debugLogTextBox.Text = text + this.debugLogTextBox.Text;
		}

		protected override void Dispose(Boolean disposing)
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
	}
}
