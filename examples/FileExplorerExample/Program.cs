// Example for the FileExplorer_TreeView library: a TreeView of the drives whose folders load on expand.
using System;
using System.Drawing;
using System.Windows.Forms;
using FileExplorer_TreeView;

namespace FileExplorerExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            var explorer = new FileExplorer();
            // 0 hard drive, 1 CD drive, 2 folder, 3 open folder
            var images = new ImageList();
            // Four blank 16x16 bitmaps fill the image indices 0 to 3 named above, so any node that
            // uses those indices finds an image.
            for (int i = 0; i < 4; i++)
            {
                images.Images.Add(new Bitmap(16, 16));
            }

            var treeView = new TreeView();
            treeView.Dock = DockStyle.Fill;
            treeView.ImageList = images;
            treeView.BeforeExpand += (sender, e) =>
            {
                // Only a node whose single child has empty text is handed to EnumerateDirectory;
                // any other node expands as it is, with no call.
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "")
                {
                    explorer.EnumerateDirectory(e.Node);
                }
            };

            var form = new Form();
            form.Text = "File Explorer";
            form.Controls.Add(treeView);
            // The tree is built on Load, once the form and the docked TreeView exist, not before
            // Application.Run.
            form.Load += (sender, e) => explorer.CreateTree(treeView);

            Application.Run(form);
        }
    }
}
