/*
 * Displays a picture file in the projector window and, when allowed, paints a logo onto a copy of
 * it. Setting LogoFile or LogoPosition, or calling PictureBoxImageLocation, stores the new value
 * and rebuilds the shown image from scratch through ShowPicture. Clicks on the picture and key
 * presses are passed on to subscribers as ProjectorEvent, tagged only with a name string.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LivePictureShow
{
	/// <summary>
	/// The projector window: shows the picture on show, with the logo over it where the logo
	/// settings and the no-logo markers allow.
	/// </summary>
	public partial class frmProjector : Form
	{
		public event EventHandler<ProjectorEventArgs> ProjectorEvent;
		private string _location;
		private bool _issponsorfile;
		private string _logofile = String.Empty;
		private string _logoposition = "Bottom Right";

		public frmProjector()
		{
			InitializeComponent();
		}

		public string LogoFile
		{
			get { return _logofile; }
			set { _logofile = value; ShowPicture(); }
		}

		public string LogoPosition
		{
			get { return _logoposition; }
			set { _logoposition = value; ShowPicture(); }
		}

		/// <summary>
		/// A null location blanks the window.
		/// </summary>
		public void PictureBoxImageLocation(string location, bool isSponsorFile)
		{
			_location = location;
			_issponsorfile = isSponsorFile;
			ShowPicture();
		}

		private void ShowPicture()
		{
			// The previous image is detached and disposed first, so the window stays blank if the
			// new picture fails to load.
			Image old = picShowing.Image;
			picShowing.Image = null;
			if (old != null)
			{
				old.Dispose();
			}
			if (String.IsNullOrEmpty(_location))
			{
				return;
			}
			try
			{
				// The logo is painted onto this in-memory copy, so the file on disk is never
				// changed.
				Bitmap picture = ReadPicture(_location);
				if (LogoShown())
				{
					using (Graphics g = Graphics.FromImage(picture))
					{
						DrawLogo(g, picture.Size);
					}
				}
				picShowing.Image = picture;
			}
			catch (Exception)
			{
				// a picture that can't be read leaves the window blank
			}
		}

		/// <summary>
		/// A copy of the picture in the file, read into memory so the file is neither kept open
		/// nor locked.
		/// </summary>
		private static Bitmap ReadPicture(string file)
		{
			using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(file)))
			using (Image source = Image.FromStream(ms))
			{
				// The copy is a new blank bitmap, so Graphics.FromImage works on it even when the
				// source uses an indexed pixel format.
				Bitmap picture = new Bitmap(source.Width, source.Height);
				using (Graphics g = Graphics.FromImage(picture))
				{
					g.DrawImage(source, 0, 0, source.Width, source.Height);
				}
				return picture;
			}
		}

		private bool LogoShown()
		{
			if (_issponsorfile || _logoposition == "None" || String.IsNullOrEmpty(_logofile) || !File.Exists(_logofile))
			{
				return false;
			}
			// A file named nologo in the picture's folder turns the logo off for the whole folder;
			// a marker such as photo.jpg.nologo turns it off for that one picture.
			return !File.Exists(Path.Combine(Path.GetDirectoryName(_location), "nologo")) && !File.Exists(_location + ".nologo");
		}

		private void DrawLogo(Graphics g, Size size)
		{
			using (Image logo = ReadPicture(_logofile))
			{
				if (_logoposition == "Full Screen")
				{
					// The logo is stretched to the picture's size without keeping its proportions.
					g.DrawImage(logo, 0, 0, size.Width, size.Height);
					return;
				}
				// The logo starts centred, and each axis moves only if the position names that
				// side. For a 1920x1080 picture and a 200x100 logo, Bottom Right gives x=1720 and
				// y=980. Top alone keeps x centred at 860 and sets y to 0.
				int x = (size.Width - logo.Width) / 2;
				int y = (size.Height - logo.Height) / 2;
				if (_logoposition.EndsWith("Left"))
				{
					x = 0;
				}
				else if (_logoposition.EndsWith("Right"))
				{
					x = size.Width - logo.Width;
				}
				if (_logoposition.StartsWith("Top"))
				{
					y = 0;
				}
				else if (_logoposition.StartsWith("Bottom"))
				{
					y = size.Height - logo.Height;
				}
				g.DrawImage(logo, x, y, logo.Width, logo.Height);
			}
		}

		void picShowing_Click(object sender, EventArgs e)
		{
			OnRaiseProjectorEvent(new ProjectorEventArgs("Click"));
		}

		void frmProjector_KeyPress(object sender, KeyPressEventArgs e)
		{
			OnRaiseProjectorEvent(new ProjectorEventArgs("KeyPress"));
		}

		protected virtual void OnRaiseProjectorEvent(ProjectorEventArgs e)
		{
			EventHandler<ProjectorEventArgs> handler = ProjectorEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}
	}
}
