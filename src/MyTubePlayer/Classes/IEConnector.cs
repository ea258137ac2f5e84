/*
 * Collects the address and title of each open shell browser window into one flat array for callers
 * to read.
 */
#region
using System.Windows.Forms;
using SHDocVw;
using TubePlayer.Classes;
#endregion

namespace MyTubePlayer.Classes
{
    public class IEConnector
    {
        public static string[] GetIEURL()
        {
            ShellWindows shellWindows = new ShellWindowsClass();

            // Two slots per window: even indexes hold the URL and odd ones the location name, so
            // three windows give six entries.
            string[] urls = new string[shellWindows.Count * 2];

            int i = 0;
                
            foreach (InternetExplorer ie in shellWindows)
            {
                urls[i++] = ie.LocationURL;
                urls[i++] = ie.LocationName;
            }

            return urls;
        }

        public static string title = "";
    }
}
