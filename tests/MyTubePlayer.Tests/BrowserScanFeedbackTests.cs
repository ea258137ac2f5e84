/*
 * Drives DirScan, the browser button of FormMain and FeedbackForm the way a user would, by finding
 * controls by name and clicking them. Each test then checks what ends up in VideosDB, the text
 * box, IEConnector.title or the log of the shared SiteFixture.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyTubePlayer.Classes;
using TubePlayer;
using TubePlayer.Classes;
using Xunit;

namespace MyTubePlayer.Tests
{
    /// <summary>
    /// xUnit builds one SiteFixture for all tests of this class and passes it to the constructor;
    /// only the feedback test reads its Log.
    /// </summary>
    public class BrowserScanFeedbackTests : IClassFixture<SiteFixture>
    {
        private SiteFixture _sites;

        public BrowserScanFeedbackTests(SiteFixture sites)
        {
            _sites = sites;
        }

        [Fact]
        public void ScanFillsTheDatabaseWithTheFlvFilesOfAFolderTree()
        {
            using (TestFolder folder = new TestFolder())
            {
                // The files are made with relative paths, so the test counts on them landing under
                // folder.Path, which is joined with tree to give the scan its start.
                Directory.CreateDirectory("tree/sub/deeper");
                File.WriteAllText("tree/one.flv", "");
                // notes.txt must be skipped and two.flv, two levels down, must be found, which
                // gives the count of 2.
                File.WriteAllText("tree/notes.txt", "");
                File.WriteAllText("tree/sub/deeper/two.flv", "");
                VideosDB db = new VideosDB();
                using (DirScan scan = new DirScan())
                using (Timer timer = new Timer())
                {
                    Label found = Window.Find<Label>(scan, "labelFileFound");
                    bool cancelled = false;
                    // A Windows Forms timer ticks only while messages are pumped, so it can fire
                    // during Run; after 30 seconds it presses Cancel and marks the run as
                    // cancelled, failing the test instead of letting a stuck scan hang it.
                    timer.Interval = 30000;
                    timer.Tick += (sender, e) =>
                    {
                        cancelled = true;
                        Window.Find<Button>(scan, "buttonCancel").PerformClick();
                    };
                    scan.VideoDB = db;
                    scan.InitialDir = Path.Combine(folder.Path, "tree");
                    timer.Start();
                    scan.Run();
                    Assert.False(cancelled);
                    Assert.Equal("FLV files found: 2", found.Text);
                }

                // Each row is joined as Title|Origin|Path and then sorted, so the check does not
                // depend on the order in which the scan met the files.
                Assert.Equal(new[] { "one.flv|Found on local computer|" + Path.Combine(folder.Path, "tree/one.flv"),
                                     "two.flv|Found on local computer|" + Path.Combine(folder.Path, "tree/sub/deeper/two.flv") },
                    db.Videos.Rows.Cast<System.Data.DataRow>().Select(r => r["Title"] + "|" + r["Origin"] + "|" + r["Path"]).OrderBy(t => t));
            }
        }

        [Fact]
        public void FromBrowserTakesTheFirstSupportedVideoAmongTheWindows()
        {
            using (TestFolder folder = new TestFolder())
            using (FormMain form = new FormMain())
            {
                // The window list is read from the file named by SHDOCVW_WINDOWS, one address and
                // title per line split by a tab; the first two addresses must be rejected and the
                // third chosen ahead of the fourth.
                File.WriteAllLines("windows.txt", new[] {
                    "http://www.example.com/\tExample",
                    "http://www.youtube.com/user/someone\tA channel",
                    "http://video.google.com/videoplay?docid=1234567\tA Google video",
                    "http://www.youtube.com/watch?v=1234567\tA YouTube video" });
                Environment.SetEnvironmentVariable("SHDOCVW_WINDOWS", Path.Combine(folder.Path, "windows.txt"));
                form.Show();
                Window.Find<Button>(form, "buttonFromBrowser").PerformClick();
                // Clearing the variable keeps it from reaching other tests in the same process.
                Environment.SetEnvironmentVariable("SHDOCVW_WINDOWS", null);

                Assert.Equal("http://video.google.com/videoplay?docid=1234567", Window.Find<TextBox>(form, "textBoxURL").Text);
                Assert.Equal("A Google video", IEConnector.title);
            }
        }

        [Fact]
        public void FeedbackReachesTheStatisticsService()
        {
            using (FeedbackForm form = new FeedbackForm())
            {
                // The form is shown so that Visible can turn false when sending closes or hides
                // it.
                form.Show();
                Window.Find<TextBox>(form, "tbMessage").Text = "Works well";
                Window.Find<Button>(form, "btSend").PerformClick();

                // The log is expected to record the service call with its argument in the form
                // name=value.
                Assert.Contains("SaveFeedback(feedbackMessage=Works well)", _sites.Log.ToString());
                Assert.False(form.Visible);
            }
        }
    }
}
