// Stand-in for the third-party ImageListView control, written for this project from its callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Manina.Windows.Forms
{
    public class ImageListView : Control
    {
        /// <summary>
        /// This renderer has only these three hooks, and all of them are empty, so the control
        /// draws the items, header, pane and gallery band itself in OnPaint. In the library, the
        /// renderer draws the items and the background.
        /// </summary>
        public class ImageListViewRenderer
        {
            public ImageListView ImageListView { get; internal set; }

            public virtual void Dispose()
            {
            }

            public virtual void InitializeGraphics(Graphics g)
            {
            }

            public virtual void DrawOverlay(Graphics g, Rectangle bounds)
            {
            }
        }

        private const int CellPadding = 4;
        private const int TextLineHeight = 20;
        private const int PaneWidth = 240;
        private const int DetailsRowHeight = 22;
        private const int DetailsThumbnailHeight = 18;

        private readonly ImageListViewItemCollection items;
        private readonly List<ImageListViewItem> selected = new List<ImageListViewItem>();
        private readonly Dictionary<string, Image> thumbnails = new Dictionary<string, Image>();
        private readonly VScrollBar scrollBar;
        private ImageListViewRenderer renderer;
        private View view = View.Thumbnails;
        private Size thumbnailSize = new Size(96, 96);
        private Font headerFont;
        private string largeImageFile;
        private Image largeImage;
        private Rectangle itemArea;
        private int columns = 1;
        private bool scrolling;

        public ImageListView()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            items = new ImageListViewItemCollection(this);
            headerFont = Font;
            scrollBar = new VScrollBar();
            scrollBar.Visible = false;
            scrollBar.TabStop = false;
            scrollBar.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scrollBar);
            SetRenderer(new DefaultRenderer());
        }

        public event ItemClickEventHandler ItemClick;
        public event EventHandler SelectionChanged;
        public event ThumbnailCachedEventHandler ThumbnailCached;

        public View View
        {
            get { return view; }
            set
            {
                view = value;
                scrollBar.Value = 0;
                UpdateLayout();
                Invalidate();
            }
        }

        public Size ThumbnailSize
        {
            get { return thumbnailSize; }
            set
            {
                if (value == thumbnailSize)
                    return;
                thumbnailSize = value;
                DisposeThumbnails();
                UpdateLayout();
                Invalidate();
            }
        }

        public Image DefaultImage { get; set; }

        public Image ErrorImage { get; set; }

        public Font HeaderFont
        {
            get { return headerFont; }
            set
            {
                headerFont = value;
                UpdateLayout();
                Invalidate();
            }
        }

        public ColumnType SortColumn { get; set; }

        public SortOrder SortOrder { get; set; }

        public ImageListViewItemCollection Items
        {
            get { return items; }
        }

        public ReadOnlyCollection<ImageListViewItem> SelectedItems
        {
            get { return selected.AsReadOnly(); }
        }

        public void SetRenderer(ImageListViewRenderer newRenderer)
        {
            if (renderer != null)
                renderer.Dispose();
            renderer = newRenderer;
            renderer.ImageListView = this;
            Invalidate();
        }

        public void ClearThumbnailCache()
        {
            DisposeThumbnails();
            Invalidate();
        }

        private void DisposeThumbnails()
        {
            foreach (Image image in thumbnails.Values)
            {
                if (image != null)
                    image.Dispose();
            }
            thumbnails.Clear();
        }

        /// <summary>
        /// Sorting always compares item Text without regard to case and ignores SortColumn, unlike
        /// the library, which sorts by the chosen column. With SortOrder.None, the list keeps its
        /// order and the control only repaints.
        /// </summary>
        public void Sort()
        {
            if (SortOrder != SortOrder.None)
            {
                List<ImageListViewItem> list = items.List;
                List<ImageListViewItem> sorted;
                if (SortOrder == SortOrder.Ascending)
                    sorted = list.OrderBy(item => item, Comparer<ImageListViewItem>.Create(CompareItems)).ToList();
                else
                    sorted = list.OrderByDescending(item => item, Comparer<ImageListViewItem>.Create(CompareItems)).ToList();
                list.Clear();
                list.AddRange(sorted);
                Renumber();
            }
            Invalidate();
        }

        private int CompareItems(ImageListViewItem a, ImageListViewItem b)
        {
            return string.Compare(a.Text, b.Text, StringComparison.OrdinalIgnoreCase);
        }

        private void Renumber()
        {
            for (int i = 0; i < items.Count; i++)
                items.List[i].Index = i;
        }

        internal void OnItemsChanged()
        {
            Renumber();
            int removed = selected.RemoveAll(item => !items.List.Contains(item));
            UpdateLayout();
            Invalidate();
            if (removed > 0)
            {
                DisposeLargeImage();
                OnSelectionChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        protected virtual void OnItemClick(ItemClickEventArgs e)
        {
            if (ItemClick != null)
                ItemClick(this, e);
        }

        protected virtual void OnThumbnailCached(ThumbnailCachedEventArgs e)
        {
            if (ThumbnailCached != null)
                ThumbnailCached(this, e);
        }

        private Size CellSize
        {
            get { return new Size(thumbnailSize.Width + 2 * CellPadding, thumbnailSize.Height + 2 * CellPadding + TextLineHeight); }
        }

        private int HeaderHeight
        {
            get { return headerFont.Height + 8; }
        }

        private int ScrollOffset
        {
            get { return scrolling ? scrollBar.Value : 0; }
        }

        private Rectangle LayoutArea()
        {
            Size client = ClientSize;
            switch (view)
            {
                case View.Gallery:
                    int band = client.Height * 60 / 100;
                    return new Rectangle(0, band, client.Width, client.Height - band);
                case View.Pane:
                    return new Rectangle(PaneWidth, 0, Math.Max(0, client.Width - PaneWidth), client.Height);
                case View.Details:
                    return new Rectangle(0, HeaderHeight, client.Width, Math.Max(0, client.Height - HeaderHeight));
                default:
                    return new Rectangle(Point.Empty, client);
            }
        }

        private int ContentHeight(int width)
        {
            if (view == View.Details)
                return items.Count * DetailsRowHeight;
            columns = Math.Max(1, width / CellSize.Width);
            return (items.Count + columns - 1) / columns * CellSize.Height;
        }

        private void UpdateLayout()
        {
            itemArea = LayoutArea();
            int content = ContentHeight(itemArea.Width);
            scrolling = content > itemArea.Height;
            if (scrolling)
            {
                int barWidth = SystemInformation.VerticalScrollBarWidth;
                itemArea.Width = Math.Max(0, itemArea.Width - barWidth);
                content = ContentHeight(itemArea.Width);
                scrollBar.Bounds = new Rectangle(itemArea.Right, itemArea.Top, barWidth, itemArea.Height);
                scrollBar.Minimum = 0;
                scrollBar.Maximum = content - 1;
                scrollBar.LargeChange = Math.Max(1, itemArea.Height);
                scrollBar.SmallChange = 20;
                scrollBar.Value = Math.Min(scrollBar.Value, Math.Max(0, content - itemArea.Height));
            }
            else
            {
                scrollBar.Value = 0;
            }
            scrollBar.Visible = scrolling;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateLayout();
        }

        private Rectangle ItemBounds(int index)
        {
            if (view == View.Details)
                return new Rectangle(itemArea.X, itemArea.Y + index * DetailsRowHeight - ScrollOffset, itemArea.Width, DetailsRowHeight);
            Size cell = CellSize;
            return new Rectangle(itemArea.X + index % columns * cell.Width, itemArea.Y + index / columns * cell.Height - ScrollOffset,
                cell.Width, cell.Height);
        }

        private int HitTest(Point point)
        {
            if (!itemArea.Contains(point))
                return -1;
            int y = point.Y - itemArea.Y + ScrollOffset;
            int index;
            if (view == View.Details)
            {
                index = y / DetailsRowHeight;
            }
            else
            {
                int column = (point.X - itemArea.X) / CellSize.Width;
                if (column >= columns)
                    return -1;
                index = y / CellSize.Height * columns + column;
            }
            return index < items.Count ? index : -1;
        }

        /// <summary>
        /// A left click selects exactly one item, and a click on empty space clears the selection.
        /// Unlike the library, this stub has no Ctrl or Shift multi-selection, so SelectedItems
        /// never holds more than one item.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            Focus();
            int index = HitTest(e.Location);
            if (index >= 0)
            {
                ImageListViewItem item = items[index];
                bool changed = selected.Count != 1 || selected[0] != item;
                selected.Clear();
                selected.Add(item);
                Invalidate();
                if (changed)
                {
                    DisposeLargeImage();
                    OnSelectionChanged(EventArgs.Empty);
                }
                OnItemClick(new ItemClickEventArgs(item));
            }
            else if (selected.Count > 0)
            {
                selected.Clear();
                DisposeLargeImage();
                Invalidate();
                OnSelectionChanged(EventArgs.Empty);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!scrolling)
                return;
            int max = scrollBar.Maximum - scrollBar.LargeChange + 1;
            int value = scrollBar.Value - e.Delta / 120 * 3 * scrollBar.SmallChange;
            scrollBar.Value = Math.Max(0, Math.Min(max, value));
        }

        /// <summary>
        /// A thumbnail is loaded synchronously the first time its cell or row is painted, and
        /// ThumbnailCached fires at once from inside painting. The library builds thumbnails on a
        /// background thread and raises the event only when a thumbnail is ready.
        /// </summary>
        private Image GetThumbnail(ImageListViewItem item)
        {
            Image thumbnail;
            if (!thumbnails.TryGetValue(item.FileName, out thumbnail))
            {
                thumbnail = LoadImage(item.FileName, thumbnailSize);
                thumbnails[item.FileName] = thumbnail;
                OnThumbnailCached(new ThumbnailCachedEventArgs(item));
            }
            return thumbnail;
        }

        private Image GetLargeImage(ImageListViewItem item)
        {
            if (largeImageFile != item.FileName)
            {
                DisposeLargeImage();
                largeImageFile = item.FileName;
                largeImage = LoadImage(item.FileName, Size.Empty);
            }
            return largeImage;
        }

        private void DisposeLargeImage()
        {
            if (largeImage != null)
                largeImage.Dispose();
            largeImage = null;
            largeImageFile = null;
        }

        private Image LoadImage(string fileName, Size maxSize)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(fileName)))
                using (Image source = Image.FromStream(stream))
                {
                    return CopyImage(source, maxSize);
                }
            }
            catch (Exception)
            {
                Image fallback = ErrorImage ?? DefaultImage;
                return fallback == null ? null : CopyImage(fallback, maxSize);
            }
        }

        private static Image CopyImage(Image source, Size maxSize)
        {
            Size size = maxSize.IsEmpty ? source.Size : FitRectangle(source.Size, new Rectangle(Point.Empty, maxSize)).Size;
            Bitmap copy = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (Graphics g = Graphics.FromImage(copy))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(source, new Rectangle(Point.Empty, copy.Size));
            }
            return copy;
        }

        private static Rectangle FitRectangle(Size size, Rectangle bounds)
        {
            if (size.Width <= 0 || size.Height <= 0)
                return Rectangle.Empty;
            float scale = Math.Min(1f, Math.Min((float)bounds.Width / size.Width, (float)bounds.Height / size.Height));
            int width = (int)(size.Width * scale);
            int height = (int)(size.Height * scale);
            return new Rectangle(bounds.X + (bounds.Width - width) / 2, bounds.Y + (bounds.Height - height) / 2, width, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            renderer.InitializeGraphics(g);
            g.Clear(BackColor);
            ImageListViewItem current = selected.Count > 0 ? selected[0] : null;
            if (view == View.Gallery)
                DrawGalleryBand(g, current);
            else if (view == View.Pane)
                DrawPane(g, current);
            else if (view == View.Details)
                DrawHeader(g);

            g.SetClip(itemArea);
            for (int i = 0; i < items.Count; i++)
            {
                Rectangle bounds = ItemBounds(i);
                if (bounds.Bottom <= itemArea.Top || bounds.Top >= itemArea.Bottom)
                    continue;
                if (view == View.Details)
                    DrawDetailsRow(g, items[i], bounds);
                else
                    DrawCell(g, items[i], bounds);
            }
            g.ResetClip();
            renderer.DrawOverlay(g, ClientRectangle);
        }

        private void DrawCell(Graphics g, ImageListViewItem item, Rectangle bounds)
        {
            bool isSelected = selected.Contains(item);
            if (isSelected)
                g.FillRectangle(SystemBrushes.Highlight, bounds);
            Image thumbnail = GetThumbnail(item);
            Rectangle box = new Rectangle(bounds.X + CellPadding, bounds.Y + CellPadding, thumbnailSize.Width, thumbnailSize.Height);
            if (thumbnail != null)
                g.DrawImage(thumbnail, FitRectangle(thumbnail.Size, box));
            Rectangle textBounds = new Rectangle(bounds.X + 2, box.Bottom + 2, bounds.Width - 4, TextLineHeight - 4);
            DrawText(g, item.Text, Font, isSelected ? SystemColors.HighlightText : ForeColor, textBounds, StringAlignment.Center);
        }

        private static void DrawText(Graphics g, string text, Font font, Color color, Rectangle bounds, StringAlignment alignment)
        {
            using (StringFormat format = new StringFormat(StringFormatFlags.LineLimit))
            using (Brush brush = new SolidBrush(color))
            {
                format.Alignment = alignment;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(text, font, brush, bounds, format);
            }
        }

        private void DrawLargeImage(Graphics g, Image image, Rectangle bounds)
        {
            if (image != null)
                g.DrawImage(image, FitRectangle(image.Size, bounds));
        }

        private void DrawGalleryBand(Graphics g, ImageListViewItem current)
        {
            Rectangle band = new Rectangle(0, 0, ClientSize.Width, itemArea.Top);
            using (Pen pen = new Pen(ControlPaint.Dark(BackColor)))
                g.DrawLine(pen, band.Left, band.Bottom - 1, band.Right, band.Bottom - 1);
            if (current != null)
                DrawLargeImage(g, GetLargeImage(current), Rectangle.Inflate(band, -8, -8));
        }

        private void DrawPane(Graphics g, ImageListViewItem current)
        {
            Rectangle pane = new Rectangle(0, 0, PaneWidth, ClientSize.Height);
            using (Brush brush = new SolidBrush(ControlPaint.Light(BackColor)))
                g.FillRectangle(brush, pane);
            using (Pen pen = new Pen(ControlPaint.Dark(BackColor)))
                g.DrawLine(pen, pane.Right - 1, pane.Top, pane.Right - 1, pane.Bottom);
            if (current == null)
                return;
            Image image = GetLargeImage(current);
            Rectangle imageBounds = new Rectangle(8, 8, PaneWidth - 16, PaneWidth - 16);
            DrawLargeImage(g, image, imageBounds);
            string[] lines =
            {
                current.Text,
                image != null ? string.Format("{0} x {1}", image.Width, image.Height) : string.Empty,
                File.Exists(current.FileName) ? File.GetLastWriteTime(current.FileName).ToString("g") : string.Empty
            };
            int y = imageBounds.Bottom + 8;
            foreach (string line in lines)
            {
                DrawText(g, line, Font, ForeColor, new Rectangle(8, y, PaneWidth - 16, Font.Height + 4), StringAlignment.Near);
                y += Font.Height + 6;
            }
        }

        private int[] DetailsColumns()
        {
            int x = itemArea.X + DetailsThumbnailHeight + 8;
            int rest = Math.Max(0, itemArea.Right - x);
            return new[] { x, x + rest * 30 / 100, x + rest * 65 / 100, x + rest * 78 / 100, itemArea.Right };
        }

        private void DrawHeader(Graphics g)
        {
            Rectangle header = new Rectangle(0, 0, ClientSize.Width, itemArea.Top);
            g.FillRectangle(SystemBrushes.Control, header);
            g.DrawLine(SystemPens.ControlDark, header.Left, header.Bottom - 1, header.Right, header.Bottom - 1);
            int[] x = DetailsColumns();
            // The Details column titles and the width shares from DetailsColumns are fixed here,
            // while the library takes its columns from a column collection that can be changed.
            string[] titles = { "Name", "Folder", "Size", "Date" };
            for (int i = 0; i < titles.Length; i++)
            {
                DrawText(g, titles[i], headerFont, SystemColors.ControlText, new Rectangle(x[i] + 2, 0, x[i + 1] - x[i] - 4, header.Height),
                    StringAlignment.Near);
                g.DrawLine(SystemPens.ControlDark, x[i + 1] - 1, 2, x[i + 1] - 1, header.Height - 3);
            }
        }

        private void DrawDetailsRow(Graphics g, ImageListViewItem item, Rectangle bounds)
        {
            bool isSelected = selected.Contains(item);
            if (isSelected)
                g.FillRectangle(SystemBrushes.Highlight, bounds);
            Image thumbnail = GetThumbnail(item);
            int offset = (DetailsRowHeight - DetailsThumbnailHeight) / 2;
            Rectangle box = new Rectangle(bounds.X + 4, bounds.Y + offset, DetailsThumbnailHeight, DetailsThumbnailHeight);
            if (thumbnail != null)
                g.DrawImage(thumbnail, FitRectangle(thumbnail.Size, box));
            FileInfo info = new FileInfo(item.FileName);
            string[] values =
            {
                item.Text,
                item.FilePath,
                info.Exists ? string.Format("{0:N0} KB", (info.Length + 1023) / 1024) : string.Empty,
                info.Exists ? info.LastWriteTime.ToString("g") : string.Empty
            };
            int[] x = DetailsColumns();
            Color color = isSelected ? SystemColors.HighlightText : ForeColor;
            for (int i = 0; i < values.Length; i++)
                DrawText(g, values[i], Font, color, new Rectangle(x[i] + 2, bounds.Y, x[i + 1] - x[i] - 4, bounds.Height), StringAlignment.Near);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeThumbnails();
                DisposeLargeImage();
                if (renderer != null)
                    renderer.Dispose();
                renderer = null;
            }
            base.Dispose(disposing);
        }
    }
}
