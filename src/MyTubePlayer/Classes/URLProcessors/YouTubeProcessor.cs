/*
 * Builds a download address from the video id in OriginalURL and a token found in the page,
 * storing both on the shared VideoDownloader. The id is extracted first, then the page gives
 * FileTitle and _T_YouTube, and only then are FileLocation and FileURL composed from them.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace MyTubePlayer.Classes.URLProcessors
{
    class YouTubeProcessor : IURLProcessor
    {
        private TubePlayer.Classes.VideoDownloader _DataHolder;

        public bool ProcessURL(TubePlayer.Classes.VideoDownloader DataHolder)
        {
            _DataHolder = DataHolder;

            //Extract video ID
            extractYouTubeVideoID();

            processHTML();

            DataHolder.FileLocation = DataHolder.FileTitle.Replace(" ", "") + ".flv";
            // Depends on VideoID and _T_YouTube from the two earlier steps, so their order must
            // stay before this line.
            DataHolder.FileURL = "http://www.youtube.com/get_video?video_id=" + DataHolder.VideoID + "&t=" + DataHolder._T_YouTube;

            return true;
        }

        /// <summary>
        /// Extracted video ID
        /// </summary>
        private void extractYouTubeVideoID()
        {
            // The id runs from "v=" up to the next "." or "&", e.g. "watch?v=abc123&x=1" gives
            // "abc123".
            Regex URLRE1 = new Regex(@"v=([^\.&]+)");
            Match MatherURLRE1 = URLRE1.Match(_DataHolder.OriginalURL);
            if (MatherURLRE1.Groups.Count > 0)
            {
                _DataHolder.VideoID = MatherURLRE1.Groups[1].Value;
            }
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

            // The first "&t=" in the page supplies the token, again cut at the next "." or "&".
            URLRE2 = new Regex(@"&t=([^\.&]+)");
            MatherURLRE2 = URLRE2.Match(HTML);
            if (MatherURLRE2.Groups.Count > 0)
            {
                _DataHolder._T_YouTube = MatherURLRE2.Groups[1].Value;
            }
        }

    }


}
