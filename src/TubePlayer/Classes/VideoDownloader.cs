/*
 * Downloads a video named by a page address into a file under the Data folder. Download picks a
 * URL processor from the host text in the address and passes this object to its ProcessURL. It
 * then calls downloadVideo, which reads FileURL, FileLocation, Referrer and UserAgent, so these
 * must hold usable values by then. downloadVideo streams the response in 50000-byte chunks and,
 * after a failure, resumes with a range request, for up to five attempts. Both events are raised
 * synchronously on the thread that called Download.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using MyTubePlayer.Classes.URLProcessors;

namespace TubePlayer.Classes
{
    public class VideoDownloader
    {

        #region Members

        private string _FileLocation;
        private string _VideoID;
        private string _t;
        private int    _FileSize;
        private string _fileURL;
        private string _fileTitle;
        private string _OriginalURL;
        /// <summary>
        /// An empty string makes downloadVideo leave the Referer header unset; UserAgent below
        /// follows the same rule.
        /// </summary>
        private string _Referrer = "";
        private string _UserAgent = "";


        public string FileLocation
        {
            get { return _FileLocation; }
            set { _FileLocation = value; }
        }
        public string VideoID
        {
            get { return _VideoID; }
            set { _VideoID = value; }
        }
        public string _T_YouTube
        {
            get { return _t; }
            set { _t = value; }
        }
        public int FileSize
        {
            get { return _FileSize; }
            set { _FileSize = value; }
        }
        public string FileURL
        {
            get { return _fileURL; }
            set { _fileURL = value; }
        }
        public string FileTitle
        {
            get { return _fileTitle; }
            set { _fileTitle = value; }
        }
        public string OriginalURL
        {
            get { return _OriginalURL; }
            set { _OriginalURL = value; }
        }
        public string Referrer
        {
            get { return _Referrer; }
            set { _Referrer = value; }
        }
        public string UserAgent
        {
            get { return _UserAgent; }
            set { _UserAgent = value; }
        }

        #endregion
        #region Public functions

        public delegate bool LoadProgressEventHandler(int percent);
        public delegate void LoadEndEventHandler(Object  sender, bool success);

        public event LoadProgressEventHandler LoadingProgressChanged;
        public event LoadEndEventHandler LoadingEnded;

        public bool Download(string URL)
        {
            this.OriginalURL = URL;

            VideoSource videoSource = VideoSource.UnknownVideo;
            
            // The checks run in order and a later match overrides an earlier one, so a URL
            // containing both youtube.com and video.google.com ends up as GoogleVideo. Each test
            // matches a substring anywhere in the lowercased URL, the query string included.
            if (URL.ToLower().IndexOf("youtube.com") >= 0)
            {
                videoSource = VideoSource.YouTube;
            }
            if (URL.ToLower().IndexOf("video.google.com") >= 0)
            {
                videoSource = VideoSource.GoogleVideo;
            }
            if (URL.ToLower().IndexOf("video.yahoo.com") >= 0)
            {
                videoSource = VideoSource.YahooVideo;
            }
            if (URL.ToLower().IndexOf("vids.myspace.com") >= 0)
            {
                videoSource = VideoSource.MySpaceVideo;
            }

            IURLProcessor processor = null;
            switch (videoSource)
            {
                case VideoSource.YouTube:
                    processor = new YouTubeProcessor();
                    break;
                case VideoSource.YahooVideo:
                    processor = new YahooVideoProcessor();
                    break;
                case VideoSource.GoogleVideo:
                    processor = new GoogleVideoProcessor();
                    break;
                case VideoSource.MySpaceVideo:
                    processor = new MySpaceVideoProcessor();
                    break;
                // An unrecognised host ends here: listeners receive a failed LoadingEnded before
                // Download returns false, and no request is made.
                default:
                    if (LoadingEnded != null)
                        LoadingEnded(this, false);
                    return false;
            }

            // After ProcessURL runs, downloadVideo uses whatever the fields hold; Download's
            // result is downloadVideo's result.
            processor.ProcessURL(this);
            return downloadVideo();
        }
        #endregion
        #region Private functions

        private bool downloadVideo()
        {

            int downloadedSize = 0;
            // With c-- > 0 the loop runs five times, c being 4 down to 0 inside it, so c == 0 in
            // the catch marks the last attempt.
            int c = 5;
            while (c-- > 0)
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(_fileURL);
                if (Referrer != "")
                {
                    req.Referer = Referrer;
                }
                if (UserAgent != "")
                {
                    req.UserAgent = UserAgent;
                }

                // 1500000 ms is 25 minutes.
                req.Timeout = 1500000;
                HttpWebResponse res = null;
                Stream s = null;
                BinaryWriter wr = null;
                FileStream fs = null;
                BinaryReader r = null;
                try
                {
                    // downloadedSize counts the bytes that earlier attempts wrote, so a retry asks
                    // the server only for the rest, and the file is positioned at that same
                    // offset.
                    if (downloadedSize > 0) req.AddRange(downloadedSize);

                    res = (HttpWebResponse)req.GetResponse();
                    s = res.GetResponseStream();
                    int filelength = Convert.ToInt32(res.ContentLength);

                    int cbuffer = 50000, byteReaded = 0;
                    int percentProgress = 0;

                    r = new BinaryReader(s);

                    // The path is relative to the current directory; OpenWrite does not truncate
                    // an existing file, hence the SetLength that follows.
                    fs = File.OpenWrite("Data\\" + this._FileLocation);
                    // Cuts off what an older file of the same name holds past this point.
                    fs.SetLength(downloadedSize);
                    fs.Position = downloadedSize;
                    
                    wr = new BinaryWriter(fs);

                    while (true)
                    {
                        // ReadBytes returns fewer bytes than requested only at end of stream, so a
                        // short buffer marks the last chunk. For a 120000-byte body the reads are
                        // 50000, 50000 and 20000, reporting 41% and 83%. A body that is an exact
                        // multiple of 50000 ends on a zero-length read, and an empty body ends
                        // before reaching the division.
                        byte[] buffer = r.ReadBytes(cbuffer);
                        byteReaded += buffer.Length;

                        if (buffer.Length != cbuffer)
                        {
                            wr.Write(buffer);
                            if (LoadingEnded != null)
                                LoadingEnded(this, true);
                            break;
                        }

                        wr.Write(buffer);

                        downloadedSize += buffer.Length;
                        // The long cast keeps byteReaded * 100 from overflowing an int once about
                        // 21 MB have arrived. Both operands cover only this response, so after a
                        // resume the percentage starts again over the remaining bytes.
                        percentProgress = (int)((long)byteReaded * 100 / filelength);
                        if (LoadingProgressChanged != null)
                            LoadingProgressChanged(percentProgress);
                    }
                    return true;
                }
                catch (Exception)
                {
                    // Only the last failed attempt reports LoadingEnded(false); earlier ones wait
                    // 300 ms and retry, and the method returns false once the loop runs out.
                    if (c == 0)
                    {
                        if (LoadingEnded != null)
                            LoadingEnded(this, false);
                    }
                    else
                        Thread.Sleep(300);
                }
                finally
                {
                    // Runs after every attempt, so each retry starts with a new request and a new
                    // file handle.
                    if (r != null) r.Close();
                    if (s != null) s.Close();
                    if (res != null) res.Close();
                    if (wr != null) wr.Close();
                    if (fs != null) fs.Close();
                }
            }
            return false;
        }

        #endregion
    }
}
