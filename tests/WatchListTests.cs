/*
 * Tests the watch list against a temporary ROOT/ACLog/WatchList.txt, with the settings folder set
 * to the sibling ROOT/ARRL-10. Any dialog shown during a load is closed automatically and reported
 * by its title. The records are shared static state, so each test reloads first.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor
{
    public class WatchListTests
    {
        // Loads the text as ROOT/ACLog/WatchList.txt; gives the title of the message box shown, if any.
        private static string Load(string text)
        {
            // A random folder name keeps each load apart from earlier files.
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllText(Directory.CreateDirectory(Path.Combine(root, "ACLog")).FullName + "/WatchList.txt", text);
            MainWorker.userPathSettings = Path.Combine(root, "ARRL-10");
            return Open();
        }

        private static string Open()
        {
            string title = null;
            Timer timer = new Timer { Interval = 200 };
            // The tick runs only while a message loop is pumping, as during a modal dialog, so a
            // load that shows none finishes first and title stays null.
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                title = Application.OpenForms[0].Text;
                Application.OpenForms[0].Close();
            };
            timer.Start();
            WatchList.OpenWatchListFile();
            timer.Stop();
            return title;
        }

        [Fact]
        public void OpenWatchListFileReadsEachRecordAndSkipsBlankLines()
        {
            Assert.Null(Load("K1ABC,Club station\n\nW9XYZ,Old friend\n"));
            Assert.Equal(2, WatchListRecords.WatchlistRecords.Count);
            Assert.Equal("W9XYZ", WatchListRecords.WatchlistRecords[1].Call);
            Assert.Equal("Old friend", WatchListRecords.WatchlistRecords[1].Description);
        }

        [Fact]
        public void SearchWatchListGivesTheDescriptionOrEmpty()
        {
            Load("K1ABC,Club station\n");
            Assert.Equal("Club station", WatchList.SearchWatchList("K1ABC"));
            Assert.Equal("", WatchList.SearchWatchList("N0CALL"));
        }

        [Fact]
        public void SearchWatchListBoolTellsWhetherTheCallIsListed()
        {
            Load("K1ABC,Club station\n");
            Assert.True(WatchList.SearchWatchListBool("K1ABC"));
            Assert.False(WatchList.SearchWatchListBool("N0CALL"));
        }

        [Fact]
        public void ShortLineShowsTheErrorAndKeepsTheRecordsBeforeIt()
        {
            // The second line has no comma, so loading stops there with an error, keeping the
            // first record and never reading the third.
            Assert.Equal("Error Opening Watch List", Load("K1ABC,Club station\nW9XYZ\nN0CALL,Never read\n"));
            Assert.Single(WatchListRecords.WatchlistRecords);
        }

        [Fact]
        public void MissingFolderKeepsTheLoadedList()
        {
            Load("K1ABC,Club station\n");
            // Removing ROOT removes the file too; the load is expected to show nothing and keep
            // the earlier list.
            Directory.Delete(Path.GetDirectoryName(MainWorker.userPathSettings), true);
            Assert.Null(Open());
            Assert.True(WatchList.SearchWatchListBool("K1ABC"));
        }
    }
}
