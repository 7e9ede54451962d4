namespace ATV32DtmOBProfinetPanel
{
    partial class ATV32DtmOBProfinetSettingPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATV32DtmOBProfinetSettingPanel));
            this.cbIPAF = new System.Windows.Forms.CheckBox();
            this.cbICFG = new System.Windows.Forms.CheckBox();
            this.cbIPAS = new System.Windows.Forms.CheckBox();
            this.cbIPAV = new System.Windows.Forms.CheckBox();
            this.cbEWE = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.lbIPGate = new System.Windows.Forms.Label();
            this.lbIPMask = new System.Windows.Forms.Label();
            this.cmbIPMode = new System.Windows.Forms.ComboBox();
            this.lbIPMode = new System.Windows.Forms.Label();
            this.lbDeviceNmae = new System.Windows.Forms.Label();
            this.tbDevicename = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblIPAddressUpdateMessage = new System.Windows.Forms.Label();
            this.lblMasterUpdateMessage = new System.Windows.Forms.Label();
            this.grpSettingParamGroupFromDevice = new System.Windows.Forms.GroupBox();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.txtSubnet = new System.Windows.Forms.TextBox();
            this.txtIpAddress = new System.Windows.Forms.TextBox();
            this.txtBoxIPModeDevice = new System.Windows.Forms.TextBox();
            this.ipGatewayDevice = new IPAddressControlLib.IPAddressControl();
            this.ipSubnetMask = new IPAddressControlLib.IPAddressControl();
            this.ipAddressDevice = new IPAddressControlLib.IPAddressControl();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.txtBoxDeviceNameDevice = new System.Windows.Forms.TextBox();
            this.lblIPM = new System.Windows.Forms.Label();
            this.lblSubnet = new System.Windows.Forms.Label();
            this.lblGateway = new System.Windows.Forms.Label();
            this.tbMAC = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbERR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbIPAR = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPRFL = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbIPARStatus = new System.Windows.Forms.TextBox();
            this.lbIPARStaus = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.IPGipAddressControl = new IPAddressControlLib.IPAddressControl();
            this.IPMipAddressControl = new IPAddressControlLib.IPAddressControl();
            this.IPCipAddressControl = new IPAddressControlLib.IPAddressControl();
            this.lbIpCard = new System.Windows.Forms.Label();
            this.infoProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.grpSettingParamGroupFromDevice.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // cbIPAF
            // 
            resources.ApplyResources(this.cbIPAF, "cbIPAF");
            this.cbIPAF.Name = "cbIPAF";
            this.cbIPAF.UseVisualStyleBackColor = true;
            // 
            // cbICFG
            // 
            resources.ApplyResources(this.cbICFG, "cbICFG");
            this.cbICFG.Name = "cbICFG";
            this.cbICFG.UseVisualStyleBackColor = true;
            // 
            // cbIPAS
            // 
            resources.ApplyResources(this.cbIPAS, "cbIPAS");
            this.cbIPAS.Name = "cbIPAS";
            this.cbIPAS.UseVisualStyleBackColor = true;
            // 
            // cbIPAV
            // 
            resources.ApplyResources(this.cbIPAV, "cbIPAV");
            this.cbIPAV.Name = "cbIPAV";
            this.cbIPAV.UseVisualStyleBackColor = true;
            // 
            // cbEWE
            // 
            resources.ApplyResources(this.cbEWE, "cbEWE");
            this.cbEWE.Name = "cbEWE";
            this.cbEWE.UseVisualStyleBackColor = true;
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbIPGate
            // 
            resources.ApplyResources(this.lbIPGate, "lbIPGate");
            this.lbIPGate.Name = "lbIPGate";
            // 
            // lbIPMask
            // 
            resources.ApplyResources(this.lbIPMask, "lbIPMask");
            this.lbIPMask.Name = "lbIPMask";
            // 
            // cmbIPMode
            // 
            this.cmbIPMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbIPMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbIPMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIPMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbIPMode, "cmbIPMode");
            this.cmbIPMode.Name = "cmbIPMode";
            // 
            // lbIPMode
            // 
            resources.ApplyResources(this.lbIPMode, "lbIPMode");
            this.lbIPMode.BackColor = System.Drawing.Color.Transparent;
            this.lbIPMode.Name = "lbIPMode";
            // 
            // lbDeviceNmae
            // 
            resources.ApplyResources(this.lbDeviceNmae, "lbDeviceNmae");
            this.lbDeviceNmae.BackColor = System.Drawing.Color.Transparent;
            this.lbDeviceNmae.Name = "lbDeviceNmae";
            // 
            // tbDevicename
            // 
            resources.ApplyResources(this.tbDevicename, "tbDevicename");
            this.tbDevicename.Name = "tbDevicename";
            this.tbDevicename.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDevicename_KeyPress);
            this.tbDevicename.Leave += new System.EventHandler(this.tbDevicename_Leave);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.lblIPAddressUpdateMessage);
            this.groupBox2.Controls.Add(this.lblMasterUpdateMessage);
            this.groupBox2.Controls.Add(this.grpSettingParamGroupFromDevice);
            this.groupBox2.Controls.Add(this.tbMAC);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tbERR);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.tbIPAR);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.tbPRFL);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbIPARStatus);
            this.groupBox2.Controls.Add(this.lbIPARStaus);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblIPAddressUpdateMessage
            // 
            resources.ApplyResources(this.lblIPAddressUpdateMessage, "lblIPAddressUpdateMessage");
            this.lblIPAddressUpdateMessage.ForeColor = System.Drawing.Color.Red;
            this.lblIPAddressUpdateMessage.Name = "lblIPAddressUpdateMessage";
            this.lblIPAddressUpdateMessage.Click += new System.EventHandler(this.lblIPAddressUpdateMessage_Click);
            // 
            // lblMasterUpdateMessage
            // 
            resources.ApplyResources(this.lblMasterUpdateMessage, "lblMasterUpdateMessage");
            this.lblMasterUpdateMessage.ForeColor = System.Drawing.Color.Green;
            this.lblMasterUpdateMessage.Name = "lblMasterUpdateMessage";
            // 
            // grpSettingParamGroupFromDevice
            // 
            this.grpSettingParamGroupFromDevice.Controls.Add(this.txtGateway);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.txtSubnet);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.txtIpAddress);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.txtBoxIPModeDevice);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.ipGatewayDevice);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.ipSubnetMask);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.ipAddressDevice);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.lblAddress);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.lblDeviceName);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.txtBoxDeviceNameDevice);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.lblIPM);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.lblSubnet);
            this.grpSettingParamGroupFromDevice.Controls.Add(this.lblGateway);
            resources.ApplyResources(this.grpSettingParamGroupFromDevice, "grpSettingParamGroupFromDevice");
            this.grpSettingParamGroupFromDevice.ForeColor = System.Drawing.Color.Blue;
            this.grpSettingParamGroupFromDevice.Name = "grpSettingParamGroupFromDevice";
            this.grpSettingParamGroupFromDevice.TabStop = false;
            // 
            // txtGateway
            // 
            this.txtGateway.BackColor = System.Drawing.SystemColors.Control;
            this.txtGateway.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtGateway, "txtGateway");
            this.txtGateway.Name = "txtGateway";
            // 
            // txtSubnet
            // 
            this.txtSubnet.BackColor = System.Drawing.SystemColors.Control;
            this.txtSubnet.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtSubnet, "txtSubnet");
            this.txtSubnet.Name = "txtSubnet";
            // 
            // txtIpAddress
            // 
            this.txtIpAddress.BackColor = System.Drawing.SystemColors.Control;
            this.txtIpAddress.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtIpAddress, "txtIpAddress");
            this.txtIpAddress.Name = "txtIpAddress";
            // 
            // txtBoxIPModeDevice
            // 
            this.txtBoxIPModeDevice.BackColor = System.Drawing.SystemColors.Control;
            this.txtBoxIPModeDevice.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtBoxIPModeDevice, "txtBoxIPModeDevice");
            this.txtBoxIPModeDevice.Name = "txtBoxIPModeDevice";
            // 
            // ipGatewayDevice
            // 
            this.ipGatewayDevice.AllowInternalTab = false;
            this.ipGatewayDevice.AutoHeight = true;
            this.ipGatewayDevice.BackColor = System.Drawing.SystemColors.Control;
            this.ipGatewayDevice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipGatewayDevice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipGatewayDevice.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ipGatewayDevice, "ipGatewayDevice");
            this.ipGatewayDevice.Name = "ipGatewayDevice";
            this.ipGatewayDevice.ReadOnly = false;
            // 
            // ipSubnetMask
            // 
            this.ipSubnetMask.AllowInternalTab = false;
            this.ipSubnetMask.AutoHeight = true;
            this.ipSubnetMask.BackColor = System.Drawing.SystemColors.Control;
            this.ipSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipSubnetMask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipSubnetMask.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ipSubnetMask, "ipSubnetMask");
            this.ipSubnetMask.Name = "ipSubnetMask";
            this.ipSubnetMask.ReadOnly = false;
            // 
            // ipAddressDevice
            // 
            this.ipAddressDevice.AllowInternalTab = false;
            this.ipAddressDevice.AutoHeight = true;
            this.ipAddressDevice.BackColor = System.Drawing.SystemColors.Control;
            this.ipAddressDevice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressDevice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressDevice.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ipAddressDevice, "ipAddressDevice");
            this.ipAddressDevice.Name = "ipAddressDevice";
            this.ipAddressDevice.ReadOnly = false;
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblAddress.Name = "lblAddress";
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.lblDeviceName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblDeviceName.Name = "lblDeviceName";
            // 
            // txtBoxDeviceNameDevice
            // 
            this.txtBoxDeviceNameDevice.BackColor = System.Drawing.SystemColors.Control;
            this.txtBoxDeviceNameDevice.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtBoxDeviceNameDevice, "txtBoxDeviceNameDevice");
            this.txtBoxDeviceNameDevice.Name = "txtBoxDeviceNameDevice";
            // 
            // lblIPM
            // 
            resources.ApplyResources(this.lblIPM, "lblIPM");
            this.lblIPM.BackColor = System.Drawing.Color.Transparent;
            this.lblIPM.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblIPM.Name = "lblIPM";
            // 
            // lblSubnet
            // 
            resources.ApplyResources(this.lblSubnet, "lblSubnet");
            this.lblSubnet.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblSubnet.Name = "lblSubnet";
            // 
            // lblGateway
            // 
            resources.ApplyResources(this.lblGateway, "lblGateway");
            this.lblGateway.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGateway.Name = "lblGateway";
            // 
            // tbMAC
            // 
            resources.ApplyResources(this.tbMAC, "tbMAC");
            this.tbMAC.Name = "tbMAC";
            this.tbMAC.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbERR
            // 
            resources.ApplyResources(this.tbERR, "tbERR");
            this.tbERR.Name = "tbERR";
            this.tbERR.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbIPAR
            // 
            resources.ApplyResources(this.tbIPAR, "tbIPAR");
            this.tbIPAR.Name = "tbIPAR";
            this.tbIPAR.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbPRFL
            // 
            resources.ApplyResources(this.tbPRFL, "tbPRFL");
            this.tbPRFL.Name = "tbPRFL";
            this.tbPRFL.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbIPARStatus
            // 
            resources.ApplyResources(this.tbIPARStatus, "tbIPARStatus");
            this.tbIPARStatus.Name = "tbIPARStatus";
            this.tbIPARStatus.ReadOnly = true;
            // 
            // lbIPARStaus
            // 
            resources.ApplyResources(this.lbIPARStaus, "lbIPARStaus");
            this.lbIPARStaus.Name = "lbIPARStaus";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.IPGipAddressControl);
            this.groupBox3.Controls.Add(this.IPMipAddressControl);
            this.groupBox3.Controls.Add(this.IPCipAddressControl);
            this.groupBox3.Controls.Add(this.lbIpCard);
            this.groupBox3.Controls.Add(this.cbIPAF);
            this.groupBox3.Controls.Add(this.lbDeviceNmae);
            this.groupBox3.Controls.Add(this.cbICFG);
            this.groupBox3.Controls.Add(this.tbDevicename);
            this.groupBox3.Controls.Add(this.cbIPAS);
            this.groupBox3.Controls.Add(this.lbIPMode);
            this.groupBox3.Controls.Add(this.cbIPAV);
            this.groupBox3.Controls.Add(this.cmbIPMode);
            this.groupBox3.Controls.Add(this.cbEWE);
            this.groupBox3.Controls.Add(this.numericUpDown1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.lbIPMask);
            this.groupBox3.Controls.Add(this.lbIPGate);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // IPGipAddressControl
            // 
            this.IPGipAddressControl.AllowInternalTab = false;
            this.IPGipAddressControl.AutoHeight = true;
            this.IPGipAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.IPGipAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPGipAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.IPGipAddressControl, "IPGipAddressControl");
            this.IPGipAddressControl.Name = "IPGipAddressControl";
            this.IPGipAddressControl.ReadOnly = false;
            // 
            // IPMipAddressControl
            // 
            this.IPMipAddressControl.AllowInternalTab = false;
            this.IPMipAddressControl.AutoHeight = true;
            this.IPMipAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.IPMipAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPMipAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.IPMipAddressControl, "IPMipAddressControl");
            this.IPMipAddressControl.Name = "IPMipAddressControl";
            this.IPMipAddressControl.ReadOnly = false;
            // 
            // IPCipAddressControl
            // 
            this.IPCipAddressControl.AllowInternalTab = false;
            this.IPCipAddressControl.AutoHeight = true;
            this.IPCipAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.IPCipAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPCipAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.IPCipAddressControl, "IPCipAddressControl");
            this.IPCipAddressControl.Name = "IPCipAddressControl";
            this.IPCipAddressControl.ReadOnly = false;
            // 
            // lbIpCard
            // 
            resources.ApplyResources(this.lbIpCard, "lbIpCard");
            this.lbIpCard.Name = "lbIpCard";
            // 
            // infoProvider
            // 
            this.infoProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.infoProvider.ContainerControl = this;
            resources.ApplyResources(this.infoProvider, "infoProvider");
            // 
            // ATV32DtmOBProfinetSettingPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Name = "ATV32DtmOBProfinetSettingPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpSettingParamGroupFromDevice.ResumeLayout(false);
            this.grpSettingParamGroupFromDevice.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbIPMode;
        private System.Windows.Forms.Label lbIPMode;
        private System.Windows.Forms.Label lbDeviceNmae;
        private System.Windows.Forms.TextBox tbDevicename;
        private System.Windows.Forms.Label lbIPGate;
        private System.Windows.Forms.Label lbIPMask;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbIPAF;
        private System.Windows.Forms.CheckBox cbICFG;
        private System.Windows.Forms.CheckBox cbIPAS;
        private System.Windows.Forms.CheckBox cbIPAV;
        private System.Windows.Forms.CheckBox cbEWE;
        private System.Windows.Forms.Label lbIPARStaus;
        private System.Windows.Forms.TextBox tbMAC;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbERR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbIPAR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPRFL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbIPARStatus;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lbIpCard;
        private IPAddressControlLib.IPAddressControl IPGipAddressControl;
        private IPAddressControlLib.IPAddressControl IPMipAddressControl;
        private IPAddressControlLib.IPAddressControl IPCipAddressControl;
        private System.Windows.Forms.GroupBox grpSettingParamGroupFromDevice;
        private System.Windows.Forms.TextBox txtBoxIPModeDevice;
        private IPAddressControlLib.IPAddressControl ipGatewayDevice;
        private IPAddressControlLib.IPAddressControl ipSubnetMask;
        private IPAddressControlLib.IPAddressControl ipAddressDevice;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.TextBox txtBoxDeviceNameDevice;
        private System.Windows.Forms.Label lblIPM;
        private System.Windows.Forms.Label lblSubnet;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.Label lblIPAddressUpdateMessage;
        private System.Windows.Forms.Label lblMasterUpdateMessage;
        private System.Windows.Forms.ErrorProvider infoProvider;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.TextBox txtSubnet;
        private System.Windows.Forms.TextBox txtIpAddress;
    }
}
