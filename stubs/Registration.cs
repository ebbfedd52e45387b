// Stand-in for the vendor's licence check, which can't be had here. It refuses every key,
// so the licensed features stay locked.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LivePictureShow
{
	public static class Registration
	{
		public static bool ValidateLicenseKey(string email, string key)
		{
			return false;
		}

		public static bool IsLicenseValid()
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + Application.ProductName);
			if (key == null)
			{
				return false;
			}
			object email = key.GetValue("Email");
			object licensekey = key.GetValue("Key");
			key.Close();
			if (email == null || licensekey == null)
			{
				return false;
			}
			return ValidateLicenseKey(email.ToString(), licensekey.ToString());
		}

		public static string GetChallenge()
		{
			using (SHA1 sha = SHA1.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserName));
				return BitConverter.ToString(hash).Replace("-", String.Empty);
			}
		}
	}
}
