using System;
using System.Windows.Forms;
using MyTubePlayer.Classes;
using TubePlayer.Classes;

namespace MyTubePlayer
{
    public partial class DirScan : Form
    {
        delegate bool ScanDelegate(string InitialDir);

        VideosDB _videoDB = null;
        private int FileCounter = 0;

        internal VideosDB VideoDB
        {
            get
            {
                return _videoDB;
            }
            set
            {
                _videoDB = value;
            }
        }

        public string InitialDir
        {
            get
            {
                return _InitialDir;
            }
            set
            {
                _InitialDir = value;
            }
        }

        string _InitialDir = "";
        string _CurrentDir = "";
        bool   _NeedCancel = false;

        public DirScan()
        {
            InitializeComponent();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Read by the scan callbacks on the worker thread, which hand it back through e.Cancel
            // to stop the walk.
            _NeedCancel = true;

            Close();
        }

        internal void Run()
        {
            // Begin the scanning
            ScanDirectory sd = new ScanDirectory();

            sd.SearchPattern = "*.flv";
            sd.FileEvent += new ScanDirectory.FileEventHandler(Found_FileEvent);
            sd.DirectoryEvent += new ScanDirectory.DirectoryEventHandler(New_DirectoryEvent);
            
            ScanDelegate d = sd.WalkDirectory;

            // The handlers' Invoke needs the window's handle, which a short walk would otherwise
            // finish before ShowDialog makes.
            CreateHandle();
            
            // The walk runs on a thread-pool thread, so the modal dialog below keeps the UI
            // responsive while files are found. It closes the dialog when it ends.
            d.BeginInvoke(InitialDir, delegate
            {
                try
                {
                    this.Invoke(new MethodInvoker(Close));
                }
                catch
                {
                }
            }, null);

            // Let user watch the progress

            ShowDialog();

            // However the dialog was closed, the walk stops at its next event.
            _NeedCancel = true;

            Close();
        }

        private delegate void UpdateScreenDelegate();

        void UpdateScreen()
        {
            labelDirectory.Text = _CurrentDir;
            labelFileFound.Text = "FLV files found: " + FileCounter.ToString ();
        }

        private void New_DirectoryEvent(object sender, DirectoryEventArgs e)
        {
            _CurrentDir = e.Info.FullName;
            // Cancellation only takes effect at the next directory or file event, not immediately.
            e.Cancel = _NeedCancel;

            try
            {
                // Invoke marshals the label update to the UI thread; it throws once the form is
                // closed, which is why failures are ignored.
                this.Invoke(new UpdateScreenDelegate (UpdateScreen));
            }
            catch
            {
            }
        }

        private void Found_FileEvent(object sender, FileEventArgs e)
        {
            // Runs on the worker thread, so VideoDB.Add is called off the UI thread.
            VideoDB.Add(e.Info.Name, "Found on local computer", e.Info.FullName, e.Info.Name);

            // Incremented only on the worker thread; the UI thread only reads it.
            FileCounter++;

            e.Cancel = _NeedCancel;

            try
            {
                this.Invoke(new UpdateScreenDelegate(UpdateScreen));
            }
            catch
            {
            }
        }
    }
}
