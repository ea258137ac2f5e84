using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace TubePlayer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DeployOnFirstStart("Data\\VideosDB.xml", "\\Data");
            Application.Run(new FormMain());
        }
        /// <summary>
        /// Extracts a resource (without compression) to the output directory - only if it doesn't exist yet
        /// </summary>
        /// <param name="PathInProject">
        /// Path as in the Project-Tree of the IDE - Backslashes '\'
        /// </param>
        /// <param name="PathInOutputDirectory">A subdirectory to place the file in or null if it should just be in the output directory.</param>
        private static void DeployOnFirstStart(string PathInProject, string PathInOutputDirectory)
        {
            // Manifest resource names are the default namespace plus the project path with
            // backslashes turned into dots. For example, Data\a.bin becomes
            // MyTubePlayer.Data.a.bin.
            string sResourceName = "MyTubePlayer." + PathInProject.Replace("\\", ".");
            // Expects at least one backslash; the name keeps its leading backslash so it can be
            // appended directly to a directory.
            string sFilename = PathInProject.Substring(PathInProject.LastIndexOf("\\")); //includes leading backslash

            // PathInOutputDirectory is joined to the current directory by concatenation, so it
            // must begin with a backslash.
            if (PathInOutputDirectory != null && PathInOutputDirectory != "")
            {
                //extend target directory
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + PathInOutputDirectory);
                sFilename = PathInOutputDirectory + sFilename;
            }
            try
            {
                Stream Resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName);
                string sTargetFilePath = Directory.GetCurrentDirectory() + sFilename;

                // An existing file is never overwritten, so user changes survive later starts.
                if (!File.Exists(sTargetFilePath))
                {
                    FileStream outfile = File.Create(sTargetFilePath);
                    BinaryReader r = new BinaryReader(Resource);
                    BinaryWriter w = new BinaryWriter(outfile);

                    // Reads the whole resource at once. A missing resource gives a null stream and
                    // throws, and that exception is swallowed below.
                    w.Write(r.ReadBytes((int)(Resource.Length)));

                    w.Flush();
                    w.Close();
                    r.Close();
                }
            }
            catch (System.Exception)
            {
                /* do nothing - probably just a read-only directory */
            }
        }

    }
}
