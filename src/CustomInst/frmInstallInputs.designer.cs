namespace CustomInst
{
    partial class frmInstallInputs
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblInstitutionCode = new System.Windows.Forms.Label();
            this.lblInfomityUrl = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblDefaultGateWay = new System.Windows.Forms.Label();
            this.lblSubnetMask = new System.Windows.Forms.Label();
            this.lbIPAddress = new System.Windows.Forms.Label();
            this.txtInstitutionCode = new System.Windows.Forms.TextBox();
            this.txtInfomityUrl = new System.Windows.Forms.TextBox();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.gbIPSettings = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Gateway = new EVVETIASmartInstallation.IPAddressControl();
            this.subnetMask = new EVVETIASmartInstallation.IPAddressControl();
            this.IPAddress = new EVVETIASmartInstallation.IPAddressControl();
            this.gpLocation = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.gbIPSettings.SuspendLayout();
            this.gpLocation.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(56, 377);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(123, 36);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNext.Location = new System.Drawing.Point(188, 377);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(123, 36);
            this.btnNext.TabIndex = 21;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.InputValiation);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnExit.Location = new System.Drawing.Point(320, 377);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(123, 36);
            this.btnExit.TabIndex = 22;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblInstitutionCode
            // 
            this.lblInstitutionCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInstitutionCode.AutoSize = true;
            this.lblInstitutionCode.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblInstitutionCode.Location = new System.Drawing.Point(107, 300);
            this.lblInstitutionCode.Name = "lblInstitutionCode";
            this.lblInstitutionCode.Size = new System.Drawing.Size(106, 14);
            this.lblInstitutionCode.TabIndex = 16;
            this.lblInstitutionCode.Text = "Institution code";
            this.lblInstitutionCode.Visible = false;
            // 
            // lblInfomityUrl
            // 
            this.lblInfomityUrl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInfomityUrl.AutoSize = true;
            this.lblInfomityUrl.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblInfomityUrl.Location = new System.Drawing.Point(107, 276);
            this.lblInfomityUrl.Name = "lblInfomityUrl";
            this.lblInfomityUrl.Size = new System.Drawing.Size(66, 14);
            this.lblInfomityUrl.TabIndex = 14;
            this.lblInfomityUrl.Text = "Ldap URL";
            this.lblInfomityUrl.Visible = false;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblLocation.Location = new System.Drawing.Point(107, 194);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(68, 14);
            this.lblLocation.TabIndex = 11;
            this.lblLocation.Text = "TimeZone";
            this.lblLocation.Visible = false;
            // 
            // lblDefaultGateWay
            // 
            this.lblDefaultGateWay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDefaultGateWay.AutoSize = true;
            this.lblDefaultGateWay.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDefaultGateWay.Location = new System.Drawing.Point(24, 90);
            this.lblDefaultGateWay.Name = "lblDefaultGateWay";
            this.lblDefaultGateWay.Size = new System.Drawing.Size(118, 14);
            this.lblDefaultGateWay.TabIndex = 5;
            this.lblDefaultGateWay.Text = "Default Gate Way";
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSubnetMask.AutoSize = true;
            this.lblSubnetMask.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSubnetMask.Location = new System.Drawing.Point(24, 58);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(88, 14);
            this.lblSubnetMask.TabIndex = 3;
            this.lblSubnetMask.Text = "Subnet Mask";
            // 
            // lbIPAddress
            // 
            this.lbIPAddress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbIPAddress.AutoSize = true;
            this.lbIPAddress.Font = new System.Drawing.Font("Verdana", 9F);
            this.lbIPAddress.Location = new System.Drawing.Point(24, 25);
            this.lbIPAddress.Name = "lbIPAddress";
            this.lbIPAddress.Size = new System.Drawing.Size(75, 14);
            this.lbIPAddress.TabIndex = 1;
            this.lbIPAddress.Text = "IP Address";
            // 
            // txtInstitutionCode
            // 
            this.txtInstitutionCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInstitutionCode.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtInstitutionCode.Location = new System.Drawing.Point(199, 50);
            this.txtInstitutionCode.Name = "txtInstitutionCode";
            this.txtInstitutionCode.Size = new System.Drawing.Size(223, 22);
            this.txtInstitutionCode.TabIndex = 17;
            this.txtInstitutionCode.Visible = false;
            // 
            // txtInfomityUrl
            // 
            this.txtInfomityUrl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtInfomityUrl.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtInfomityUrl.Location = new System.Drawing.Point(199, 21);
            this.txtInfomityUrl.Name = "txtInfomityUrl";
            this.txtInfomityUrl.Size = new System.Drawing.Size(223, 22);
            this.txtInfomityUrl.TabIndex = 15;
            this.txtInfomityUrl.Visible = false;
            // 
            // cmbLocation
            // 
            this.cmbLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbLocation.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.ItemHeight = 14;
            this.cmbLocation.Items.AddRange(new object[] {
            "GMT-08:00 Pacific Time (US & Canada)",
            "GMT London",
            "GMT+05:30 Indian Standard Time",
            "GMT+08:00 Beijing,Chongging,Hong Kong,Urumqi",
            "GMT+08:00 Taipei",
            "GMT+09:00 Osaka,Sapporo,Tokyo"});
            this.cmbLocation.Location = new System.Drawing.Point(199, 20);
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Size = new System.Drawing.Size(223, 22);
            this.cmbLocation.Sorted = true;
            this.cmbLocation.TabIndex = 12;
            this.cmbLocation.Text = "-Select-";
            this.cmbLocation.Visible = false;
            // 
            // gbIPSettings
            // 
            this.gbIPSettings.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gbIPSettings.Controls.Add(this.label3);
            this.gbIPSettings.Controls.Add(this.label2);
            this.gbIPSettings.Controls.Add(this.label1);
            this.gbIPSettings.Controls.Add(this.Gateway);
            this.gbIPSettings.Controls.Add(this.subnetMask);
            this.gbIPSettings.Controls.Add(this.IPAddress);
            this.gbIPSettings.Controls.Add(this.lblDefaultGateWay);
            this.gbIPSettings.Controls.Add(this.lblSubnetMask);
            this.gbIPSettings.Controls.Add(this.lbIPAddress);
            this.gbIPSettings.Font = new System.Drawing.Font("Verdana", 9F);
            this.gbIPSettings.Location = new System.Drawing.Point(83, 27);
            this.gbIPSettings.Name = "gbIPSettings";
            this.gbIPSettings.Size = new System.Drawing.Size(434, 120);
            this.gbIPSettings.TabIndex = 0;
            this.gbIPSettings.TabStop = false;
            this.gbIPSettings.Text = "IP address settings";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(137, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(107, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(94, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "*";
            // 
            // Gateway
            // 
            this.Gateway.AllowInternalTab = false;
            this.Gateway.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Gateway.AutoHeight = true;
            this.Gateway.BackColor = System.Drawing.SystemColors.Window;
            this.Gateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Gateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Gateway.Font = new System.Drawing.Font("Verdana", 9F);
            this.Gateway.Location = new System.Drawing.Point(199, 90);
            this.Gateway.Name = "Gateway";
            this.Gateway.ReadOnly = false;
            this.Gateway.Size = new System.Drawing.Size(223, 22);
            this.Gateway.TabIndex = 6;
            this.Gateway.Text = "...";
            // 
            // subnetMask
            // 
            this.subnetMask.AllowInternalTab = false;
            this.subnetMask.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.subnetMask.AutoHeight = true;
            this.subnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.subnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.subnetMask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.subnetMask.Font = new System.Drawing.Font("Verdana", 9F);
            this.subnetMask.Location = new System.Drawing.Point(199, 58);
            this.subnetMask.Name = "subnetMask";
            this.subnetMask.ReadOnly = false;
            this.subnetMask.Size = new System.Drawing.Size(223, 22);
            this.subnetMask.TabIndex = 4;
            this.subnetMask.Text = "...";
            // 
            // IPAddress
            // 
            this.IPAddress.AllowInternalTab = false;
            this.IPAddress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.IPAddress.AutoHeight = true;
            this.IPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.IPAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.IPAddress.Font = new System.Drawing.Font("Verdana", 9F);
            this.IPAddress.Location = new System.Drawing.Point(199, 25);
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.ReadOnly = false;
            this.IPAddress.Size = new System.Drawing.Size(223, 22);
            this.IPAddress.TabIndex = 2;
            this.IPAddress.Text = "...";
            // 
            // gpLocation
            // 
            this.gpLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gpLocation.Controls.Add(this.cmbLocation);
            this.gpLocation.Font = new System.Drawing.Font("Verdana", 9F);
            this.gpLocation.Location = new System.Drawing.Point(83, 171);
            this.gpLocation.Name = "gpLocation";
            this.gpLocation.Size = new System.Drawing.Size(434, 52);
            this.gpLocation.TabIndex = 10;
            this.gpLocation.TabStop = false;
            this.gpLocation.Text = "TimeZone Settings";
            this.gpLocation.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.txtInfomityUrl);
            this.groupBox1.Controls.Add(this.txtInstitutionCode);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 9F);
            this.groupBox1.Location = new System.Drawing.Point(83, 246);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(434, 79);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Infomity Settings";
            this.groupBox1.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrint.Enabled = false;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnPrint.Location = new System.Drawing.Point(449, 377);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(123, 36);
            this.btnPrint.TabIndex = 23;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(171, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 14);
            this.label5.TabIndex = 25;
            this.label5.Text = "*";
            this.label5.Visible = false;
            // 
            // frmInstallInputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(623, 457);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblInstitutionCode);
            this.Controls.Add(this.lblInfomityUrl);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.gbIPSettings);
            this.Controls.Add(this.gpLocation);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmInstallInputs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CS-7";
            this.Load += new System.EventHandler(this.formLoad);
            this.gbIPSettings.ResumeLayout(false);
            this.gbIPSettings.PerformLayout();
            this.gpLocation.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblInstitutionCode;
        private System.Windows.Forms.Label lblInfomityUrl;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblDefaultGateWay;
        private System.Windows.Forms.Label lblSubnetMask;
        private System.Windows.Forms.Label lbIPAddress;
        private EVVETIASmartInstallation.IPAddressControl IPAddress;
        private System.Windows.Forms.TextBox txtInstitutionCode;
        private System.Windows.Forms.TextBox txtInfomityUrl;
        private EVVETIASmartInstallation.IPAddressControl subnetMask;
        private EVVETIASmartInstallation.IPAddressControl Gateway;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.GroupBox gbIPSettings;
        private System.Windows.Forms.GroupBox gpLocation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label5;
    }
}
