/*
 * Contract for handlers that take a VideoDownloader and return a bool result.
 */
using TubePlayer.Classes;

namespace MyTubePlayer.Classes.URLProcessors
{
    public interface IURLProcessor
    {
        bool ProcessURL(VideoDownloader DataHolder);
    }
}
