/*
 * Drives the main window end to end through Slideshow. Each test starts the program on a fresh
 * folder of generated pictures and fresh registry settings, then clicks menu items and buttons by
 * field name. Any dialog is answered by a watcher armed beforehand. The test then pumps the
 * message loop until the projector, the list or the status bar shows the expected result, or until
 * a timeout fails it. Pictures are told apart by colour, so the file on the projector is read from
 * its centre pixel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LivePictureShow;
using Manina.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using View = Manina.Windows.Forms.View;

namespace LivePictureShow.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Start_ListsTheLastFolderAndShowsItsPicturesInTurn()
        {
            using (Slideshow s = new Slideshow(start: false))
            {
                // A file that is not a picture is added before Start, so the first listing sees
                // it; it must appear neither in the list nor in the count.
                File.WriteAllText(Path.Combine(s.Folder, "notes.txt"), "not a picture");
                s.Start();

                Assert.Equal(s.Files.OrderBy(f => f), s.Listed.OrderBy(f => f));
                Assert.Equal("Live Picture Show: " + s.Folder, s.Main.Text);
                Assert.True(Slideshow.Pump(() => s.Status == "3 images"), s.Status);
                Assert.Contains(s.NowShowing, s.Files);
                Assert.Equal(s.ColorOfFile(s.NowShowing), s.ProjectorColor);
                Assert.Equal(new Point(0, 0), s.Projector.Location);
                int shown = s.Shown.Count;
                // RandomDisplayTime is 1 second, so two more pictures need about two seconds; the
                // 9000 ms limit leaves room for slow loading.
                Assert.True(Slideshow.Pump(() => s.Shown.Count >= shown + 2, 9000), "the show does not go on");
            }
        }

        [Fact]
        public void OpenActiveFolder_ListsShowsAndSavesTheChosenFolder()
        {
            using (Slideshow s = new Slideshow())
            {
                string other = Slideshow.NewFolder();
                string picture = Slideshow.Picture(other, "other.png", Color.Red);
                // Armed before the click, this watcher finds the folder dialog's own form by type
                // name, sets the path on the FolderBrowserDialog held in its owner field and
                // presses OK.
                Slideshow.WhenOpen(f => f.GetType().Name == "DialogForm", f =>
                {
                    // the folder the user picks in the dialog's tree
                    Slideshow.Field<FolderBrowserDialog>(f, "owner").SelectedPath = other;
                    // The ampersand is dropped because a button's text may carry one as a mnemonic
                    // marker.
                    f.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "OK").PerformClick();
                });
                s.Click("openFolderToolStripMenuItem");

                Assert.Equal(new[] { picture }, s.Listed);
                Assert.Equal("Live Picture Show: " + other, s.Main.Text);
                // Compared with FromArgb rather than Color.Red, because Color equality also
                // compares whether a colour is named, and a pixel read back never is.
                Assert.True(Slideshow.Pump(() => s.ProjectorColor == Color.FromArgb(255, 0, 0)), "the new folder is not shown");
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Slideshow.KeyName))
                    Assert.Equal(other, key.GetValue("LastFolder"));
                // Deleted inside the using block, because Dispose removes only the fixture's own
                // folder.
                Directory.Delete(other, true);
            }
        }

        [Fact]
        public void ClickingAThumbnail_PreviewsItAndOffersItsButtons()
        {
            using (Slideshow s = new Slideshow())
            {
                // the marker that the No Logo button writes beside a picture
                File.Create(s.List.Items[1].FileName + ".nologo").Dispose();
                string file = s.ClickItem(1);

                Assert.Equal(file, s.Get<PictureBox>("picSelected").ImageLocation);
                foreach (string button in new[] { "btnAddtoUpNext", "btnDelete", "btnExclude", "btnShowandPause", "btnShowNow" })
                    Assert.True(s.Get<Button>(button).Visible, button);
                Assert.Equal("No Logo", s.Get<Button>("btnNoLogoFileManager").Text);
                Assert.Equal("3 images (1 selected)", s.Status);
            }
        }

        [Fact]
        public void ShowNow_ShowsTheSelectedPictureAndRuns_ShowAndPause_ShowsItAndPauses()
        {
            using (Slideshow s = new Slideshow())
            {
                Button pause = s.Get<Button>("btnPause");
                // Paused first, so a change of picture can only come from Show Now, which must
                // also set the show running again.
                s.Click("btnPause");
                // Picks a file that is not on the projector now, so the colour check proves the
                // button changed it.
                string file = s.ClickItem(Array.FindIndex(s.Listed, f => f != s.NowShowing));
                s.Click("btnShowNow");
                Assert.True(Slideshow.Pump(() => s.ProjectorColor == s.ColorOfFile(file)), "Show Now does not show it");
                Assert.Equal("Pause", pause.Text);
                Assert.True(s.ChangeTimer.Enabled);

                file = s.ClickItem(Array.FindIndex(s.Listed, f => f != s.NowShowing));
                s.Click("btnShowandPause");
                Assert.True(Slideshow.Pump(() => s.ProjectorColor == s.ColorOfFile(file)), "Show and Pause does not show it");
                Assert.Equal("Start", pause.Text);
                Assert.False(s.ChangeTimer.Enabled);
            }
        }

        [Fact]
        public void Delete_AskedAndAnsweredYes_DeletesTheFileAndItsEntry()
        {
            using (Slideshow s = new Slideshow())
            {
                string file = s.ClickItem(0);
                // Armed before btnDelete is clicked, it answers Yes in the confirmation box titled
                // Delete?.
                Slideshow.WhenOpen(f => f.Text == "Delete?", f => f.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick());
                s.Click("btnDelete");

                Assert.False(File.Exists(file));
                Assert.Equal(s.Files.Where(f => f != file).OrderBy(f => f), s.Listed.OrderBy(f => f));
            }
        }

        [Fact]
        public void Exclude_TheShowSkipsThePicture()
        {
            // Two pictures in file-name order: once the first is excluded, every later change
            // should show the second.
            using (Slideshow s = new Slideshow(pictures: 2))
            {
                s.Click("fileNameOrderToolStripMenuItem");
                string excluded = s.ClickItem(0);
                s.Click("btnExclude");
                int from = s.Shown.Count;

                Assert.True(Slideshow.Pump(() => s.Shown.Count >= from + 3, 10000), "the show does not go on");
                // Only changes after the exclusion count, because the picture may have been shown
                // before it.
                Assert.DoesNotContain(excluded, s.Shown.Skip(from));
            }
        }

        [Fact]
        public void PauseButton_StopsAndResumesTheShow()
        {
            using (Slideshow s = new Slideshow())
            {
                Assert.True(Slideshow.Pump(() => s.Shown.Count >= 2), "the show does not go on");
                s.Click("btnPause");
                Assert.Equal("Start", s.Get<Button>("btnPause").Text);
                int shown = s.Shown.Count;
                // Two seconds is twice the display time, so a running show would have changed
                // picture at least once.
                Slideshow.Wait(2000);
                Assert.Equal(shown, s.Shown.Count);

                s.Click("btnPause");
                Assert.Equal("Pause", s.Get<Button>("btnPause").Text);
                Assert.True(Slideshow.Pump(() => s.Shown.Count > shown), "the show does not resume");
            }
        }

        [Fact]
        public void PlayMode_FileNameOrder_ShowsTheListInOrderFromTheFirst()
        {
            using (Slideshow s = new Slideshow())
            {
                s.Click("fileNameOrderToolStripMenuItem");
                int from = s.Shown.Count;

                Assert.True(Slideshow.Pump(() => s.Shown.Count >= from + 4, 10000), "the show does not go on");
                // Trace: with Listed p0, p1, p2, the next four shown must be p0, p1, p2, p0, so
                // the order starts over from the first.
                Assert.Equal(s.Listed.Concat(s.Listed.Take(1)), s.Shown.Skip(from).Take(4));
            }
        }

        [Fact]
        public void PlayMode_LightPaintingStudio_BlanksThenShowsAndHoldsEachNewFile()
        {
            using (Slideshow s = new Slideshow())
            {
                s.Click("lightPaintingStudioToolStripMenuItem");
                // This mode blanks the projector at once and hides the pause button.
                Assert.Null(s.ProjectorImage);
                Assert.False(s.Get<Button>("btnPause").Visible);

                // A red file dropped into the folder, which the directory monitor must pick up and
                // show.
                string added = Slideshow.Picture(s.Folder, "added.png", Color.Red);
                Assert.True(Slideshow.Pump(() => s.ProjectorColor == Color.FromArgb(255, 0, 0)), "the new file is not shown");
                Slideshow.Wait(2000);
                Assert.Equal(added, s.NowShowing);
                // After two display times the file is still showing and the change timer is off,
                // so the new file is held.
                Assert.False(s.ChangeTimer.Enabled);

                // A click on the projector must blank it again.
                Slideshow.Invoke(Slideshow.Field<PictureBox>(s.Projector, "picShowing"), "OnClick", EventArgs.Empty);
                Assert.Null(s.ProjectorImage);
            }
        }

        [Fact]
        public void Toolbar_SwitchesViewsAndThumbnailSizeAndClearsTheCache()
        {
            using (Slideshow s = new Slideshow())
            {
                foreach (View view in new[] { View.Gallery, View.Pane, View.Details, View.Thumbnails })
                {
                    // The button's field name comes from the view's name, so Gallery gives
                    // galleryToolStripButton.
                    s.Click(view.ToString().ToLower() + "ToolStripButton");
                    Assert.Equal(view, s.List.View);
                }
                Assert.Equal("DefaultRenderer", s.Get<ToolStripComboBox>("renderertoolStripComboBox").SelectedItem.ToString());

                s.Click("x48ToolStripMenuItem");
                Assert.Equal(new Size(48, 48), s.List.ThumbnailSize);
                Assert.True(Slideshow.Pump(() => s.Get<ToolStripMenuItem>("x48ToolStripMenuItem").Checked), "48 x 48 is not checked");
                Assert.True(Slideshow.Pump(() => s.Status == "3 images"), s.Status);

                s.Click("clearCacheToolStripButton");
                // While thumbnails are cached again, the status names one of the files, pic
                // followed by its number, and then goes back to the count.
                Assert.True(Slideshow.Pump(() => s.Status.StartsWith("Cached image: pic")), s.Status);
                Assert.True(Slideshow.Pump(() => s.Status == "3 images"), s.Status);
            }
        }

        [Fact]
        public void Settings_SaveIsWrittenAndUsedAtOnce_AKeyPressCancels()
        {
            using (Slideshow s = new Slideshow())
            {
                Slideshow.WhenOpen(f => f is frmSettings, f =>
                {
                    Slideshow.Find<NumericUpDown>(f, "nudRandomDisplayTime").Value = 2;
                    Slideshow.Find<NumericUpDown>(f, "nudUpNextDisplayTime").Value = 4;
                    Slideshow.Find<CheckBox>(f, "chkUpNextCountAll").Checked = false;
                    Slideshow.Find<NumericUpDown>(f, "nudUpNextCount").Value = 2;
                    Slideshow.Find<Button>(f, "btnSave").PerformClick();
                });
                s.Click("settingsToolStripMenuItem");
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Slideshow.KeyName))
                {
                    Assert.Equal("2", key.GetValue("RandomDisplayTime").ToString());
                    Assert.Equal("4", key.GetValue("UpNextDisplayTime").ToString());
                    Assert.Equal("2", key.GetValue("UpNextCount").ToString());
                }
                // The value 2 saved above must reach the change timer as 2000 ms, so display times
                // are in seconds.
                Assert.True(Slideshow.Pump(() => s.ChangeTimer.Interval == 2000), "the new display time is not used");

                bool allChecked = true;
                decimal count = 0;
                Slideshow.WhenOpen(f => f is frmSettings, f =>
                {
                    allChecked = Slideshow.Find<CheckBox>(f, "chkUpNextCountAll").Checked;
                    count = Slideshow.Find<NumericUpDown>(f, "nudUpNextCount").Value;
                    Slideshow.Find<NumericUpDown>(f, "nudRandomDisplayTime").Value = 9;
                    // A key press must close the settings without saving, so the 9 must not reach
                    // the registry.
                    Slideshow.Invoke(f, "OnKeyPress", new KeyPressEventArgs('x'));
                });
                s.Click("settingsToolStripMenuItem");
                // Reopening shows the saved values rather than the defaults: Count All stays
                // cleared and the count is 2.
                Assert.False(allChecked);
                Assert.Equal(2, count);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Slideshow.KeyName))
                    Assert.Equal("2", key.GetValue("RandomDisplayTime").ToString());
            }
        }

        [Fact]
        public void Exit_StopsTheTimersAndClosesBothWindows()
        {
            using (Slideshow s = new Slideshow())
            {
                Form projector = s.Projector;
                s.Click("exitToolStripMenuItem");

                Assert.False(s.ChangeTimer.Enabled);
                Assert.False(s.Get<Timer>("timerDirectoryMonitor").Enabled);
                Assert.True(projector.IsDisposed);
                // With the main window already disposed, Dispose does not click Exit a second
                // time.
                Assert.True(s.Main.IsDisposed);
            }
        }
    }
}
