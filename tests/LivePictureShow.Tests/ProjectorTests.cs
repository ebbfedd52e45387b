/*
 * Checks the projector window. A click on its picture pauses and blanks the show, and a key press
 * resumes it. Closing it makes the main window open a new one. The logo is drawn over each picture
 * in the named position unless a flag or a marker file turns it off. The logo tests build a
 * frmProjector alone and read the composed bitmap pixel by pixel through Pixels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LivePictureShow;
using Xunit;

namespace LivePictureShow.Tests
{
    public class ProjectorTests
    {
        /// <summary>
        /// Made with FromArgb because Color equality also compares whether a colour is named, and
        /// Color.Red never equals a pixel read back from a bitmap.
        /// </summary>
        static readonly Color Red = Color.FromArgb(255, 0, 0);
        static readonly Color Blue = Color.FromArgb(0, 0, 255);

        [Fact]
        public void AClickOnTheProjector_PausesAndBlanksTheShow_AndAKeyPressResumesIt()
        {
            using (Slideshow s = new Slideshow())
            {
                PictureBox projector = Slideshow.Field<PictureBox>(s.Projector, "picShowing");
                // The protected OnClick is called through reflection, as a real mouse click would
                // raise it.
                Slideshow.Invoke(projector, "OnClick", EventArgs.Empty);
                Assert.Equal("Start", s.Get<Button>("btnPause").Text);
                Assert.False(s.ChangeTimer.Enabled);
                Assert.Null(s.Get<PictureBox>("picNowShowing").Image);
                Assert.Null(s.ProjectorImage);

                // The key press goes to the projector window itself and must restore both the
                // button text and the change timer.
                Slideshow.Invoke(s.Projector, "OnKeyPress", new KeyPressEventArgs(' '));
                Assert.Equal("Pause", s.Get<Button>("btnPause").Text);
                Assert.True(s.ChangeTimer.Enabled);
                Assert.True(Slideshow.Pump(() => s.ProjectorImage != null), "the show does not resume");
            }
        }

        [Fact]
        public void ClosedByTheOperator_TheProjectorOpensAgainWithTheNextPicture()
        {
            using (Slideshow s = new Slideshow())
            {
                Form closed = s.Projector;
                closed.Close();
                // The new window is told apart from the closed one by reference, and it must be
                // visible and already showing a picture.
                Assert.True(Slideshow.Pump(() => s.Projector != closed && s.Projector.Visible && s.ProjectorImage != null), "no projector shows the show");
            }
        }

        [Fact]
        public void Logo_IsDrawnInTheNamedPlaceOverThePicture()
        {
            string folder = Slideshow.NewFolder();
            // A 100 by 80 blue picture with a 10 by 10 red logo, so the logo covers only a corner
            // unless it fills the screen.
            string picture = Slideshow.Picture(folder, "pic.png", Blue, 100, 80);
            using (frmProjector projector = new frmProjector())
            {
                projector.LogoFile = Slideshow.Picture(folder, "logo.png", Red, 10, 10);
                projector.LogoPosition = "Top Left";
                projector.PictureBoxImageLocation(picture, false);
                // Trace: x 2, 50 and 97 sample (2,1), (50,39) and (97,77), that is top left,
                // centre and bottom right, so only the first lies under a top-left logo.
                Assert.Equal(new[] { Red, Blue, Blue }, Pixels(projector, 2, 50, 97));

                // Changing the position alone must redraw the picture, without loading it again.
                projector.LogoPosition = "Bottom Right";
                Assert.Equal(new[] { Blue, Blue, Red }, Pixels(projector, 2, 50, 97));
                projector.LogoPosition = "Center";
                Assert.Equal(new[] { Blue, Red, Blue }, Pixels(projector, 2, 50, 97));
                projector.LogoPosition = "Full Screen";
                // Points 20, 50 and 80 all turn red, so the logo is stretched over the whole
                // picture.
                Assert.Equal(new[] { Red, Red, Red }, Pixels(projector, 20, 50, 80));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Logo_IsLeftOffForSponsorsMarkersAndNone_AndAnUnreadableFileBlanks()
        {
            string folder = Slideshow.NewFolder();
            string picture = Slideshow.Picture(folder, "pic.png", Blue, 100, 80);
            using (frmProjector projector = new frmProjector())
            {
                projector.LogoFile = Slideshow.Picture(Slideshow.NewFolder(), "logo.png", Red, 10, 10);
                projector.LogoPosition = "Top Left";
                // With the second argument true, the logo is left off.
                projector.PictureBoxImageLocation(picture, true);
                Assert.Equal(Blue, Pixels(projector, 2)[0]);

                // Two markers, each tried on its own: a .nologo file beside the picture and a file
                // named nologo in its folder.
                foreach (string marker in new[] { picture + ".nologo", Path.Combine(folder, "nologo") })
                {
                    File.Create(marker).Dispose();
                    projector.PictureBoxImageLocation(picture, false);
                    Assert.Equal(Blue, Pixels(projector, 2)[0]);
                    File.Delete(marker);
                }
                projector.PictureBoxImageLocation(picture, false);
                // With no flag or marker the logo is back, and the position None then removes it.
                Assert.Equal(Red, Pixels(projector, 2)[0]);
                projector.LogoPosition = "None";
                Assert.Equal(Blue, Pixels(projector, 2)[0]);

                File.WriteAllText(Path.Combine(folder, "broken.jpg"), "not a picture");
                projector.PictureBoxImageLocation(Path.Combine(folder, "broken.jpg"), false);
                // A file that cannot be read as an image leaves the projector's image null.
                Assert.Null(Slideshow.Field<PictureBox>(projector, "picShowing").Image);
                Directory.Delete(Path.GetDirectoryName(projector.LogoFile), true);
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The colours at these x on the diagonal of the projector's picture, from top left to
        /// bottom right.
        /// </summary>
        static Color[] Pixels(frmProjector projector, params int[] xs)
        {
            Bitmap b = (Bitmap)Slideshow.Field<PictureBox>(projector, "picShowing").Image;
            // Each x is paired with y = x * (Height - 1) / (Width - 1), so the points run along
            // the diagonal and x = Width - 1 reaches the bottom-right corner.
            return Array.ConvertAll(xs, x => Color.FromArgb(b.GetPixel(x, x * (b.Height - 1) / (b.Width - 1)).ToArgb()));
        }
    }
}
