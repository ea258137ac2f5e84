// Stand-in for what MyTubePlayer reaches over the network and these machines can't: the four
// video sites (YouTube, Google Video, Yahoo Video, MySpace) and the statistics web service.
// Used as the HTTP proxy it plays the sites, serving each video ID.flv of its folder, with the
// page title in ID.title if there is one; at /DownloadStatistics.asmx it answers the service's
// four SOAP 1.1 calls and prints each one.
//
//   mono SiteStandIn.exe FOLDER [--refuse] [--port N]
//
// --refuse makes CanDownload answer false; the port is 8080 unless given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace SiteStandIn
{
    public class StandIn
    {
        private string _folder;
        private bool _refuse;
        private TextWriter _log;
        private HttpListener _listener = new HttpListener();
        private Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private int _lastDownloadID = 0;

        public StandIn(string folder, bool refuse, TextWriter log)
        {
            _folder = folder;
            _refuse = refuse;
            _log = log;
        }

        public static void Main(string[] args)
        {
            int port = 8080;
            int portAt = Array.IndexOf(args, "--port");
            if (args.Length == 0 || args[0].StartsWith("--") || (portAt > 0 && !int.TryParse(args[portAt + 1], out port)))
            {
                Console.Error.WriteLine("usage: SiteStandIn.exe FOLDER [--refuse] [--port N]");
                Environment.Exit(2);
            }
            new StandIn(args[0], Array.IndexOf(args, "--refuse") > 0, Console.Out).Start(port);
            Console.WriteLine("Serving the videos of " + args[0] + " on port " + port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            _listener.Prefixes.Add("http://*:" + port + "/");
            _listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                // A request sent to a proxy names the whole address.
                Uri url;
                if (!Uri.TryCreate(context.Request.RawUrl, UriKind.Absolute, out url))
                {
                    url = context.Request.Url;
                }
                if (url.AbsolutePath.EndsWith("/DownloadStatistics.asmx", StringComparison.OrdinalIgnoreCase))
                {
                    AnswerStatistics(context);
                }
                else
                {
                    AnswerSite(context, url);
                }
            }
            catch (Exception e)
            {
                _log.WriteLine("Error: " + e.Message);
            }
            finally
            {
                context.Response.Close();
            }
        }

        private void AnswerSite(HttpListenerContext context, Uri url)
        {
            string host = url.Host.ToLowerInvariant();
            string path = url.AbsolutePath;
            System.Collections.Specialized.NameValueCollection query = HttpUtility.ParseQueryString(url.Query);

            if (host == "www.youtube.com" && path == "/watch")
            {
                string id = query["v"];
                if (Exists(context, id))
                {
                    string token;
                    lock (_tokens)
                    {
                        if (!_tokens.TryGetValue(id, out token))
                        {
                            token = Guid.NewGuid().ToString("N");
                            _tokens[id] = token;
                        }
                    }
                    Page(context, Title("YouTube", id), "<a href=\"/get_video?video_id=" + id + "&t=" + token + "&fmt=flv\">video</a>");
                }
            }
            else if (host == "www.youtube.com" && path == "/get_video")
            {
                string id = query["video_id"];
                string token;
                lock (_tokens)
                {
                    _tokens.TryGetValue(id ?? "", out token);
                }
                if (token == null || token != query["t"])
                {
                    context.Response.StatusCode = 403;
                }
                else
                {
                    Video(context, id);
                }
            }
            else if (host == "video.google.com" && path == "/videoplay")
            {
                string id = query["docid"];
                if (Exists(context, id))
                {
                    string videoUrl = "http://video.google.com/videofile?docid=" + id;
                    Page(context, Title("Google", id), "<script>var flashvars = \"videoUrl\\u003d" + HttpUtility.UrlEncode(videoUrl) + "&messagesUrl\\u003d\";</script>");
                }
            }
            else if (host == "video.google.com" && path == "/videofile")
            {
                Video(context, query["docid"]);
            }
            else if (host == "video.yahoo.com")
            {
                string id = query["vid"];
                if (Exists(context, id))
                {
                    Page(context, Title("Yahoo", id), "<script>var y_up_id = " + id + ";</script>");
                }
            }
            else if (host == "cosmos.bcst.yahoo.com" && path.EndsWith("/getSequence.php"))
            {
                string id = query["node_id"];
                if (Exists(context, id))
                {
                    string player = "http://cosmos.bcst.yahoo.com/player?node_id=" + id;
                    Reply(context, "text/javascript", "y_up.playlist._receive({\"url\":\"" + player.Replace("/", "\\/") + "\"});");
                }
            }
            else if (host == "cosmos.bcst.yahoo.com" && path == "/player")
            {
                string id = query["node_id"];
                if (Exists(context, id))
                {
                    Reply(context, "text/html", "<OBJECT><PARAM NAME=movie VALUE=http://cosmos.bcst.yahoo.com/video/" + id + ".flv ></OBJECT>");
                }
            }
            else if (host == "cosmos.bcst.yahoo.com" && path.StartsWith("/video/"))
            {
                Video(context, Path.GetFileNameWithoutExtension(path));
            }
            else if (host == "vids.myspace.com")
            {
                string id = query["videoid"];
                if (Exists(context, id))
                {
                    Page(context, Title("MySpace", id), "");
                }
            }
            else if (host == "content.movies.myspace.com")
            {
                Video(context, Path.GetFileNameWithoutExtension(path));
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        private string VideoFile(string id)
        {
            return Path.Combine(_folder, Path.GetFileName(id ?? "") + ".flv");
        }

        /// <summary>
        /// Answers 404 when the folder holds no video of that ID.
        /// </summary>
        private bool Exists(HttpListenerContext context, string id)
        {
            if (File.Exists(VideoFile(id)))
            {
                return true;
            }
            context.Response.StatusCode = 404;
            return false;
        }

        /// <summary>
        /// The text of ID.title in the folder when there is one, else "SITE video ID".
        /// </summary>
        private string Title(string site, string id)
        {
            string file = Path.ChangeExtension(VideoFile(id), ".title");
            return File.Exists(file) ? File.ReadAllText(file) : site + " video " + id;
        }

        private void Page(HttpListenerContext context, string title, string body)
        {
            Reply(context, "text/html", "<html><head><title>" + title + "</title></head><body>" + body + "</body></html>");
        }

        private void Reply(HttpListenerContext context, string contentType, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Sends the video with its length; "Range: bytes=N-" gets the rest from N with 206.
        /// </summary>
        private void Video(HttpListenerContext context, string id)
        {
            if (!Exists(context, id))
            {
                return;
            }
            using (FileStream file = File.OpenRead(VideoFile(id)))
            {
                long start = 0;
                string range = context.Request.Headers["Range"];
                // Only the open-ended form bytes=N- is honoured here. A Range of the form
                // bytes=N-M, which an HTTP server would answer with just that span, gets the whole
                // file with the default status 200 and no Content-Range.
                if (range != null && range.StartsWith("bytes=") && range.EndsWith("-"))
                {
                    start = long.Parse(range.Substring(6, range.Length - 7));
                    context.Response.StatusCode = 206;
                    context.Response.AddHeader("Content-Range", "bytes " + start + "-" + (file.Length - 1) + "/" + file.Length);
                }
                file.Position = start;
                context.Response.ContentType = "video/x-flv";
                context.Response.ContentLength64 = file.Length - start;
                file.CopyTo(context.Response.OutputStream);
            }
        }

        private void AnswerStatistics(HttpListenerContext context)
        {
            string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
            string name = action.Substring(action.LastIndexOf('/') + 1);
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNode call = request.GetElementsByTagName(name, "http://tempuri.org/")[0];
            if (call == null)
            {
                context.Response.StatusCode = 400;
                return;
            }

            List<string> values = new List<string>();
            foreach (XmlNode value in call.ChildNodes)
            {
                values.Add(value.LocalName + "=" + value.InnerText);
            }
            string result = null;
            if (name == "CanDownload")
            {
                result = _refuse ? "false" : "true";
            }
            else if (name == "RegisterStartDownloading")
            {
                result = Interlocked.Increment(ref _lastDownloadID).ToString();
            }
            _log.WriteLine(name + "(" + string.Join(", ", values.ToArray()) + ")" + (result == null ? "" : " -> " + result));

            Reply(context, "text/xml",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<" + name + "Response xmlns=\"http://tempuri.org/\">" +
                (result == null ? "" : "<" + name + "Result>" + result + "</" + name + "Result>") +
                "</" + name + "Response></soap:Body></soap:Envelope>");
        }
    }
}
