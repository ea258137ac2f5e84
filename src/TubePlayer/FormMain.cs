/*
 * Keeps a list view in step with the video table of VideosDB, and lets the user fill that table by
 * downloading an address, scanning a folder or taking an address from open browser windows. A
 * download runs VideoDownloader on a background thread. Its progress and end events arrive on that
 * thread and are passed through Invoke to the window's thread. There DownloadEnded adds the row,
 * saves the database and redraws the list. The statistics service is asked before each download
 * and told after it, and its failures are ignored.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MyTubePlayer;
using MyTubePlayer.Classes;
using MyTubePlayer.Classes.URLProcessors;
using MyTubePlayer.Statistics;
using TubePlayer.Classes;

namespace TubePlayer
{
    /// <summary>
    /// The main window: the list of videos that VideosDB holds, and the commands on them.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// One database object lives as long as the window; the download end, the folder scan and
        /// the list all read or change it, always on the window's thread.
        /// </summary>
        private VideosDB _videoDB = new VideosDB();

        public FormMain()
        {
            InitializeComponent();
            ShowVideos();
        }

        private void ShowVideos()
        {
            // The list is rebuilt from scratch after every change so it always equals the table;
            // the three texts fill the Title, Origin and Path columns in that order.
            listViewVideos.Items.Clear();
            foreach (DataRow row in _videoDB.Videos.Rows)
            {
                listViewVideos.Items.Add(new ListViewItem(new string[] { row["Title"].ToString(), row["Origin"].ToString(), row["Path"].ToString() }));
            }
        }

        /// <summary>
        /// Downloads the video of the address in the box on a worker thread, telling the
        /// statistics service when it starts and ends. A service that can't be reached doesn't
        /// stop the download.
        /// </summary>
        private void buttonDownload_Click(object sender, EventArgs e)
        {
            string url = textBoxURL.Text;
            // The address is checked first, so one it rejects never reaches the statistics service
            // or a thread.
            if (!UrlIsvalid.ReallyValid(url))
            {
                MessageBox.Show(this, url + " is no supported video address.", "MyTubePlayer");
                return;
            }

            DownloadStatistics statistics = new DownloadStatistics();
            int downloadID = 0;
            // If CanDownload or the registration throws, the empty catch lets the download go on;
            // downloadID then stays 0, and the end is still reported with that 0.
            try
            {
                if (!statistics.CanDownload())
                {
                    MessageBox.Show(this, "Downloading is not allowed now.", "MyTubePlayer");
                    return;
                }
                downloadID = statistics.RegisterStartDownloading(url, DateTime.Now);
            }
            catch (Exception)
            {
            }

            // Handlers are attached before the thread starts, so no event from the download can
            // come before them.
            VideoDownloader downloader = new VideoDownloader();
            downloader.LoadingProgressChanged += downloader_LoadingProgressChanged;
            downloader.LoadingEnded += downloader_LoadingEnded;
            progressBarDownload.Value = 0;
            labelStatus.Text = "Downloading " + url;

            Thread thread = new Thread(delegate()
            {
                // A thrown download still ends through downloader_LoadingEnded with false, so the
                // window hears of the failure and the exception does not leave the thread.
                try
                {
                    downloader.Download(url);
                }
                catch (Exception)
                {
                    // The site's page could not be fetched or read.
                    downloader_LoadingEnded(downloader, false);
                }
                // The end is reported whether the download worked or not.
                try
                {
                    statistics.RegisterEndDownloading(downloadID, DateTime.Now);
                }
                catch (Exception)
                {
                }
            });
            // A background thread does not keep the process alive once the window closes.
            thread.IsBackground = true;
            thread.Start();
        }

        private bool downloader_LoadingProgressChanged(int percent)
        {
            // Invoke blocks the worker thread until ShowProgress has run on the window's thread,
            // because the progress bar may only be touched there.
            Invoke(new LoadProgressEventHandler(ShowProgress), percent);
            return true;
        }

        private void downloader_LoadingEnded(object sender, bool success)
        {
            Invoke(new LoadEndEventHandler(DownloadEnded), sender, success);
        }

        private void ShowProgress(int currPercent)
        {
            progressBarDownload.Value = currPercent;
        }

        private void DownloadEnded(object sender, bool IsSuccess)
        {
            // The sender is the VideoDownloader passed from the worker thread, so its title,
            // address and file location can be read here.
            VideoDownloader downloader = (VideoDownloader)sender;
            if (!IsSuccess)
            {
                labelStatus.Text = "Download failed: " + downloader.OriginalURL;
                return;
            }
            // The full path is resolved against the current directory: a FileLocation of clip.flv
            // gives <current directory>\Data\clip.flv, and FileLocation itself is stored as the
            // last value.
            _videoDB.Add(downloader.FileTitle, downloader.OriginalURL, Path.GetFullPath(Path.Combine("Data", downloader.FileLocation)), downloader.FileLocation);
            _videoDB.Save();
            ShowVideos();
            progressBarDownload.Value = 100;
            labelStatus.Text = "Downloaded " + downloader.FileLocation;
        }

        /// <summary>
        /// Puts the first supported video address among the open browser windows into the box.
        /// </summary>
        private void buttonFromBrowser_Click(object sender, EventArgs e)
        {
            // An address, then its window's title, for each window.
            string[] windows = IEConnector.GetIEURL();
            // The array alternates address and title, so the step is 2 and windows[i + 1] is the
            // title for windows[i]; the first accepted address wins and ends the method.
            for (int i = 0; i < windows.Length; i += 2)
            {
                if (UrlIsvalid.ReallyValid(windows[i]))
                {
                    textBoxURL.Text = windows[i];
                    // The title stays in the static IEConnector.title after the method returns.
                    IEConnector.title = windows[i + 1];
                    return;
                }
            }
            MessageBox.Show(this, "No supported video is open in Internet Explorer.", "MyTubePlayer");
        }

        private void buttonScan_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Run returns only when the scan is over, so the DirScan can be disposed right
                // after and the database saved with the rows it added.
                using (DirScan scan = new DirScan())
                {
                    scan.VideoDB = _videoDB;
                    scan.InitialDir = dialog.SelectedPath;
                    scan.Run();
                }
            }
            _videoDB.Save();
            ShowVideos();
        }

        private void buttonFeedback_Click(object sender, EventArgs e)
        {
            using (FeedbackForm form = new FeedbackForm())
            {
                form.ShowDialog(this);
            }
        }

        private void buttonSupportedSites_Click(object sender, EventArgs e)
        {
            using (SupportedSites form = new SupportedSites())
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows the settings in a property grid and saves them when it closes.
        /// </summary>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            using (Form form = new Form())
            {
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                // The grid edits SettingsBuilder.settings in place, so nothing has to be copied
                // back; Save runs however the dialog was closed.
                grid.SelectedObject = SettingsBuilder.settings;
                form.Text = "Settings";
                form.Controls.Add(grid);
                form.ShowDialog(this);
            }
            SettingsBuilder.Save();
        }
    }
}
