using System;
using System.Windows.Forms;

namespace LivePictureShow
{
	/// <summary>
	/// Asks for the e-mail address and the licence key; the caller checks them.
	/// </summary>
	public partial class frmRegistration : Form
	{
		public frmRegistration()
		{
			InitializeComponent();
		}

		public string getEmailAddress()
		{
			return txtEmail.Text;
		}

		public string getLicenseKey()
		{
			return txtLicenseKey.Text;
		}
	}
}
