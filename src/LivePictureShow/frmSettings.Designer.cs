namespace LivePictureShow
{
	partial class frmSettings
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
			this.nudUpNextDisplayTime = new System.Windows.Forms.NumericUpDown();
			this.nudRandomDisplayTime = new System.Windows.Forms.NumericUpDown();
			this.nudNewDelay = new System.Windows.Forms.NumericUpDown();
			this.lblRandomSlideDisplayTime = new System.Windows.Forms.Label();
			this.lblUpNextSlideDisplayTime = new System.Windows.Forms.Label();
			this.lblDelayNew = new System.Windows.Forms.Label();
			this.nudUpNextCount = new System.Windows.Forms.NumericUpDown();
			this.lblUpNextCount = new System.Windows.Forms.Label();
			this.chkUpNextCountAll = new System.Windows.Forms.CheckBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbLicensed = new System.Windows.Forms.GroupBox();
			this.nudSponsorFiles = new System.Windows.Forms.NumericUpDown();
			this.lblSponsorShowEveryX = new System.Windows.Forms.Label();
			this.btnSponsorFolder = new System.Windows.Forms.Button();
			this.lblSponsorFolder = new System.Windows.Forms.Label();
			this.txtSponsorFolder = new System.Windows.Forms.TextBox();
			this.btnSlideShowFolderPicker = new System.Windows.Forms.Button();
			this.lblSlideshowFolder = new System.Windows.Forms.Label();
			this.txtSlideShowFolder = new System.Windows.Forms.TextBox();
			this.lblLicensedFeaturesMessage = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbLogoPosition = new System.Windows.Forms.ComboBox();
			this.btnLogoPicker = new System.Windows.Forms.Button();
			this.txtLogoFile = new System.Windows.Forms.TextBox();
			this.btnLicense = new System.Windows.Forms.Button();
			this.linkGetLicense = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.nudUpNextDisplayTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRandomDisplayTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNewDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUpNextCount)).BeginInit();
			this.gbLicensed.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSponsorFiles)).BeginInit();
			this.SuspendLayout();
			// 
			// nudUpNextDisplayTime
			// 
			this.nudUpNextDisplayTime.Location = new System.Drawing.Point(288, 75);
			this.nudUpNextDisplayTime.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.nudUpNextDisplayTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudUpNextDisplayTime.Name = "nudUpNextDisplayTime";
			this.nudUpNextDisplayTime.Size = new System.Drawing.Size(44, 20);
			this.nudUpNextDisplayTime.TabIndex = 2;
			this.nudUpNextDisplayTime.Value = new decimal(new int[] { 15, 0, 0, 0 });
			// 
			// nudRandomDisplayTime
			// 
			this.nudRandomDisplayTime.Location = new System.Drawing.Point(288, 49);
			this.nudRandomDisplayTime.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.nudRandomDisplayTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudRandomDisplayTime.Name = "nudRandomDisplayTime";
			this.nudRandomDisplayTime.Size = new System.Drawing.Size(44, 20);
			this.nudRandomDisplayTime.TabIndex = 1;
			this.nudRandomDisplayTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
			// 
			// nudNewDelay
			// 
			this.nudNewDelay.Location = new System.Drawing.Point(288, 23);
			this.nudNewDelay.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.nudNewDelay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudNewDelay.Name = "nudNewDelay";
			this.nudNewDelay.Size = new System.Drawing.Size(44, 20);
			this.nudNewDelay.TabIndex = 0;
			this.nudNewDelay.Value = new decimal(new int[] { 30, 0, 0, 0 });
			// 
			// lblRandomSlideDisplayTime
			// 
			this.lblRandomSlideDisplayTime.AutoSize = true;
			this.lblRandomSlideDisplayTime.Location = new System.Drawing.Point(67, 51);
			this.lblRandomSlideDisplayTime.Name = "lblRandomSlideDisplayTime";
			this.lblRandomSlideDisplayTime.Size = new System.Drawing.Size(215, 13);
			this.lblRandomSlideDisplayTime.TabIndex = 5;
			this.lblRandomSlideDisplayTime.Text = "Duration in seconds to show random images";
			// 
			// lblUpNextSlideDisplayTime
			// 
			this.lblUpNextSlideDisplayTime.AutoSize = true;
			this.lblUpNextSlideDisplayTime.Location = new System.Drawing.Point(75, 77);
			this.lblUpNextSlideDisplayTime.Name = "lblUpNextSlideDisplayTime";
			this.lblUpNextSlideDisplayTime.Size = new System.Drawing.Size(207, 13);
			this.lblUpNextSlideDisplayTime.TabIndex = 4;
			this.lblUpNextSlideDisplayTime.Text = "Duration in seconds to display new images";
			// 
			// lblDelayNew
			// 
			this.lblDelayNew.AutoSize = true;
			this.lblDelayNew.Location = new System.Drawing.Point(18, 25);
			this.lblDelayNew.Name = "lblDelayNew";
			this.lblDelayNew.Size = new System.Drawing.Size(262, 13);
			this.lblDelayNew.TabIndex = 3;
			this.lblDelayNew.Text = "Minimum seconds before new images will be displayed";
			// 
			// nudUpNextCount
			// 
			this.nudUpNextCount.Enabled = false;
			this.nudUpNextCount.Location = new System.Drawing.Point(288, 100);
			this.nudUpNextCount.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.nudUpNextCount.Minimum = new decimal(new int[] { 1, 0, 0, int.MinValue });
			this.nudUpNextCount.Name = "nudUpNextCount";
			this.nudUpNextCount.Size = new System.Drawing.Size(44, 20);
			this.nudUpNextCount.TabIndex = 3;
			this.nudUpNextCount.Value = new decimal(new int[] { 15, 0, 0, 0 });
			// 
			// lblUpNextCount
			// 
			this.lblUpNextCount.AutoSize = true;
			this.lblUpNextCount.Location = new System.Drawing.Point(14, 102);
			this.lblUpNextCount.Name = "lblUpNextCount";
			this.lblUpNextCount.Size = new System.Drawing.Size(270, 13);
			this.lblUpNextCount.TabIndex = 7;
			this.lblUpNextCount.Text = "Random images pull from how many most recent images";
			// 
			// chkUpNextCountAll
			// 
			this.chkUpNextCountAll.AutoSize = true;
			this.chkUpNextCountAll.Checked = true;
			this.chkUpNextCountAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUpNextCountAll.Location = new System.Drawing.Point(338, 103);
			this.chkUpNextCountAll.Name = "chkUpNextCountAll";
			this.chkUpNextCountAll.Size = new System.Drawing.Size(37, 17);
			this.chkUpNextCountAll.TabIndex = 4;
			this.chkUpNextCountAll.Text = "All";
			this.chkUpNextCountAll.UseVisualStyleBackColor = true;
			this.chkUpNextCountAll.CheckedChanged += new System.EventHandler(this.chkUpNextCountAll_CheckedChanged);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(491, 322);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(96, 40);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "&Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(389, 322);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 40);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gbLicensed
			// 
			this.gbLicensed.Controls.Add(this.nudSponsorFiles);
			this.gbLicensed.Controls.Add(this.lblSponsorShowEveryX);
			this.gbLicensed.Controls.Add(this.btnSponsorFolder);
			this.gbLicensed.Controls.Add(this.lblSponsorFolder);
			this.gbLicensed.Controls.Add(this.txtSponsorFolder);
			this.gbLicensed.Controls.Add(this.btnSlideShowFolderPicker);
			this.gbLicensed.Controls.Add(this.lblSlideshowFolder);
			this.gbLicensed.Controls.Add(this.txtSlideShowFolder);
			this.gbLicensed.Controls.Add(this.lblLicensedFeaturesMessage);
			this.gbLicensed.Controls.Add(this.label2);
			this.gbLicensed.Controls.Add(this.label1);
			this.gbLicensed.Controls.Add(this.cmbLogoPosition);
			this.gbLicensed.Controls.Add(this.btnLogoPicker);
			this.gbLicensed.Controls.Add(this.txtLogoFile);
			this.gbLicensed.Enabled = false;
			this.gbLicensed.Location = new System.Drawing.Point(13, 126);
			this.gbLicensed.Name = "gbLicensed";
			this.gbLicensed.Size = new System.Drawing.Size(574, 190);
			this.gbLicensed.TabIndex = 5;
			this.gbLicensed.TabStop = false;
			this.gbLicensed.Text = "Licensed Features";
			// 
			// nudSponsorFiles
			// 
			this.nudSponsorFiles.Location = new System.Drawing.Point(275, 155);
			this.nudSponsorFiles.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.nudSponsorFiles.Name = "nudSponsorFiles";
			this.nudSponsorFiles.Size = new System.Drawing.Size(44, 20);
			this.nudSponsorFiles.TabIndex = 12;
			// 
			// lblSponsorShowEveryX
			// 
			this.lblSponsorShowEveryX.AutoSize = true;
			this.lblSponsorShowEveryX.Location = new System.Drawing.Point(45, 158);
			this.lblSponsorShowEveryX.Name = "lblSponsorShowEveryX";
			this.lblSponsorShowEveryX.Size = new System.Drawing.Size(226, 13);
			this.lblSponsorShowEveryX.TabIndex = 13;
			this.lblSponsorShowEveryX.Text = "Show a sponsor file every x images (0 = never)";
			// 
			// btnSponsorFolder
			// 
			this.btnSponsorFolder.Location = new System.Drawing.Point(530, 128);
			this.btnSponsorFolder.Name = "btnSponsorFolder";
			this.btnSponsorFolder.Size = new System.Drawing.Size(25, 20);
			this.btnSponsorFolder.TabIndex = 11;
			this.btnSponsorFolder.Text = "...";
			this.btnSponsorFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnSponsorFolder.UseVisualStyleBackColor = true;
			this.btnSponsorFolder.Click += new System.EventHandler(this.btnSponsorFolder_Click);
			// 
			// lblSponsorFolder
			// 
			this.lblSponsorFolder.AutoSize = true;
			this.lblSponsorFolder.Location = new System.Drawing.Point(27, 132);
			this.lblSponsorFolder.Name = "lblSponsorFolder";
			this.lblSponsorFolder.Size = new System.Drawing.Size(78, 13);
			this.lblSponsorFolder.TabIndex = 10;
			this.lblSponsorFolder.Text = "Sponsor Folder";
			// 
			// txtSponsorFolder
			// 
			this.txtSponsorFolder.Location = new System.Drawing.Point(120, 129);
			this.txtSponsorFolder.Name = "txtSponsorFolder";
			this.txtSponsorFolder.Size = new System.Drawing.Size(404, 20);
			this.txtSponsorFolder.TabIndex = 9;
			// 
			// btnSlideShowFolderPicker
			// 
			this.btnSlideShowFolderPicker.Location = new System.Drawing.Point(530, 90);
			this.btnSlideShowFolderPicker.Name = "btnSlideShowFolderPicker";
			this.btnSlideShowFolderPicker.Size = new System.Drawing.Size(25, 20);
			this.btnSlideShowFolderPicker.TabIndex = 8;
			this.btnSlideShowFolderPicker.Text = "...";
			this.btnSlideShowFolderPicker.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnSlideShowFolderPicker.UseVisualStyleBackColor = true;
			this.btnSlideShowFolderPicker.Click += new System.EventHandler(this.btnSlideShowFolderPicker_Click);
			// 
			// lblSlideshowFolder
			// 
			this.lblSlideshowFolder.AutoSize = true;
			this.lblSlideshowFolder.Location = new System.Drawing.Point(27, 94);
			this.lblSlideshowFolder.Name = "lblSlideshowFolder";
			this.lblSlideshowFolder.Size = new System.Drawing.Size(87, 13);
			this.lblSlideshowFolder.TabIndex = 7;
			this.lblSlideshowFolder.Text = "Slideshow Folder";
			// 
			// txtSlideShowFolder
			// 
			this.txtSlideShowFolder.Location = new System.Drawing.Point(120, 91);
			this.txtSlideShowFolder.Name = "txtSlideShowFolder";
			this.txtSlideShowFolder.Size = new System.Drawing.Size(404, 20);
			this.txtSlideShowFolder.TabIndex = 6;
			this.txtSlideShowFolder.TextChanged += new System.EventHandler(this.txtSlideShowFolder_TextChanged);
			// 
			// lblLicensedFeaturesMessage
			// 
			this.lblLicensedFeaturesMessage.AutoSize = true;
			this.lblLicensedFeaturesMessage.Location = new System.Drawing.Point(163, 16);
			this.lblLicensedFeaturesMessage.Name = "lblLicensedFeaturesMessage";
			this.lblLicensedFeaturesMessage.Size = new System.Drawing.Size(267, 13);
			this.lblLicensedFeaturesMessage.TabIndex = 5;
			this.lblLicensedFeaturesMessage.Text = "To enable licensed features please enter a license key.";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(44, 67);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Logo Position";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(65, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Logo File";
			// 
			// cmbLogoPosition
			// 
			this.cmbLogoPosition.FormattingEnabled = true;
			this.cmbLogoPosition.Items.AddRange(new object[] {
				"Top Left",
				"Top",
				"Top Right",
				"Left",
				"Center",
				"Right",
				"Bottom Left",
				"Bottom",
				"Bottom Right",
				"Full Screen",
				"None"});
			this.cmbLogoPosition.Location = new System.Drawing.Point(120, 64);
			this.cmbLogoPosition.Name = "cmbLogoPosition";
			this.cmbLogoPosition.Size = new System.Drawing.Size(157, 21);
			this.cmbLogoPosition.TabIndex = 1;
			this.cmbLogoPosition.SelectedIndexChanged += new System.EventHandler(this.cmbLogoPosition_SelectedIndexChanged);
			// 
			// btnLogoPicker
			// 
			this.btnLogoPicker.Location = new System.Drawing.Point(530, 37);
			this.btnLogoPicker.Name = "btnLogoPicker";
			this.btnLogoPicker.Size = new System.Drawing.Size(25, 20);
			this.btnLogoPicker.TabIndex = 1;
			this.btnLogoPicker.Text = "...";
			this.btnLogoPicker.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnLogoPicker.UseVisualStyleBackColor = true;
			this.btnLogoPicker.Click += new System.EventHandler(this.btnLogoPicker_Click);
			// 
			// txtLogoFile
			// 
			this.txtLogoFile.Location = new System.Drawing.Point(120, 38);
			this.txtLogoFile.Name = "txtLogoFile";
			this.txtLogoFile.Size = new System.Drawing.Size(404, 20);
			this.txtLogoFile.TabIndex = 0;
			this.txtLogoFile.TextChanged += new System.EventHandler(this.txtLogoFile_TextChanged);
			// 
			// btnLicense
			// 
			this.btnLicense.Location = new System.Drawing.Point(12, 322);
			this.btnLicense.Name = "btnLicense";
			this.btnLicense.Size = new System.Drawing.Size(111, 40);
			this.btnLicense.TabIndex = 8;
			this.btnLicense.Text = "&Enter License Key";
			this.btnLicense.UseVisualStyleBackColor = true;
			this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
			// 
			// linkGetLicense
			// 
			this.linkGetLicense.AutoSize = true;
			this.linkGetLicense.Location = new System.Drawing.Point(140, 340);
			this.linkGetLicense.Name = "linkGetLicense";
			this.linkGetLicense.Size = new System.Drawing.Size(64, 13);
			this.linkGetLicense.TabIndex = 9;
			this.linkGetLicense.TabStop = true;
			this.linkGetLicense.Text = "Get License";
			this.linkGetLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGetLicense_LinkClicked);
			// 
			// frmSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DarkGray;
			this.ClientSize = new System.Drawing.Size(599, 374);
			this.Controls.Add(this.linkGetLicense);
			this.Controls.Add(this.btnLicense);
			this.Controls.Add(this.gbLicensed);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.chkUpNextCountAll);
			this.Controls.Add(this.nudUpNextCount);
			this.Controls.Add(this.lblUpNextCount);
			this.Controls.Add(this.nudUpNextDisplayTime);
			this.Controls.Add(this.lblUpNextSlideDisplayTime);
			this.Controls.Add(this.nudRandomDisplayTime);
			this.Controls.Add(this.lblRandomSlideDisplayTime);
			this.Controls.Add(this.nudNewDelay);
			this.Controls.Add(this.lblDelayNew);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Live Picture Show Settings";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmSettings_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.nudUpNextDisplayTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRandomDisplayTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNewDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUpNextCount)).EndInit();
			this.gbLicensed.ResumeLayout(false);
			this.gbLicensed.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSponsorFiles)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.NumericUpDown nudUpNextDisplayTime;
		private System.Windows.Forms.NumericUpDown nudRandomDisplayTime;
		private System.Windows.Forms.NumericUpDown nudNewDelay;
		private System.Windows.Forms.Label lblRandomSlideDisplayTime;
		private System.Windows.Forms.Label lblUpNextSlideDisplayTime;
		private System.Windows.Forms.Label lblDelayNew;
		private System.Windows.Forms.NumericUpDown nudUpNextCount;
		private System.Windows.Forms.Label lblUpNextCount;
		private System.Windows.Forms.CheckBox chkUpNextCountAll;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gbLicensed;
		private System.Windows.Forms.Button btnLogoPicker;
		private System.Windows.Forms.TextBox txtLogoFile;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbLogoPosition;
		private System.Windows.Forms.Label lblLicensedFeaturesMessage;
		private System.Windows.Forms.Button btnLicense;
		private System.Windows.Forms.Label lblSlideshowFolder;
		private System.Windows.Forms.TextBox txtSlideShowFolder;
		private System.Windows.Forms.Button btnSlideShowFolderPicker;
		private System.Windows.Forms.Button btnSponsorFolder;
		private System.Windows.Forms.Label lblSponsorFolder;
		private System.Windows.Forms.TextBox txtSponsorFolder;
		private System.Windows.Forms.NumericUpDown nudSponsorFiles;
		private System.Windows.Forms.Label lblSponsorShowEveryX;
		private System.Windows.Forms.LinkLabel linkGetLicense;
	}
}
