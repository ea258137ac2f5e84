/*
 * Tests ScanDirectory's recursive walk. Files matching SearchPattern raise FileEvent, and every
 * directory raises DirectoryEvent once on entering and once on leaving. Setting Cancel in any
 * handler ends the walk at once, and WalkDirectory then returns false instead of true.
 */
using System.Collections.Generic;
using System.IO;
using MyTubePlayer.Classes;
using Xunit;

namespace MyTubePlayer.Tests
{
    public class ScanDirectoryTests
    {
        /// <summary>
        /// Handlers add to the caller's list, so a second scanner built on the same list appends to
        /// what the first one found.
        /// </summary>
        private static ScanDirectory Scanner(List<string> found)
        {
            ScanDirectory scan = new ScanDirectory();
            scan.SearchPattern = "*.flv";
            scan.FileEvent += (sender, e) => found.Add(e.Info.Name);
            return scan;
        }

        [Fact]
        public void FindsMatchingFilesInFoldersBelowAndLeavesOthers()
        {
            using (TestFolder folder = new TestFolder())
            {
                // The relative paths land inside the test folder, because TestFolder makes it the
                // current directory.
                Directory.CreateDirectory("tree/a/b");
                File.WriteAllText("tree/one.flv", "");
                File.WriteAllText("tree/a/b/two.flv", "");
                // The .txt file must not match "*.flv", and folder a holds no match but is still
                // entered and left.
                File.WriteAllText("tree/a/notes.txt", "");
                List<string> found = new List<string>();
                List<string> directories = new List<string>();
                ScanDirectory scan = Scanner(found);
                scan.DirectoryEvent += (sender, e) => directories.Add(e.Action + " " + e.Info.Name);

                Assert.True(scan.WalkDirectory(Path.Combine(folder.Path, "tree")));
                found.Sort();
                Assert.Equal(new[] { "one.flv", "two.flv" }, found);
                // The order is depth-first: a folder is entered before its subfolders and left
                // after them.
                Assert.Equal(new[] { "Enter tree", "Enter a", "Enter b", "Leave b", "Leave a", "Leave tree" }, directories);
            }
        }

        [Fact]
        public void StopsAsSoonAsAHandlerCancels()
        {
            using (TestFolder folder = new TestFolder())
            {
                Directory.CreateDirectory("tree/a");
                File.WriteAllText("tree/one.flv", "");
                File.WriteAllText("tree/a/two.flv", "");
                List<string> found = new List<string>();
                ScanDirectory scan = Scanner(found);
                // This handler runs after the recording one, so one.flv is recorded before the
                // cancel. two.flv is never reported, which shows a folder's files come before its
                // subfolders.
                scan.FileEvent += (sender, e) => e.Cancel = true;

                Assert.False(scan.WalkDirectory(Path.Combine(folder.Path, "tree")));
                Assert.Equal(new[] { "one.flv" }, found);

                scan = Scanner(found);
                // Cancels on entering a, so only tree's own file is reported a second time: found
                // ends as one.flv twice.
                scan.DirectoryEvent += (sender, e) => e.Cancel = e.Info.Name == "a";
                Assert.False(scan.WalkDirectory(Path.Combine(folder.Path, "tree")));
                Assert.Equal(new[] { "one.flv", "one.flv" }, found);
            }
        }
    }
}
