using System.IO;

namespace MyTubePlayer.Classes
{
    /// <summary>
    /// Walks a directory and all directories below it, raising DirectoryEvent on entering and
    /// leaving each one and FileEvent for each file that matches SearchPattern.
    /// </summary>
    public class ScanDirectory
    {
        public delegate void FileEventHandler(object sender, FileEventArgs e);
        public delegate void DirectoryEventHandler(object sender, DirectoryEventArgs e);

        public event FileEventHandler FileEvent;
        public event DirectoryEventHandler DirectoryEvent;

        private string _searchPattern = "*.*";

        public string SearchPattern
        {
            get { return _searchPattern; }
            set { _searchPattern = value; }
        }

        /// <summary>
        /// Returns false when a handler cancelled the walk, true when it reached the end.
        /// </summary>
        public bool WalkDirectory(string path)
        {
            return WalkDirectory(new DirectoryInfo(path));
        }

        private bool WalkDirectory(DirectoryInfo directory)
        {
            if (!RaiseDirectoryEvent(directory, ScanDirectoryAction.Enter))
            {
                return false;
            }
            foreach (FileInfo file in directory.GetFiles(_searchPattern))
            {
                FileEventArgs e = new FileEventArgs(file);
                if (FileEvent != null)
                {
                    FileEvent(this, e);
                }
                if (e.Cancel)
                {
                    return false;
                }
            }
            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                if (!WalkDirectory(subDirectory))
                {
                    return false;
                }
            }
            return RaiseDirectoryEvent(directory, ScanDirectoryAction.Leave);
        }

        /// <summary>
        /// Returns false when a handler set Cancel.
        /// </summary>
        private bool RaiseDirectoryEvent(DirectoryInfo directory, ScanDirectoryAction action)
        {
            DirectoryEventArgs e = new DirectoryEventArgs(directory, action);
            if (DirectoryEvent != null)
            {
                DirectoryEvent(this, e);
            }
            return !e.Cancel;
        }
    }
}
