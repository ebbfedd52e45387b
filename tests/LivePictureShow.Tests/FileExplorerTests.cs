/*
 * Checks FileExplorer's lazily filled folder tree on the real file system. CreateTree must give a
 * TreeView one node per drive, each holding a single empty-text placeholder child.
 * EnumerateDirectory, given a node, must replace that placeholder with nodes for the visible
 * subfolders. The second test builds a temporary folder and reaches it as a user would, expanding
 * one level at a time from its drive, because a node only has children once its parent has been
 * filled.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileExplorer_TreeView;
using Xunit;

namespace LivePictureShow.Tests
{
    public class FileExplorerTests
    {
        [Fact]
        public void CreateTreeAddsOneExpandableNodePerDrive()
        {
            var treeView = new TreeView();

            Assert.True(new FileExplorer().CreateTree(treeView));

            var nodes = treeView.Nodes.Cast<TreeNode>().ToList();
            Assert.Equal(DriveInfo.GetDrives().Select(d => d.Name), nodes.Select(n => n.Text));
            // The lone empty child is what lets an unopened drive show an expand sign.
            Assert.All(nodes, n => Assert.Equal("", Assert.Single(n.Nodes.Cast<TreeNode>()).Text));
        }

        [Fact]
        public void EnumerateDirectoryListsVisibleSubfoldersInsteadOfPlaceholder()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                Directory.CreateDirectory(Path.Combine(root, "a"));
                Directory.CreateDirectory(Path.Combine(root, "b"));
                var hidden = Directory.CreateDirectory(Path.Combine(root, ".hidden"));
                hidden.Attributes |= FileAttributes.Hidden;

                var treeView = new TreeView();
                var explorer = new FileExplorer();
                explorer.CreateTree(treeView);
                // expanded from its drive down, as the example's user does
                TreeNode node = treeView.Nodes.Cast<TreeNode>().Single(n => n.Text == Path.GetPathRoot(root));
                // Trace: with root /tmp/x and drive node /, the rest splits into tmp and x; each
                // step fills the current node and moves into its child of that name.
                foreach (string part in root.Substring(node.Text.Length).Split(Path.DirectorySeparatorChar))
                {
                    node = explorer.EnumerateDirectory(node).Nodes.Cast<TreeNode>().Single(n => n.Text == part);
                }
                explorer.EnumerateDirectory(node);

                var children = node.Nodes.Cast<TreeNode>().ToList();
                // Only a and b are expected, because .hidden carries the Hidden attribute and must
                // be left out.
                Assert.Equal(new[] { "a", "b" }, children.Select(n => n.Text).OrderBy(t => t));
                Assert.All(children, n =>
                {
                    Assert.Equal("", Assert.Single(n.Nodes.Cast<TreeNode>()).Text);
                    Assert.Equal(2, n.ImageIndex);
                    Assert.Equal(3, n.SelectedImageIndex);
                });
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
