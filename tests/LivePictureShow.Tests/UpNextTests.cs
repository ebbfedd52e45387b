/*
 * Drives a Slideshow test harness through its controls to check the up-next queue. One test queues
 * a picture, sees it shown on screen and projector, then removes a second entry with its own
 * button. The other adds and deletes files in the watched folder and checks how the listing, queue
 * and delay react.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LivePictureShow;
using Xunit;

namespace LivePictureShow.Tests
{
    public class UpNextTests
    {
        [Fact]
        public void AddToUpNext_QueuesThePictureAndTheNextChangeShowsIt_ItsRemoveButtonTakesItOut()
        {
            using (Slideshow s = new Slideshow())
            {
                FlowLayoutPanel queue = s.Get<FlowLayoutPanel>("flowLayoutPanel1");
                // Picks a listed file other than the one showing, so that seeing it shown later
                // can only come from the queue.
                string file = s.ClickItem(Array.FindIndex(s.Listed, f => f != s.NowShowing));
                s.Click("btnAddtoUpNext");
                Assert.Equal(file, queue.Controls.Cast<UpNextItem>().Single().FileName);

                Assert.True(Slideshow.Pump(() => s.NowShowing == file), "the queued picture is not shown");
                Assert.Empty(queue.Controls);
                Assert.True(Slideshow.Pump(() => s.ProjectorColor == s.ColorOfFile(file)), "the projector does not show it");
                Assert.Equal(15000, s.ChangeTimer.Interval);

                // The selection is still the same file, so this queues it again just to test its
                // remove button.
                s.Click("btnAddtoUpNext");
                Slideshow.Find<Button>(queue.Controls[0], "btnRemove").PerformClick();
                Assert.Empty(queue.Controls);
            }
        }

        [Fact]
        public void FolderWatch_ANewPictureIsListedAndQueuedAndShownNotBeforeItsDelay_ADeletedOneLeaves()
        {
            using (Slideshow s = new Slideshow(settings: key => key.SetValue("NewDelay", 3)))
            {
                FlowLayoutPanel queue = s.Get<FlowLayoutPanel>("flowLayoutPanel1");
                // Two shown pictures mean the show is running before the folder changes.
                Assert.True(Slideshow.Pump(() => s.Shown.Count >= 2), "the show does not go on");
                string added = Slideshow.Picture(s.Folder, "added.png", Color.Red);

                // Waits up to 5000, longer than the default, for the watcher to notice the file.
                Assert.True(Slideshow.Pump(() => queue.Controls.Count == 1, 5000), "the new picture is not queued");
                Assert.Contains(added, s.Listed);
                UpNextItem item = (UpNextItem)queue.Controls[0];
                Assert.Equal(added, item.FileName);
                // The due time is read before showing so the check below can catch an early
                // change.
                DateTime due = item.DelayedUntil;
                Assert.True(Slideshow.Pump(() => s.NowShowing == added), "the new picture is not shown");
                Assert.True(DateTime.Now >= due, "shown before its delay ended");

                File.Delete(s.Files[0]);
                Assert.True(Slideshow.Pump(() => !s.Listed.Contains(s.Files[0]), 5000), "the deleted picture stays listed");
            }
        }
    }
}
