// Stand-in for the third-party ImageListView control, written for this project from its callers.
using System;
using System.Collections.Generic;
using System.IO;

namespace Manina.Windows.Forms
{
    public enum View
    {
        Thumbnails,
        Gallery,
        Pane,
        Details
    }

    public enum ColumnType
    {
        FileName
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public delegate void ThumbnailCachedEventHandler(object sender, ThumbnailCachedEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(ImageListViewItem item)
        {
            Item = item;
        }

        public ImageListViewItem Item { get; private set; }
    }

    public class ThumbnailCachedEventArgs : EventArgs
    {
        public ThumbnailCachedEventArgs(ImageListViewItem item)
        {
            Item = item;
        }

        public ImageListViewItem Item { get; private set; }
    }

    public class ImageListViewItem
    {
        internal ImageListViewItem(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public string FilePath
        {
            get { return Path.GetDirectoryName(FileName); }
        }

        public string Text
        {
            get { return Path.GetFileName(FileName); }
        }

        /// <summary>
        /// Nothing in this stub sets Index, so every item keeps 0, unlike ImageListView, where an
        /// item's Index gives its position in the Items collection.
        /// </summary>
        public int Index { get; internal set; }
    }

    public class ImageListViewItemCollection
    {
        private readonly ImageListView owner;
        private readonly List<ImageListViewItem> items = new List<ImageListViewItem>();

        internal ImageListViewItemCollection(ImageListView owner)
        {
            this.owner = owner;
        }

        internal List<ImageListViewItem> List
        {
            get { return items; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public ImageListViewItem this[int index]
        {
            get { return items[index]; }
        }

        public void Add(string fileName)
        {
            items.Add(new ImageListViewItem(fileName));
            owner.OnItemsChanged();
        }

        public void AddRange(string[] fileNames)
        {
            foreach (string fileName in fileNames)
                items.Add(new ImageListViewItem(fileName));
            owner.OnItemsChanged();
        }

        public void Clear()
        {
            items.Clear();
            owner.OnItemsChanged();
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
            owner.OnItemsChanged();
        }
    }

    public class DefaultRenderer : ImageListView.ImageListViewRenderer
    {
    }
}
