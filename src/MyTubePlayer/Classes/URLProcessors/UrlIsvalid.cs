using System;

namespace MyTubePlayer.Classes.URLProcessors
{
    public class UrlIsvalid
    {
        /// <summary>
        /// Perform additional checks if URL is really valid. For example "youtube.com?v=blah".
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        public static bool ReallyValid(string URL)
        {
            // Lowercasing first makes every check below case-insensitive, so "YouTube.com" or "V="
            // also match.
            URL = URL.ToLower();
            // A host name alone is not enough: each host is accepted only with its own video
            // parameter present.
            if (URL.IndexOf("youtube.com") > 0)
            {
                if (URL.IndexOf("v=") > 0)//youtube is used just for word, but not for video?
                {
                    return true;
                }
            }
            if (URL.IndexOf("video.google.com") > 0)
            {
                if (URL.IndexOf("docid=") > 0)//google is used just for word, but not for video?
                {
                    return true;
                }
            }
            if (URL.IndexOf("video.yahoo.com") > 0)
            {
                if (URL.IndexOf("vid=") > 0)//yahoo is used just for word, but not for video?
                {
                    return true;
                }
            }
            if (URL.IndexOf("vids.myspace.com") > 0)
            {
                if (URL.IndexOf("videoid=") > 0)//myspace is used just for word, but not for video?
                {
                    return true;
                }
            }
            // Any other host, or a known host without its parameter, is rejected.
            return false;
        }
    }
}
