using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace zentador
{
    /// <summary>
    /// One folder of the folder tree. A new ShellItem is the file-system root; its sub-folders
    /// come sorted, and a folder that can't be read is skipped.
    /// </summary>
    public class ShellItem
    {
        public ShellItem() : this(System.IO.Path.GetPathRoot(Directory.GetCurrentDirectory()))
        {
        }

        private ShellItem(string path)
        {
            Path = path;
            string name = System.IO.Path.GetFileName(path.TrimEnd(System.IO.Path.DirectorySeparatorChar));
            DisplayName = name.Length > 0 ? name : path;
        }

        public string DisplayName { get; private set; }

        /// <summary>
        /// The full file-system path of the folder.
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// Index of the folder image in the list SystemImageList gives the tree.
        /// </summary>
        public int IconIndex
        {
            get { return SystemImageList.FolderIndex; }
        }

        public bool IsFolder
        {
            get { return Directory.Exists(Path); }
        }

        public bool HasSubFolder
        {
            get
            {
                try
                {
                    using (var e = Directory.EnumerateDirectories(Path).GetEnumerator())
                        return e.MoveNext();
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public ArrayList GetSubFolders()
        {
            ArrayList list = new ArrayList();
            string[] dirs;
            try
            {
                dirs = Directory.GetDirectories(Path);
            }
            catch (Exception)
            {
                return list;
            }
            Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
            foreach (string dir in dirs)
                list.Add(new ShellItem(dir));
            return list;
        }
    }

    /// <summary>
    /// Gives a tree view the image list that ShellItem.IconIndex indexes.
    /// </summary>
    public static class SystemImageList
    {
        public const int FolderIndex = 0;

        public static void SetTVImageList(IntPtr treeViewHandle)
        {
            TreeView tree = Control.FromHandle(treeViewHandle) as TreeView;
            if (tree == null)
                return;
            ImageList images = new ImageList();
            Bitmap folder = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(folder))
            {
                g.FillRectangle(Brushes.Goldenrod, 1, 3, 6, 3);
                g.FillRectangle(Brushes.Gold, 1, 5, 14, 9);
            }
            images.Images.Add(folder);
            tree.ImageList = images;
        }
    }
}
