/*
 * Names the two steps of a directory walk: entering a directory and leaving it.
 */
namespace MyTubePlayer.Classes
{
    public enum ScanDirectoryAction
    {
        Enter,
        Leave,
    }
}
