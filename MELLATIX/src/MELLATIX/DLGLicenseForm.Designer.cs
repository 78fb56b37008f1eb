namespace MELLATIX
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Management;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Resources;
	using Microsoft.Win32;
	using System.Windows.Forms;

	public partial class DLGLicenseForm : Form
	{
		public DLGLicenseForm(CLicenseData licData, CMessage msLang)
		{
			bool flag = false;
			try
			{
				this.InitializeComponent();
				this.messageLang = msLang;
				this.labelSerial.Text = licData.getSerialID();
				this.labelVersion.Text = licData.getLicenseVersion();
				if (!licData.isNullLimitedDate())
				{
					this.labelEndDate.Text = licData.getLimitedDateStr();
				}
				else
				{
					this.labelEndDate.Text = "";
				}
				this.labelSecurityID.Text = licData.getSecurityID();
				this.labelLicenseMode.Text = "";
				if (licData.isOfficial())
				{
					this.labelLicenseMode.Text = this.labelLicenseMode.Text + this.messageLang.getString("LicenseM0001_official") + " [ G";
					if (licData.isXLegacy())
					{
						this.labelLicenseMode.Text = this.labelLicenseMode.Text + " X";
					}
					if (licData.isXDiscrete())
					{
						this.labelLicenseMode.Text = this.labelLicenseMode.Text + " X2";
					}
					this.labelLicenseMode.Text = this.labelLicenseMode.Text + " ]";
				}
				else if (licData.isTrialOnly())
				{
					this.labelLicenseMode.Text = this.messageLang.getString("LicenseM0002_trial");
				}
				else if (!licData.isEnabledApp())
				{
					this.labelLicenseMode.Text = this.messageLang.getString("LicenseM0003_nolicense");
				}
				this.labelLicenseMode.Width = this.labelLicenseMode.PreferredWidth;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}
        

		private void DLGLicenseForm_Load(object sender, EventArgs e)
		{
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DLGLicenseForm));
			this.label2 = new Label();
			this.label1 = new Label();
			this.label3 = new Label();
			this.panel1 = new Panel();
			this.labelSerial = new Label();
			this.label8 = new Label();
			this.labelLicenseMode = new Label();
			this.labelSecurityID = new Label();
			this.labelEndDate = new Label();
			this.labelVersion = new Label();
			this.label7 = new Label();
			this.label6 = new Label();
			this.label5 = new Label();
			this.label4 = new Label();
			this.closeButton = new Button();
			this.requestButton = new Button();
			this.saveReqDialog = new SaveFileDialog();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			Color color = Color.FromArgb(224, 224, 224);
			this.panel1.BackColor = color;
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.labelSerial);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.labelLicenseMode);
			this.panel1.Controls.Add(this.labelSecurityID);
			this.panel1.Controls.Add(this.labelEndDate);
			this.panel1.Controls.Add(this.labelVersion);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			resources.ApplyResources(this.labelSerial, "labelSerial");
			this.labelSerial.Name = "labelSerial";
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			resources.ApplyResources(this.labelLicenseMode, "labelLicenseMode");
			this.labelLicenseMode.Name = "labelLicenseMode";
			resources.ApplyResources(this.labelSecurityID, "labelSecurityID");
			this.labelSecurityID.Name = "labelSecurityID";
			resources.ApplyResources(this.labelEndDate, "labelEndDate");
			this.labelEndDate.Name = "labelEndDate";
			resources.ApplyResources(this.labelVersion, "labelVersion");
			this.labelVersion.Name = "labelVersion";
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.closeButton.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Name = "closeButton";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new EventHandler(this.closeButton_Click);
			resources.ApplyResources(this.requestButton, "requestButton");
			this.requestButton.Name = "requestButton";
			this.requestButton.UseVisualStyleBackColor = true;
			this.requestButton.Click += new EventHandler(this.requestButton_Click);
			this.saveReqDialog.DefaultExt = "txt";
			resources.ApplyResources(this.saveReqDialog, "saveReqDialog");
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.Controls.Add(this.requestButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DLGLicenseForm";
			this.Load += new EventHandler(this.DLGLicenseForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
        
        private void requestButton_Click(object sender, EventArgs e)
		{
			CMessage mMessage;
			ManagementObject managementObject = null;
			string str = "";
			ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter WHERE MACAddress is not null");
			ManagementObjectCollection managementObjectCollections = managementObjectSearcher.Get();
			str = "";
			ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollections.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					managementObject = (ManagementObject)enumerator.Current;
					str = str + "Name = " + Convert.ToString(managementObject["Name"]) + Environment.NewLine + "DeviceID = " + Convert.ToString(managementObject["DeviceID"]) + Environment.NewLine + "Manufacturer = " + Convert.ToString(managementObject["Manufacturer"]) + Environment.NewLine + "ProductName = " + Convert.ToString(managementObject["ProductName"]) + Environment.NewLine + "PNPDeviceID = " + Convert.ToString(managementObject["PNPDeviceID"]) + Environment.NewLine + "MACAddress = " + Convert.ToString(managementObject["MACAddress"]) + Environment.NewLine;
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
			RegistryKey localMachine = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Control\\SystemInformation");
			str = str + Convert.ToString(localMachine.GetValue("SystemManufacturer")) + Environment.NewLine + Convert.ToString(localMachine.GetValue("SystemProductName"));
			if (managementObject != null)
			{
				managementObject.Dispose();
			}
			if (managementObjectCollections != null)
			{
				managementObjectCollections.Dispose();
			}
			if (managementObjectSearcher != null)
			{
				managementObjectSearcher.Dispose();
			}
			this.saveReqDialog.FileName = "redemg_request";
			this.saveReqDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			if (this.saveReqDialog.ShowDialog() == DialogResult.OK)
			{
				mMessage = this.messageLang;
				if (FileManager.writeString(this.saveReqDialog.FileName, str, false, "shift-jis", mMessage.getString("LicenseE0001_request"), mMessage))
				{
					Util.showInfoMessage(this.saveReqDialog.FileName + Environment.NewLine + this.messageLang.getString("LicenseM0004_request"));
				}
			}
		}

		private Label label2;
		private Label label1;
		private Label label3;
		private Panel panel1;
		private Button closeButton;
		private Label labelSecurityID;
		private Label labelEndDate;
		private Label labelVersion;
		private Label label6;
		private Label label5;
		private Label label4;
		private Label labelLicenseMode;
		private Label label7;
		private Button requestButton;
		private SaveFileDialog saveReqDialog;
		private Label label8;
		private Label labelSerial;
		private System.ComponentModel.Container components;
		private CMessage messageLang;
	}
}
