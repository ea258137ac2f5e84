/*
 * Resolves a video address through a chain of requests: the page at OriginalURL gives the title
 * and a node id, the node id selects a JSON-style sequence response, and that response names a
 * further document holding the final address. ProcessURL stores the shared VideoDownloader so
 * processHTML can fill FileTitle and FileURL, then builds FileLocation from the title. If the last
 * document yields no address, the URL is assembled from prefix, server and query string fields of
 * the sequence response instead.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace MyTubePlayer.Classes.URLProcessors
{
    /// <summary>
    /// YAHOO video processor
    /// </summary>
    class YahooVideoProcessor : IURLProcessor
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

        /// <summary>
        /// Downloads a URL with a fresh client and returns the body decoded as UTF-8; used for the
        /// second and third requests.
        /// </summary>
        private string HtmlRequest(string URL)
        {
            MyWebClient wDClient = new MyWebClient();
            Byte[] pageData = wDClient.DownloadData(URL);
            System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();
            return utf8.GetString(pageData);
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

            // Only the first client is disposed here; the later requests go through HtmlRequest
            // with clients of their own.
            wDClient.Dispose();

            //Get URL for getSequence file, who knows where is url for swf?
            //getSequeceas like getSequence.php?node_id=25529&bitrate=765&tech=flv&path=www5.video.yahoo.com%2Fvideo&mode=
            URLRE2 = new Regex(@"var\sy_up_id\s=\s([0-9]+);");
            // The captured number after "var y_up_id =" is sent as node_id in the sequence
            // request.
            MatherURLRE2 = URLRE2.Match(HTML);

            string nodeId = "";
            if (MatherURLRE2.Groups.Count > 0)
            {
                nodeId = MatherURLRE2.Groups[1].Value;
            }

            string urlGetSequence = @"http://cosmos.bcst.yahoo.com/ver/21/process/getSequence.php?&node_id=" + nodeId + @"&tech=flv&bitrate=765&eventID=0&chid=0&s=&output=json&bw=765&ptr=playerAPI&ck=57324&callback=y_up.playlist._receive";
            string htmlGetSequence = HtmlRequest(urlGetSequence);

            //Get URL to swf
            URLRE2 = new Regex(@"""url"":""([^*""]+)""}");
            MatherURLRE2 = URLRE2.Match(htmlGetSequence);

            string swfURL = "";
            if (MatherURLRE2.Groups.Count > 0)
            {
                swfURL = MatherURLRE2.Groups[1].Value;
            }

            //Delete \, which geVideo generated
            swfURL = swfURL.Replace(@"\", "");

            string swffile = HtmlRequest(swfURL);

            // The first VALUE of the movie PARAM in the fetched document, up to whitespace, is
            // taken as the video address.
            URLRE2 = new Regex(@"PARAM\sNAME=movie\sVALUE=([^*\s]+)");
            MatherURLRE2 = URLRE2.Match(swffile);

            //Now get URL of flv on www.video.yahoo.com
            string finalURL = "";
            if (MatherURLRE2.Groups.Count > 0)
            {
                finalURL = MatherURLRE2.Groups[1].Value;
                // FileURL is set even when empty; it returns only for a non-empty value and is
                // otherwise overwritten by the fallback below.
                _DataHolder.FileURL = finalURL;
                if (finalURL != "")
                {
                    return;
                }
            }

            // The fallback reads from the sequence response, not the third document; this captures
            // the scheme before "://".
            URLRE2 = new Regex(@"URLPREFIX=""([^*]+)://");
            MatherURLRE2 = URLRE2.Match(htmlGetSequence);
            string URLPrefix = "";
            if (MatherURLRE2.Groups.Count > 0)
            {
                URLPrefix = MatherURLRE2.Groups[1].Value;
            }

            URLRE2 = new Regex(@"SERVER=""([^*""]+)");
            MatherURLRE2 = URLRE2.Match(htmlGetSequence);
            string Server = "";
            if (MatherURLRE2.Groups.Count > 0)
            {
                Server = MatherURLRE2.Groups[1].Value;
            }

            URLRE2 = new Regex("QUERYSTRING=\"([^*\"]+)");
            MatherURLRE2 = URLRE2.Match(htmlGetSequence);
            string QueryString = "";
            if (MatherURLRE2.Groups.Count > 0)
            {
                QueryString = MatherURLRE2.Groups[1].Value;
            }

            string url = URLPrefix + @"://" + Server + "/?" + HttpUtility.UrlDecode(QueryString);

            _DataHolder.FileURL = url;
        }

    }


}
