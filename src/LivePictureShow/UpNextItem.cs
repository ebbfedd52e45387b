using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LivePictureShow
{
	/// <summary>
	/// One picture waiting in the Up Next queue: a small thumbnail, the file name and a remove
	/// button.
	/// </summary>
	public partial class UpNextItem : UserControl
	{
		public delegate void UpNextItemRemoveRequestedEventHandler(object sender, UpNextItemEventArgs e);
		public event UpNextItemRemoveRequestedEventHandler UpNextItemRemoveRequested;

		public UpNextItem(FileInfo file)
		{
			InitializeComponent();
			FileName = file.FullName;
			ItemGuid = Guid.NewGuid();
			lblFileName.Text = file.Name;
			try
			{
				// Read into memory and copied, so the file is not kept open.
				using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(file.FullName)))
				using (Image source = Image.FromStream(ms))
				{
					float scale = Math.Min((float)picThumbnail.Width / source.Width, (float)picThumbnail.Height / source.Height);
					picThumbnail.Image = new Bitmap(source, Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)));
				}
			}
			catch (Exception)
			{
				// a file still being written shows no thumbnail
			}
		}

		public string FileName { get; private set; }
		public DateTime DelayedUntil { get; set; }
		public Guid ItemGuid { get; private set; }

		void btnRemove_Click(object sender, EventArgs e)
		{
			UpNextItemRemoveRequestedEventHandler handler = UpNextItemRemoveRequested;
			if (handler != null)
			{
				handler(this, new UpNextItemEventArgs(ItemGuid));
			}
		}

		public class UpNextItemEventArgs : EventArgs
		{
			public UpNextItemEventArgs(Guid itemGuid)
			{
				ItemGuid = itemGuid;
			}
			public Guid ItemGuid { get; private set; }
		}
	}
}
