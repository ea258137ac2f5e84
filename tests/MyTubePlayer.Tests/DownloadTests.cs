/*
 * These tests drive downloads through the main window and through VideoDownloader, check what
 * lands in Data, and check address validation. All tests share one SiteFixture, whose Videos
 * folder supplies the expected file contents and whose Log text is matched against statistics
 * calls written as name(args) -> result. Each download test runs inside a TestFolder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MyTubePlayer.Classes.URLProcessors;
using TubePlayer;
using TubePlayer.Classes;
using Xunit;

namespace MyTubePlayer.Tests
{
    public class DownloadTests : IClassFixture<SiteFixture>
    {
        private SiteFixture _sites;

        public DownloadTests(SiteFixture sites)
        {
            _sites = sites;
        }

        [Fact]
        public void DownloadFromTheWindowListsTheVideoAndRegistersItsStartAndEnd()
        {
            using (new TestFolder())
            using (FormMain form = new FormMain())
            {
                form.Show();
                Window.Find<TextBox>(form, "textBoxURL").Text = "http://www.youtube.com/watch?v=1234567";
                Window.Find<Button>(form, "buttonDownload").PerformClick();
                ListView list = Window.Find<ListView>(form, "listViewVideos");
                // The list and file are checked only after window messages have been pumped until
                // the log records RegisterEndDownloading.
                Window.PumpUntil(() => _sites.Log.ToString().Contains("RegisterEndDownloading"));

                Assert.Equal("YouTube video 1234567", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
                Assert.True(File.Exists("Data/YouTubevideo1234567.flv"));
                // The ID returned by RegisterStartDownloading is read from the "-> N" suffix of
                // its log line. The end call must carry that same ID: for example, "-> 3" requires
                // "RegisterEndDownloading(ID=3,".
                string id = Regex.Match(_sites.Log.ToString(), @"RegisterStartDownloading\(url=http://www.youtube.com/watch\?v=1234567, .*\) -> (\d+)").Groups[1].Value;
                Assert.Contains("RegisterEndDownloading(ID=" + id + ",", _sites.Log.ToString());
            }
        }

        /// <summary>
        /// The expected file name is the page title with its spaces removed, plus .flv: for
        /// example, "YouTube video 1234567" gives YouTubevideo1234567.flv. For 7654321 all four
        /// sites expect the same name, so that name follows the video's title rather than the site.
        /// </summary>
        [Theory]
        [InlineData("http://www.youtube.com/watch?v=1234567", "YouTubevideo1234567.flv")]
        [InlineData("http://video.google.com/videoplay?docid=1234567", "Googlevideo1234567.flv")]
        [InlineData("http://video.yahoo.com/watch?vid=1234567", "Yahoovideo1234567.flv")]
        [InlineData("http://vids.myspace.com/index.cfm?fuseaction=vids.individual&videoid=1234567", "MySpacevideo1234567.flv")]
        [InlineData("http://www.youtube.com/watch?v=7654321", "Aclipintwolines.flv")]
        [InlineData("http://video.google.com/videoplay?docid=7654321", "Aclipintwolines.flv")]
        [InlineData("http://video.yahoo.com/watch?vid=7654321", "Aclipintwolines.flv")]
        [InlineData("http://vids.myspace.com/index.cfm?fuseaction=vids.individual&videoid=7654321", "Aclipintwolines.flv")]
        public void DownloadsTheVideoOfEachSiteIntoDataUnderItsTitle(string url, string fileName)
        {
            using (new TestFolder())
            {
                List<bool> ended = new List<bool>();
                VideoDownloader downloader = new VideoDownloader();
                downloader.LoadingEnded += (sender, success) => ended.Add(success);
                downloader.Download(url);

                // These checks run right after Download returns, so by then LoadingEnded must have
                // fired exactly once, with success.
                Assert.Equal(new[] { true }, ended);
                Assert.Equal(fileName, downloader.FileLocation);
                // For both IDs the saved bytes must equal those of 1234567.flv, so the fixture's
                // 7654321 video must hold the same content.
                Assert.Equal(File.ReadAllBytes(Path.Combine(_sites.Videos, "1234567.flv")), File.ReadAllBytes("Data/" + fileName));
            }
        }

        [Fact]
        public void AnUnknownSiteEndsAsAFailedDownload()
        {
            using (new TestFolder())
            {
                List<bool> ended = new List<bool>();
                VideoDownloader downloader = new VideoDownloader();
                downloader.LoadingEnded += (sender, success) => ended.Add(success);
                downloader.Download("http://www.example.com/watch?v=1234567");

                Assert.Equal(new[] { false }, ended);
                // A failed download must leave nothing in Data besides VideosDB.xml.
                Assert.Equal(new[] { "VideosDB.xml" }, Directory.GetFiles("Data").Select(Path.GetFileName));

                // The second download has no LoadingEnded handler attached, so the test also
                // requires that a failure without a listener does not throw.
                new VideoDownloader().Download("http://www.example.com/watch?v=1234567");
            }
        }

        [Fact]
        public void ProgressOfAFileOverTwentyOneMegabytesStaysAPercent()
        {
            using (new TestFolder())
            {
                // 25,000,000 bytes is more than 21 × 1,048,576 = 22,020,096. The zero-filled file
                // is written into the fixture's video folder so that the address below can name ID
                // 25000000.
                File.WriteAllBytes(Path.Combine(_sites.Videos, "25000000.flv"), new byte[25000000]);
                List<int> percents = new List<int>();
                List<bool> ended = new List<bool>();
                VideoDownloader downloader = new VideoDownloader();
                downloader.LoadingProgressChanged += percent => { percents.Add(percent); return true; };
                downloader.LoadingEnded += (sender, success) => ended.Add(success);
                downloader.Download("http://www.youtube.com/watch?v=25000000");

                Assert.Equal(new[] { true }, ended);
                Assert.Equal(25000000, new FileInfo("Data/YouTubevideo25000000.flv").Length);
                // Each reported percent must be no lower than the one before it.
                Assert.Equal(percents.OrderBy(p => p), percents);
                Assert.InRange(percents.First(), 0, 1);
                Assert.InRange(percents.Last(), 99, 100);
            }
        }

        /// <summary>
        /// Matching ignores case. Only an address that names a video (watch?v, videoplay?docid,
        /// watch?vid, index.cfm?videoid) on one of the four sites counts as valid.
        /// </summary>
        [Theory]
        [InlineData("http://www.youtube.com/watch?v=abc", true)]
        [InlineData("HTTP://WWW.YOUTUBE.COM/WATCH?V=ABC", true)]
        [InlineData("http://www.youtube.com/user/someone", false)]
        [InlineData("http://video.google.com/videoplay?docid=123", true)]
        [InlineData("http://video.google.com/videosearch?q=cats", false)]
        [InlineData("http://video.yahoo.com/watch?vid=123", true)]
        [InlineData("http://video.yahoo.com/", false)]
        [InlineData("http://vids.myspace.com/index.cfm?videoid=123456", true)]
        [InlineData("http://vids.myspace.com/index.cfm?fuseaction=vids", false)]
        [InlineData("http://www.example.com/watch?v=abc", false)]
        public void OnlyAVideoAddressOfASupportedSiteIsValid(string url, bool valid)
        {
            Assert.Equal(valid, UrlIsvalid.ReallyValid(url));
        }
    }
}
