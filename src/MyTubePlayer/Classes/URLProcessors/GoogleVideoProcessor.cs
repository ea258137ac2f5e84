/*
 * Fetches the page at the shared VideoDownloader's OriginalURL, takes its title and embedded video
 * address, and fills in the download fields. ProcessURL keeps the holder in a field so processHTML
 * can read and write it, and processHTML must run first because FileLocation is built from the
 * FileTitle it sets.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace MyTubePlayer.Classes.URLProcessors
{
    /// <summary>
    /// Google video processor
    /// </summary>
    class GoogleVideoProcessor : IURLProcessor
    {
        private TubePlayer.Classes.VideoDownloader _DataHolder;

        public bool ProcessURL(TubePlayer.Classes.VideoDownloader DataHolder)
        {
            _DataHolder = DataHolder;

            processHTML();

            // The file name is the cleaned title with spaces removed, e.g. "My Clip!" becomes "My
            // Clip " through FixFileTitle, then "MyClip.flv".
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
            // The page bytes are decoded as UTF-8 whatever charset the server declares.
            string HTML = utf8.GetString(pageData);

            // The lazy group with Singleline takes the first title, even one spanning line breaks.
            Regex URLRE2 = new Regex(@"<title>(.+?)</title>", RegexOptions.Singleline);
            Match MatherURLRE2 = URLRE2.Match(HTML);
            if (MatherURLRE2.Success)
            {
                _DataHolder.FileTitle = MatherURLRE2.Groups[1].Value;
                _DataHolder.FileTitle = Utils.FixFileTitle(_DataHolder.FileTitle);
            }

            URLRE2 = new Regex(@"videoUrl\\u003d([^*]+)&messagesUrl");

            MatherURLRE2 = URLRE2.Match(HTML);
            if (MatherURLRE2.Groups.Count > 0)
            {
                _DataHolder.FileURL = MatherURLRE2.Groups[1].Value;
                _DataHolder.FileURL = HttpUtility.UrlDecode(_DataHolder.FileURL);
            }

        }

    }


}
