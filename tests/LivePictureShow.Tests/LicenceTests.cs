/*
 * Checks that licensed features stay locked under the licence check used here, which refuses every
 * key. A key typed into the registration dialog must be neither accepted nor written to the
 * registry. A key placed in the settings beforehand must unlock neither the menus, the No Logo
 * button, sponsor pictures nor a full-screen logo. Both tests answer dialogs from watchers armed
 * before the click that opens them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LivePictureShow;
using Microsoft.Win32;
using Xunit;

namespace LivePictureShow.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void EnterLicenseKey_ATypedKeyIsRefusedAndNotStored()
        {
            using (Slideshow s = new Slideshow())
            {
                // Starts true so that a callback that never runs fails the assertion instead of
                // passing it.
                bool licensed = true;
                Slideshow.WhenOpen(f => f is frmSettings, f =>
                {
                    Slideshow.WhenOpen(r => r is frmRegistration, r =>
                    {
                        Slideshow.Find<TextBox>(r, "txtEmail").Text = "operator@example.com";
                        Slideshow.Find<TextBox>(r, "txtLicenseKey").Text = "ABCD-EFGH-1234";
                        Slideshow.Find<Button>(r, "btnOK").PerformClick();
                    });
                    Slideshow.Find<Button>(f, "btnLicense").PerformClick();
                    licensed = Slideshow.Find<GroupBox>(f, "gbLicensed").Enabled;
                    Slideshow.Find<Button>(f, "btnCancel").PerformClick();
                });
                // The test reads licensed straight after this returns, so it relies on the
                // settings window being shown modally, with the watcher's timer answering it from
                // inside that modal loop.
                s.Click("settingsToolStripMenuItem");

                Assert.False(licensed);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Slideshow.KeyName))
                {
                    Assert.Null(key.GetValue("Key"));
                    Assert.Null(key.GetValue("Email"));
                }
            }
        }

        [Fact]
        public void LicensedFeatures_StayLockedWithAKeyWrittenIntoTheSettings()
        {
            string logo = Slideshow.Picture(Slideshow.NewFolder(), "logo.png", Color.Red);
            // start is false so that these values are in the registry, and the sponsors folder
            // exists, before the main window first reads them.
            using (Slideshow s = new Slideshow(start: false, settings: key =>
            {
                key.SetValue("Email", "operator@example.com");
                key.SetValue("Key", "ABCD-EFGH-1234");
                key.SetValue("LogoFile", logo);
                key.SetValue("LogoPosition", "Full Screen");
                key.SetValue("SponsorFileCounter", 1);
            }))
            {
                Directory.CreateDirectory(Path.Combine(s.Folder, "sponsors"));
                string sponsor = Slideshow.Picture(Path.Combine(s.Folder, "sponsors"), "sponsor.png", Color.Red);
                s.Start();
                Assert.False(s.Get<ToolStripMenuItem>("useSlideShowFolderToolStripMenuItem").Enabled);
                Assert.False(s.Get<ToolStripMenuItem>("folderLogoOptionsToolStripMenuItem").Enabled);
                s.ClickItem(0);
                Assert.False(s.Get<Button>("btnNoLogoFileManager").Visible);

                int from = s.Shown.Count;
                Assert.True(Slideshow.Pump(() => s.Shown.Count >= from + 3, 10000), "the show does not go on");
                Assert.DoesNotContain(sponsor, s.Shown);
                // None of the generated colours is red, so a centre pixel matching the file shows
                // that the full-screen red logo was not drawn.
                Assert.Equal(s.ColorOfFile(s.NowShowing), s.ProjectorColor);

                bool licensed = true;
                Slideshow.WhenOpen(f => f is frmSettings, f =>
                {
                    licensed = Slideshow.Find<GroupBox>(f, "gbLicensed").Enabled;
                    Slideshow.Find<Button>(f, "btnCancel").PerformClick();
                });
                s.Click("settingsToolStripMenuItem");
                Assert.False(licensed);
            }
            // The logo's folder lies outside s.Folder, so Dispose does not remove it.
            Directory.Delete(Path.GetDirectoryName(logo), true);
        }
    }
}
