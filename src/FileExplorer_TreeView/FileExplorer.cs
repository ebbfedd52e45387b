using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FileExplorer_TreeView
{
    class FileExplorer
    {
        public FileExplorer()
        {
        }

        //Creates the initial tree structure. Good for expanding the areas of the filesystem that users are allowed (and want) to navigate.
        public bool CreateTree(TreeView treeView)
        {
            bool result = false;
            try
            {
                foreach (var drive in DriveInfo.GetDrives())
                {
                    TreeNode driveNode = new TreeNode();
                    if (drive.DriveType == DriveType.CDRom)
                    {
                        driveNode.ImageIndex = 1;
                        driveNode.SelectedImageIndex = 1;
                    }
                    else if (drive.DriveType == DriveType.Fixed)
                    {
                        driveNode.ImageIndex = 0;
                        driveNode.SelectedImageIndex = 0;
                    }
                    driveNode.Text = drive.Name;
                    // An empty placeholder child makes the drive show an expand arrow;
                    // EnumerateDirectory removes it before adding subfolders.
                    driveNode.Nodes.Add("");
                    treeView.Nodes.Add(driveNode);
                    // Returns true once at least one drive is added. If there are no drives, or
                    // the first one throws, it returns false.
                    result = true;
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        //Enumerates the subdirectories of a given directory, sets them as new tree nodes and inserts them to the parent node. Good for expanding the already visible levels. If run initially along with CreateTree, generates the basic layer's substructures.
        public TreeNode EnumerateDirectory(TreeNode parentNode)
        {
            try
            {
                DirectoryInfo ParentDirectory;
                string[] path;
                path = (parentNode.FullPath.Split('\\'));
                // A path rooted at a node named "Desktop" is rebuilt under the user's desktop
                // folder. For example, "Desktop\Photos" becomes the desktop path followed by
                // "\Photos\".
                if (path[0] == "Desktop")
                {
                    string desktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";
                    for (int i = 1; i < path.Length; i++)
                    {
                        desktopFolder = desktopFolder + path[i] + "\\";
                    }
                    ParentDirectory = new DirectoryInfo(desktopFolder);
                }
                else
                {
                    // Joins "." so a drive root stays a root: "C:\" gives "C:\.", and "/" gives
                    // "/." where Mono takes "/\" for a malformed network path.
                    ParentDirectory = new DirectoryInfo(Path.Combine(parentNode.FullPath, "."));
                }
                
                
                // Drops the empty placeholder child added when the node was created, so the expand
                // arrow shows before any real subfolders are loaded. If the node was already
                // expanded, this removes a real folder instead.
                parentNode.Nodes[0].Remove();
                foreach (DirectoryInfo directory in ParentDirectory.GetDirectories())
                {
                    if (!directory.Attributes.HasFlag(FileAttributes.Hidden))
                    {
                        TreeNode directoryTreeNode = new TreeNode();
                        directoryTreeNode.Text = directory.Name;
                        directoryTreeNode.Nodes.Add("");
                        directoryTreeNode.ImageIndex = 2;
                        directoryTreeNode.SelectedImageIndex = 3;
                        parentNode.Nodes.Add(directoryTreeNode);
                    }
                }
            }
            catch (Exception)
            {
            }
            return parentNode;
        }
    }
}
