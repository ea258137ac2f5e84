using System;
using System.IO;
using System.Net;
using SiteStandIn;

namespace MyTubePlayer.Tests
{
    /// <summary>
    /// The stand-in of the sites and of the statistics service, on a port of the tests' own,
    /// serving 1234567.flv, and the same video as 7654321.flv under a title of two lines; the
    /// program's proxy settings and statistics address point at it.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public const int Port = 8091;

        public string Videos = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public StringWriter Log = new StringWriter();

        private StandIn _standIn;

        public SiteFixture()
        {
            Directory.CreateDirectory(Videos);
            byte[] video = new byte[120000];
            new Random(1).NextBytes(video);
            File.WriteAllBytes(Path.Combine(Videos, "1234567.flv"), video);
            File.WriteAllBytes(Path.Combine(Videos, "7654321.flv"), video);
            File.WriteAllText(Path.Combine(Videos, "7654321.title"), "A clip\r\nin two lines");
            _standIn = new StandIn(Videos, false, TextWriter.Synchronized(Log));
            _standIn.Start(Port);

            SettingsBuilder.settings.UseDefaultProxy = false;
            SettingsBuilder.settings.ProxyAddress = "127.0.0.1";
            SettingsBuilder.settings.ProxyPort = Port.ToString();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Port);
            Properties.Settings.Default["MyTubePlayer_localhost_DownloadStatistics"] = "http://localhost:" + Port + "/DownloadStatistics.asmx";
        }

        public void Dispose()
        {
            _standIn.Stop();
            Directory.Delete(Videos, true);
        }
    }
}
