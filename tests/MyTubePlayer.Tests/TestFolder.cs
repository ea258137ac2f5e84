using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TubePlayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyTubePlayer.Tests
{
    /// <summary>
    /// A new empty folder made the current directory, as the program's folder is at its first
    /// start, with Data\VideosDB.xml deployed by Program.DeployOnFirstStart.
    /// </summary>
    public class TestFolder : IDisposable
    {
        private string _previous = Directory.GetCurrentDirectory();

        public string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public TestFolder()
        {
            Directory.CreateDirectory(Path);
            Directory.SetCurrentDirectory(Path);
            Deploy();
        }

        public static void Deploy()
        {
            typeof(FormMain).Assembly.GetType("TubePlayer.Program")
                .GetMethod("DeployOnFirstStart", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { "Data\\VideosDB.xml", "\\Data" });
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_previous);
            Directory.Delete(Path, true);
        }
    }

    public static class Window
    {
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs the window's messages, as the program's loop does, until done or 30 seconds.
        /// </summary>
        public static void PumpUntil(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
