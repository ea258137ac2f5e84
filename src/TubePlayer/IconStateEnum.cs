/*
 * Two icon states, Notmal and Notify.
 */
using System.Windows.Forms;

namespace TubePlayer
{
    public enum IconStateEnum 
    {
        Notmal,
        Notify,
    }
}
