/*
 * Checks that a fresh folder gets an empty videos database, and that a saved entry appears as a
 * row in the main window's list. It also checks that Add calls from many threads lose no rows
 * after a save and reload.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TubePlayer;
using TubePlayer.Classes;
using Xunit;

namespace MyTubePlayer.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowListsTheDatabaseAndLaterStartsKeepIt()
        {
            using (new TestFolder())
            {
                VideosDB db = new VideosDB();
                Assert.Equal(0, db.Videos.Rows.Count);
                db.Add("Clip", "Found on local computer", "/videos/clip.flv", "clip.flv");
                db.Save();

                // Runs the first-start deployment again; the saved clip is still expected
                // afterwards, so deploying must not replace an existing database.
                TestFolder.Deploy();
                using (FormMain form = new FormMain())
                {
                    ListView list = Window.Find<ListView>(form, "listViewVideos");
                    Assert.Equal("MyTubePlayer", form.Text);
                    Assert.Single(list.Items);
                    // The columns are title, origin and path; the fourth Add argument, the file
                    // name, is not among them.
                    Assert.Equal(new[] { "Clip", "Found on local computer", "/videos/clip.flv" },
                        list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                }
            }
        }

        [Fact]
        public void VideosAddedFromSeveralThreadsAreAllKept()
        {
            using (new TestFolder())
            {
                VideosDB db = new VideosDB();
                // 200 Add calls on thread-pool threads; the test requires Add to keep every row
                // under concurrent calls.
                Parallel.For(0, 200, i => db.Add("Video" + i, "origin", "path" + i, "file" + i));
                db.Save();

                VideosDB reread = new VideosDB();
                Assert.Equal(200, reread.Videos.Rows.Count);
                // Both sides are sorted because Parallel.For adds the rows in no fixed order.
                Assert.Equal(Enumerable.Range(0, 200).Select(i => "Video" + i).OrderBy(t => t),
                    reread.Videos.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Title"]).OrderBy(t => t));
            }
        }
    }
}
