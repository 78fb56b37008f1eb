/*
 * Dialog that edits a project's polarity, model, vendor, part number, datasheet date and
 * temperature. The constructor fills the choices, with the polarity and model options picked from
 * the device name, and copies the project's current values into the controls. Submit validates the
 * temperature, writes every field back through the project's setters and closes; cancel closes
 * without touching the project.
 */
namespace MELLATIX {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class DLGXProjectDetailForm : Form {
        public CProject project;
        public CMessage message;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox polarityComboBox;
        private ComboBox modelNameComboBox;
        private ComboBox vendorNameComboBox;
        private TextBox vendorNumTextBox;
        private TextBox dataSheetDateTextBox;
        private TextBox tempTextBox;
        private Button submitButton;
        private Button cancelButton;
        private Container components;

        /// <summary>
        /// The project and message objects are kept for submitButton_Click. If any step throws, the
        /// half-built form is disposed and the exception is passed on.
        /// </summary>
        public DLGXProjectDetailForm(CProject p, CMessage m, UserSetting userSetting) {
            try {
                this.InitializeComponent();
                this.project = p;
                this.message = m;
                int i = 0;
                //取得製造商
                string[] vendors = userSetting.getVendorList(m);
                // Drops the items that InitializeComponent loaded from resources, so only
                // userSetting's list is offered.
                vendorNameComboBox.Items.Clear();
                for (i = 0; i < vendors.Length; i++) {
                    this.vendorNameComboBox.Items.Add(vendors[i]);
                }
                // Matching uses the upper-cased name: MOSFET, BJT and DIODE only need to appear
                // somewhere in it, while IGBT must be the whole name. Any other device gets a
                // single "-" in each box and both boxes disabled.
                string deviceName = this.project.getDeviceName().ToUpper();
                if (deviceName.Contains("MOSFET")) {
                    this.polarityComboBox.Items.Add("NMOS");
                    this.polarityComboBox.Items.Add("PMOS");
                    this.modelNameComboBox.Items.Add("BSIM3");
                    this.modelNameComboBox.Items.Add("HiSIM-HV");
                    this.modelNameComboBox.Items.Add("LEVEL3");
                }
                else if (deviceName.Contains("BJT")) {
                    this.polarityComboBox.Items.Add("NPN");
                    this.polarityComboBox.Items.Add("PNP");
                    this.modelNameComboBox.Items.Add("MEXTRAM");
                    this.modelNameComboBox.Items.Add("Gummel-Poon");
                }
                else if (deviceName.Contains("DIODE")) {
                    this.polarityComboBox.Items.Add("-");
                    this.modelNameComboBox.Items.Add("PNDIODE");
                    this.polarityComboBox.Enabled = false;
                    this.modelNameComboBox.Enabled = false;
                }
                else if (deviceName.Equals("IGBT")) {
                    this.polarityComboBox.Items.Add("-");
                    this.modelNameComboBox.Items.Add("PNP-NMOS");
                    this.polarityComboBox.Enabled = false;
                    this.modelNameComboBox.Enabled = false;
                }
                else {
                    this.polarityComboBox.Items.Add("-");
                    this.modelNameComboBox.Items.Add("-");
                    this.polarityComboBox.Enabled = false;
                    this.modelNameComboBox.Enabled = false;
                }
                this.polarityComboBox.Text = project.getRXPolarity();
                this.vendorNameComboBox.Text = project.getRXVendorName();
                this.vendorNumTextBox.Text = project.getRXVendorPartNum();
                this.dataSheetDateTextBox.Text = project.getRXDataSheetDate();

                this.modelNameComboBox.Text = project.getRXModelName();

                // The temperature is shown in the current culture's format, which matches the
                // culture float.TryParse uses in submitButton_Click.
                float temperature = project.getRXTemperature();
                this.tempTextBox.Text = temperature.ToString();

            }
            catch {
                this.Dispose();
                throw;
            }
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so only the base disposal does any
        /// work.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, sizes and positions come from the form's resources through ApplyResources.
        /// cancelButton is both the Esc target and the source of DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(DLGXProjectDetailForm));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.polarityComboBox = new ComboBox();
            this.modelNameComboBox = new ComboBox();
            this.vendorNameComboBox = new ComboBox();
            this.vendorNumTextBox = new TextBox();
            this.dataSheetDateTextBox = new TextBox();
            this.tempTextBox = new TextBox();
            this.submitButton = new Button();
            this.cancelButton = new Button();
            base.SuspendLayout();
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            manager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            manager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            manager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            manager.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.polarityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.polarityComboBox.FormattingEnabled = true;
            manager.ApplyResources(this.polarityComboBox, "polarityComboBox");
            this.polarityComboBox.Name = "polarityComboBox";
            this.modelNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modelNameComboBox.FormattingEnabled = true;
            manager.ApplyResources(this.modelNameComboBox, "modelNameComboBox");
            this.modelNameComboBox.Name = "modelNameComboBox";
            this.vendorNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.vendorNameComboBox.FormattingEnabled = true;
            this.vendorNameComboBox.Items.AddRange(new object[] { manager.GetString("vendorNameComboBox.Items"), manager.GetString("vendorNameComboBox.Items1"), manager.GetString("vendorNameComboBox.Items2"), manager.GetString("vendorNameComboBox.Items3"), manager.GetString("vendorNameComboBox.Items4"), manager.GetString("vendorNameComboBox.Items5"), manager.GetString("vendorNameComboBox.Items6"), manager.GetString("vendorNameComboBox.Items7"), manager.GetString("vendorNameComboBox.Items8"), manager.GetString("vendorNameComboBox.Items9"), manager.GetString("vendorNameComboBox.Items10"), manager.GetString("vendorNameComboBox.Items11"), manager.GetString("vendorNameComboBox.Items12"), manager.GetString("vendorNameComboBox.Items13"), manager.GetString("vendorNameComboBox.Items14"), manager.GetString("vendorNameComboBox.Items15"), manager.GetString("vendorNameComboBox.Items16"), manager.GetString("vendorNameComboBox.Items17"), manager.GetString("vendorNameComboBox.Items18"), manager.GetString("vendorNameComboBox.Items19"), manager.GetString("vendorNameComboBox.Items20"), manager.GetString("vendorNameComboBox.Items21"), manager.GetString("vendorNameComboBox.Items22"), manager.GetString("vendorNameComboBox.Items23"), manager.GetString("vendorNameComboBox.Items24"), manager.GetString("vendorNameComboBox.Items25"), manager.GetString("vendorNameComboBox.Items26"), manager.GetString("vendorNameComboBox.Items27"), manager.GetString("vendorNameComboBox.Items28"), manager.GetString("vendorNameComboBox.Items29") });
            manager.ApplyResources(this.vendorNameComboBox, "vendorNameComboBox");
            this.vendorNameComboBox.Name = "vendorNameComboBox";
            manager.ApplyResources(this.vendorNumTextBox, "vendorNumTextBox");
            this.vendorNumTextBox.Name = "vendorNumTextBox";
            manager.ApplyResources(this.dataSheetDateTextBox, "dataSheetDateTextBox");
            this.dataSheetDateTextBox.Name = "dataSheetDateTextBox";
            manager.ApplyResources(this.tempTextBox, "tempTextBox");
            this.tempTextBox.Name = "tempTextBox";
            manager.ApplyResources(this.submitButton, "submitButton");
            this.submitButton.Name = "submitButton";
            this.submitButton.UseVisualStyleBackColor = true;
            this.submitButton.Click += new EventHandler(this.submitButton_Click);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            manager.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.submitButton);
            base.Controls.Add(this.tempTextBox);
            base.Controls.Add(this.dataSheetDateTextBox);
            base.Controls.Add(this.vendorNumTextBox);
            base.Controls.Add(this.vendorNameComboBox);
            base.Controls.Add(this.modelNameComboBox);
            base.Controls.Add(this.polarityComboBox);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DLGXProjectDetailForm";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void submitButton_Click(object sender, EventArgs e) {
            float temperature = 25f;
            // An empty temperature asks for confirmation and, on OK, saves the default of 25. Text
            // that does not parse shows an error and keeps the dialog open.
            if (tempTextBox.Text.Equals("")) {
                if (MessageBox.Show(this.message.getString("TraM0023_blanktemp"), "Information", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                    return;
            }
            else if (!float.TryParse(tempTextBox.Text, out temperature)) {
                MessageBox.Show(this.message.getString("TraE0016_emptytemp"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Fields are written only after the temperature check passes, so a rejected submit
            // leaves the project unchanged.
            this.project.setRXTemperature(temperature);
            this.project.setRXPolarity(this.polarityComboBox.Text);
            this.project.setRXVendorName(this.vendorNameComboBox.Text);
            this.project.setRXVendorPartNum(this.vendorNumTextBox.Text);
            this.project.setRXDataSheetDate(this.dataSheetDateTextBox.Text);
            this.project.setRXModelName(this.modelNameComboBox.Text);

            this.Close();
        }

        /// <summary>
        /// Closes without writing anything back to the project.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
