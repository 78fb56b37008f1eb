/*
 * A modal dialog that edits the main form's graphData.angle and isResize in place. Preview redraws
 * with the typed angle. On closing, the original angle is restored and the preview redrawn, unless
 * Decide was pressed with a changed angle; in that case the rotation result is drawn. canceled
 * starts true and is cleared only on that path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELLATIX
{
	/// <summary>
	/// Summary description for AngleSet.
	/// </summary>
	public class DLGAngleSetForm : System.Windows.Forms.Form
	{
		#region private field

		private MainForm mainForm;

		private bool canceled;

		#endregion 

		#region public field
		/// <summary>
		/// The angle at opening, compared against on Decide and restored on cancel.
		/// </summary>
		public float initAngle;
		
		#endregion

		#region Components

		private System.Windows.Forms.Button decideButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox angleTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button previewButton;
		private System.Windows.Forms.CheckBox resizeCheckBox;
		private System.ComponentModel.Container components = null;

		#endregion

		#region コンストラクタとデストラクタ

		public DLGAngleSetForm( MainForm m)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		
            this.mainForm = m;
            // Values are read from graphData after InitializeComponent, replacing the designer's
            // checked default. Setting Checked fires CheckedChanged, which writes the same value
            // back.
            angleTextBox.Text = this.mainForm.graphData.angle.ToString();
            resizeCheckBox.Checked = this.mainForm.graphData.isResize;
            this.initAngle = this.mainForm.graphData.angle;
            this.canceled = true;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try {
                    if (this.components != null) {
                        this.components.Dispose();
                    }
                } finally {
                    base.Dispose( true );
                }
            } else {
                base.Dispose( false );
            }
        }

        #endregion

        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLGAngleSetForm));
			this.decideButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.angleTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.previewButton = new System.Windows.Forms.Button();
			this.resizeCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// decideButton
			// 
			resources.ApplyResources(this.decideButton, "decideButton");
			this.decideButton.Name = "decideButton";
			this.decideButton.UseVisualStyleBackColor = true;
			this.decideButton.Click += new System.EventHandler(this.decideButton_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// angleTextBox
			// 
			resources.ApplyResources(this.angleTextBox, "angleTextBox");
			this.angleTextBox.Name = "angleTextBox";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// previewButton
			// 
			resources.ApplyResources(this.previewButton, "previewButton");
			this.previewButton.Name = "previewButton";
			this.previewButton.UseVisualStyleBackColor = true;
			this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
			// 
			// resizeCheckBox
			// 
			resources.ApplyResources(this.resizeCheckBox, "resizeCheckBox");
			this.resizeCheckBox.Checked = true;
			this.resizeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.resizeCheckBox.Name = "resizeCheckBox";
			this.resizeCheckBox.UseVisualStyleBackColor = true;
			this.resizeCheckBox.CheckedChanged += new System.EventHandler(this.resizeCheckBox_CheckedChanged);
			// 
			// DLGAngleSetForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.resizeCheckBox);
			this.Controls.Add(this.angleTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.previewButton);
			this.Controls.Add(this.decideButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DLGAngleSetForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DLGAngleSetForm_FormClosing);
			this.Shown += new System.EventHandler(this.DLGAngleSetForm_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DLGAngleSetForm_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void decideButton_Click(object sender, System.EventArgs e)
		{
            // TryParse writes straight into graphData.angle; a failed parse stores 0 and leaves
            // the dialog open. An unchanged angle closes with canceled still true, so FormClosing
            // takes the restore path.
            if (float.TryParse(this.angleTextBox.Text, out this.mainForm.graphData.angle)) {
                if (this.mainForm.graphData.angle == this.initAngle) {
                    this.Close();
                } else {
                    this.canceled = false;
                    this.Close();
                }
            }
        }

        private void previewButton_Click(object sender, System.EventArgs e)
        {
            if (float.TryParse(this.angleTextBox.Text, out this.mainForm.graphData.angle)) {
                this.mainForm.drawPreview();
            }
        }

        private void DLGAngleSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close passes through here, including Escape and the title bar. isResize
            // changes are not reverted.
            if (this.canceled) {
                this.mainForm.graphData.angle = this.initAngle;
                this.mainForm.drawPreview();
            } else {
                this.mainForm.drawRotateResult();
            }
            this.mainForm.showAngWindow = false;
        }

        private void DLGAngleSetForm_Shown(object sender, System.EventArgs e)
        {
            this.angleTextBox.Focus();
        }

        private void resizeCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.mainForm.graphData.isResize = this.resizeCheckBox.Checked;
        }

        private void DLGAngleSetForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // canceled becomes false only just before Decide closes, so Escape always takes the
            // cancel path.
            if (e.KeyCode == Keys.Escape) {
                this.Close();
            }
        }
    }
}
