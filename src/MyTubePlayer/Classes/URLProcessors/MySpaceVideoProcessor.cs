/*
 * Builds a direct video address from the video id in the URL held by the shared VideoDownloader,
 * after taking the file title from the fetched page. ProcessURL stores the holder, runs
 * processHTML to set FileTitle and FileURL, then derives FileLocation from that title.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace MyTubePlayer.Classes.URLProcessors
{
    /// <summary>
    /// MySpace video processor
    /// </summary>
    class MySpaceVideoProcessor : IURLProcessor
    {
        private TubePlayer.Classes.VideoDownloader _DataHolder;

        public bool ProcessURL(TubePlayer.Classes.VideoDownloader DataHolder)
        {
            _DataHolder = DataHolder;

            processHTML();

            DataHolder.FileLocation = DataHolder.FileTitle.Replace(" ", "") + ".flv";
            DataHolder.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.2; .NET CLR 1.1.4322)";
            DataHolder.Referrer = DataHolder.OriginalURL;

            return true;
        }

        private void processHTML()
        {
            string TargetURL = _DataHolder.OriginalURL;

            MyWebClient wDClient = new MyWebClient();
            Byte[] pageData = wDClient.DownloadData(TargetURL);
            System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();
            string HTML = utf8.GetString(pageData);

            Regex URLRE2 = new Regex(@"<title>(.+?)</title>", RegexOptions.Singleline);
            Match MatherURLRE2 = URLRE2.Match(HTML);
            if (MatherURLRE2.Success)
            {
                _DataHolder.FileTitle = MatherURLRE2.Groups[1].Value;
                _DataHolder.FileTitle = Utils.FixFileTitle(_DataHolder.FileTitle);
            }

            string VideoID = "";
            // Everything after "videoid=" up to the end of the URL becomes the id.
            URLRE2 = new Regex(@"videoid=(.+)");
            MatherURLRE2 = URLRE2.Match(_DataHolder.OriginalURL);
            if (MatherURLRE2.Groups.Count > 0)
            {
                VideoID = MatherURLRE2.Groups[1].Value;
            }

            string Folder1, Folder2, Folder3;

            // The folders come from the id's last digits, reversed in pairs. For id "123456789":
            // Folder1 is "98", Folder2 is "76", and Folder3 drops the last five characters to give
            // "1234".
            Folder1 = VideoID[VideoID.Length - 1].ToString() + VideoID[VideoID.Length - 2];
            Folder2 = VideoID[VideoID.Length - 3].ToString() + VideoID[VideoID.Length - 4];
            Folder3 = VideoID.Substring(0, VideoID.Length - 5);

            // Folder3 is left-padded with zeros to seven characters, so "1234" becomes "0001234"
            // and the path is "/0001234/98/76/123456789.flv".
            while (Folder3.Length < 7)
            {
                Folder3 = "0" + Folder3;
            }

            string URL = "/" + Folder3 + "/" + Folder1 + "/" + Folder2 + "/" + VideoID + ".flv";

            URL = "http://content.movies.myspace.com" + URL;

            _DataHolder.FileURL = URL;
        }

    }


}
