/*
 * Loads the slideshow settings from the current user's registry key named after the product, shows
 * them in the dialog, and writes them back to the same key when Save is clicked. The licensed
 * group is filled and enabled only when a stored email and key validate; entering a valid key
 * later enables it and stores both values. While the constructor fills controls, _loadingsetup
 * stays true so the change handlers stay quiet. After that, edits to the logo file, logo position
 * or slideshow folder raise SettingEvent at once, using the same names as the registry values, so
 * listeners can react before anything is saved.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace LivePictureShow
{
	public partial class frmSettings : Form
	{
		/// <summary>
		/// Raised with a setting name and its new text whenever a live-previewable setting changes
		/// after loading.
		/// </summary>
		public event EventHandler<SettingsEventArgs> SettingEvent;
		/// <summary>
		/// True while the constructor fills controls, because assigning Text or Checked fires the
		/// change handlers below.
		/// </summary>
		private bool _loadingsetup = true;
		public frmSettings()
		{
			InitializeComponent();

			RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + Application.ProductName);
			
			// Set before reading the key so a missing key or an unlicensed install still shows a
			// position.
			this.cmbLogoPosition.Text = "Bottom Right"; // default
			
			if (key != null)
			{
				nudNewDelay.Value = key.GetValue("NewDelay") == null ? 30 : Int32.Parse(key.GetValue("NewDelay").ToString());
				nudRandomDisplayTime.Value = key.GetValue("RandomDisplayTime") == null ? 5 : Int32.Parse(key.GetValue("RandomDisplayTime").ToString());
				nudUpNextDisplayTime.Value = key.GetValue("UpNextDisplayTime") == null ? 15 : Int32.Parse(key.GetValue("UpNextDisplayTime").ToString());
				_loadingsetup = true;
				
				// -1 stands for "all images"; any other stored number is a real count.
				int count = key.GetValue("UpNextCount") == null ? -1 : Int32.Parse(key.GetValue("UpNextCount").ToString());
				if (count == -1)
				{
					// Minimum must drop to -1 before Value is set, since NumericUpDown rejects a
					// value below its minimum.
					nudUpNextCount.Minimum = -1;
					nudUpNextCount.Value = -1;
					chkUpNextCountAll.Checked = true;
					nudUpNextCount.Enabled = false;
				}
				else
				{
					nudUpNextCount.Minimum = 1;
					nudUpNextCount.Value = count;
					chkUpNextCountAll.Checked = false;
					nudUpNextCount.Enabled = true;
				}
				
				// Both values must exist and validate; if either is missing, the licensed fields
				// keep their designer defaults and the group stays disabled.
				if (key.GetValue("Key") != null && key.GetValue("Email") != null)
				{
					if (Registration.ValidateLicenseKey(key.GetValue("Email").ToString(), key.GetValue("Key").ToString()))
					{
						// enabled licensed features
						this.txtLogoFile.Text = key.GetValue("LogoFile") == null ? String.Empty : (String)key.GetValue("LogoFile");
						this.cmbLogoPosition.Text = key.GetValue("LogoPosition") == null || (key.GetValue("LogoPosition").ToString() == string.Empty) ? "Bottom Right" : (String)key.GetValue("LogoPosition");
						txtSlideShowFolder.Text = key.GetValue("SlideShowFolder") == null ? String.Empty : (String)key.GetValue("SlideShowFolder");
						txtSponsorFolder.Text = key.GetValue("SponsorFolder") == null ? String.Empty : (String)key.GetValue("SponsorFolder");
						nudSponsorFiles.Value = key.GetValue("SponsorFileCounter") == null ? 0 : Int32.Parse(key.GetValue("SponsorFileCounter").ToString());
						
						gbLicensed.Enabled = true;
						btnLicense.Visible = false;
						linkGetLicense.Visible = false;
						lblLicensedFeaturesMessage.Visible = false;
					}
					else
					{
						// clear license info
						txtLogoFile.Text = String.Empty;
						this.cmbLogoPosition.Text = "Bottom Right";
						txtSlideShowFolder.Text = String.Empty;
						txtSponsorFolder.Text = String.Empty;
						nudSponsorFiles.Value = 0;
						
						gbLicensed.Enabled = false;
						btnLicense.Visible = true;
						linkGetLicense.Visible = true;
						lblLicensedFeaturesMessage.Visible = true;
					}
				}
				key.Close();
			}
			// Cleared here, not inside the key check, so the handlers also come alive when no key
			// exists yet.
			_loadingsetup = false;
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		void btnSave_Click(object sender, EventArgs e)
		{
			this.SaveSettings();
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Decimal values are stored as strings (for example "30") and the all-images marker -1 as
		/// a number; the constructor reads both back through ToString and Int32.Parse.
		/// </summary>
		private int SaveSettings()
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + Application.ProductName);
			key.SetValue("NewDelay", nudNewDelay.Value);
			key.SetValue("RandomDisplayTime", nudRandomDisplayTime.Value);
			key.SetValue("UpNextDisplayTime", nudUpNextDisplayTime.Value);

			if (chkUpNextCountAll.Checked)
			{
				// Written as -1 whatever the spinner shows, matching the check in the constructor.
				key.SetValue("UpNextCount", -1);
			}
			else
			{
				key.SetValue("UpNextCount", nudUpNextCount.Value);
			}
			// Logo settings are written whether or not the licensed group is enabled.
			key.SetValue("LogoFile", txtLogoFile.Text);
			key.SetValue("LogoPosition", cmbLogoPosition.Text);
			// An empty folder is still written as an empty string, so an earlier folder is
			// overwritten rather than kept.
			if (txtSlideShowFolder.Text != String.Empty)
			{
				try
				{
					key.SetValue("SlideShowFolder", txtSlideShowFolder.Text);
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message);
				}
			}
			else
			{
				key.SetValue("SlideShowFolder", String.Empty);
			}
			if (txtSponsorFolder.Text != String.Empty)
			{
				try
				{
					key.SetValue("SponsorFolder", txtSponsorFolder.Text);
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message);
				}
			}
			else
			{
				key.SetValue("SponsorFolder", String.Empty);
			}
			key.SetValue("SponsorFileCounter", nudSponsorFiles.Value);
			key.Close();
			return 0;
		}

		void btnLicense_Click(object sender, EventArgs e)
		{
			// license button clickn
			using (frmRegistration frmReg = new frmRegistration())
			{
				DialogResult response = frmReg.ShowDialog();
				if (response == DialogResult.OK)
				{
					// check license
					if (Registration.ValidateLicenseKey(frmReg.getEmailAddress(), frmReg.getLicenseKey()))
					{
						// valid save key and email address
						RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + Application.ProductName);
						// Saved only after validation succeeds, so the constructor will enable the
						// licensed group on the next opening.
						key.SetValue("Key", frmReg.getLicenseKey());
						key.SetValue("Email", frmReg.getEmailAddress());
						gbLicensed.Enabled = true;
						this.lblLicensedFeaturesMessage.Visible = false;
						btnLicense.Visible = false;
						linkGetLicense.Visible = false;
					}
				}
				frmReg.Dispose();
			}
		}

		void btnLogoPicker_Click(object sender, EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();

			fd.Filter = "All Graphics Types|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.wmf" +
				"|BMP|*.bmp" +
				"|GIF|*.gif" +
				"|JPG|*.jpg;*.jpeg" +
				"|PNG|*.png" +
				"|WMF|*.wmf";
			fd.Title = "Select a Logo File";
			if (fd.ShowDialog() == DialogResult.OK)
			{
				// The chosen file is kept only under a valid license and only if it exists on
				// disk.
				if (Registration.IsLicenseValid())
				{
					if (File.Exists(fd.FileName))
					{
						this.txtLogoFile.Text = fd.FileName;
					}
				}
			}
			fd.Dispose();
		}

		/// <summary>
		/// Checking forces the spinner to -1; unchecking raises Minimum to 1, which makes
		/// NumericUpDown lift a -1 value to 1.
		/// </summary>
		void chkUpNextCountAll_CheckedChanged(object sender, EventArgs e)
		{
			if (!_loadingsetup)
			{
				if (chkUpNextCountAll.Checked)
				{
					this.nudUpNextCount.Minimum = -1;
					this.nudUpNextCount.Value = -1;
					this.nudUpNextCount.Enabled = false;
				}
				else
				{
					nudUpNextCount.Enabled = true;
					nudUpNextCount.Visible = true;
					nudUpNextCount.Minimum = 1;
				}
			}
		}

		void btnSlideShowFolderPicker_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fd = new FolderBrowserDialog();
			fd.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			DialogResult response = fd.ShowDialog();
			if (response == DialogResult.OK)
			{
				this.txtSlideShowFolder.Text = fd.SelectedPath;
			}
			fd.Dispose();
		}

		void txtLogoFile_TextChanged(object sender, EventArgs e)
		{
			if (!_loadingsetup)
			{
				OnRaiseSettingEvent(new SettingsEventArgs("LogoFile", this.txtLogoFile.Text));	
			}
		}
		
		protected virtual void OnRaiseSettingEvent(SettingsEventArgs e)
		{
			// Copied to a local so a subscriber removed between the null check and the call cannot
			// cause a null call.
			EventHandler<SettingsEventArgs> handler = SettingEvent;
			if (handler != null)
			{
				handler(this, e);
			}			
		}

		void cmbLogoPosition_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Raises only when the text matches one of the list items.
			if (this.cmbLogoPosition.SelectedItem != null)
			{
				if (!_loadingsetup)
				{
					OnRaiseSettingEvent(new SettingsEventArgs("LogoPosition", this.cmbLogoPosition.Text));
				}	
			}
		}
		
		void txtSlideShowFolder_TextChanged(object sender, EventArgs e)
		{
			if (!_loadingsetup)
			{
				OnRaiseSettingEvent(new SettingsEventArgs("SlideShowFolder", this.txtSlideShowFolder.Text));		
			}
		}

		void btnSponsorFolder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fd = new FolderBrowserDialog();
			fd.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			DialogResult response = fd.ShowDialog();
			if (response == DialogResult.OK)
			{
				this.txtSponsorFolder.Text = fd.SelectedPath;
			}
			fd.Dispose();
		}
		
		/// <summary>
		/// The designer sets KeyPreview, so a character typed in any control of the form reaches
		/// here and triggers Cancel.
		/// </summary>
		void frmSettings_KeyPress(object sender, KeyPressEventArgs e)
		{
			btnCancel.PerformClick();
		}
		
		void linkGetLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The challenge from Registration is appended to the registration page address as a
			// query value.
			Process.Start("http://www.registration.example/register.php?challenge=" + Registration.GetChallenge());
		}
	}
}
