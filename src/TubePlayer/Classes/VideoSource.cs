/*
 * Lists the video sources the player tells apart, and declares callbacks for a load's end, with
 * its success flag, and for its progress percentage.
 */
using System.Windows.Forms;
using MyTubePlayer;
using MyTubePlayer.Classes;
using MyTubePlayer.Classes.URLProcessors;

namespace TubePlayer.Classes
{
    public enum VideoSource
    {
        UnknownVideo,
        FLV,
        YouTube,
        GoogleVideo,
        YahooVideo,
        MySpaceVideo,
    }

    public delegate void LoadEndEventHandler(object sender, bool IsSuccess);
    public delegate void LoadProgressEventHandler(int currPercent);
}
