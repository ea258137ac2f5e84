using System;
using System.IO;

namespace MyTubePlayer.Classes
{
    /// <summary>
    /// Provides data for <see cref="ScanDirectory"/>'s events.
    /// </summary>
    public class FileEventArgs : EventArgs
    {

        #region Vars
        private bool _cancel;

        private FileInfo _fileInfo;

        #endregion

        #region constructors and Ctor. helper methods

        /// <summary>
        /// The private parameterless constructor means every instance comes from the internal one
        /// and carries file information.
        /// </summary>
        private FileEventArgs() { }

        internal FileEventArgs(FileInfo fileInfo)
        {
            // Null is rejected up front, so Info never returns null.
            if (fileInfo == null)
            {
                throw new ArgumentNullException("fileInfo");
            }
            _fileInfo = fileInfo;
        }

        #endregion

        #region Properties and indexers

        /// <summary>
        /// Returns the file information for the current event.
        /// </summary>
        public FileInfo Info
        {
            get { return _fileInfo; }
        }
        /// <summary>
        /// Tells whether the scan must be cancelled.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            // Cancel starts false, and a handler sets it to true to ask the scan to stop.
            set { _cancel = value; }
        }

        #endregion

    }
    /// <summary>
    /// Provides data for <see cref="ScanDirectory"/>'s events.
    /// </summary>
    public class DirectoryEventArgs : EventArgs
    {

        #region Vars

        private DirectoryInfo _directoryInfo;

        private ScanDirectoryAction _action;

        private bool _cancel;

        #endregion

        #region constructors and Ctor. helper methods

        /// <summary>
        /// As with FileEventArgs, instances come only from the internal constructor and always hold
        /// a non-null directory.
        /// </summary>
        private DirectoryEventArgs() { }

        internal DirectoryEventArgs(DirectoryInfo directory, ScanDirectoryAction action)
        {
            if (directory == null)
            {
                throw new ArgumentNullException("directory");
            }
            _directoryInfo = directory;
            // Info and Action are fixed here, and only Cancel can change after construction.
            _action = action;
        }

        #endregion

        #region Properties and indexers

        /// <summary>
        /// Returns the directory information for the current event.
        /// </summary>
        public DirectoryInfo Info
        {
            get { return _directoryInfo; }
        }
        /// <summary>
        /// Gives the directory action for the current event.
        /// </summary>
        public ScanDirectoryAction Action
        {
            get { return _action; }
        }
        /// <summary>
        /// Tells whether the scan must be cancelled.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        #endregion

    }
}
