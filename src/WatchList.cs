/*
 * Loads a comma-separated watch list of calls and descriptions from a settings folder into a
 * shared static list, then answers lookups of a call against it. OpenWatchListFile must run first,
 * or the searches see an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class LoTWUsers
    {
        public static bool CheckIfInList(string call)
        {
            return false;
        }      
    }

    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            string pathSettings = MainWorker.userPathSettings;
            // The settings path is redirected by replacing "ARRL-10" with "ACLog", so the file is
            // read from that folder instead.
            pathSettings = pathSettings.Replace("ARRL-10", "ACLog");
            // Returning here happens before the clear, so a missing folder leaves any previously
            // loaded records in place.
            if (!ApplicationPath.DirectoryExists (pathSettings)) return;
            pathSettings += @"\WatchList.txt";

            try
            {
                // Clearing first makes a reload replace the list rather than append, and a missing
                // file leaves it empty.
                WatchListRecords.WatchlistRecords.Clear();

                //read file and write in Watchlist
                if (ApplicationPath.FileExists (pathSettings))
                {
                    foreach (string line in FileFunctions.ReadAsciiFile (pathSettings, true))
                    {
                        VariablesWatchListRecords record = new VariablesWatchListRecords();
                        // The first field becomes the call and the second the description; a line
                        // yielding fewer than two fields throws, and the catch reports it while
                        // keeping records already added.
                        List<string> stringData = StringFunctions.ParseCommaDelimitedData(line);
                        record.Call = stringData[0];
                        record.Description = stringData[1];
                        WatchListRecords.WatchlistRecords.Add(record);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }
        /// <summary>
        /// Matching is exact and case-sensitive; with duplicate calls the first loaded record wins,
        /// and an unknown call returns an empty string.
        /// </summary>
        public static string SearchWatchList(string Callsign)
        {
            VariablesWatchListRecords listData = WatchListRecords.WatchlistRecords.Find(x => x.Call == Callsign);
            if (listData != null)  return listData.Description;
            return "";
        }

        /// <summary>
        /// Same match as SearchWatchList; any exception during the lookup is swallowed and reported
        /// as false.
        /// </summary>
        public static bool SearchWatchListBool(string Callsign)
        {
            try      {  if (WatchListRecords.WatchlistRecords.Find(x => x.Call == Callsign) != null) return true;       }
            catch   {}

            return false;
        }
    }

    public class WatchListRecords
    {
        /// <summary>
        /// Filled by OpenWatchListFile and read by both searches.
        /// </summary>
        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();
    }

    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }

    public class DXSpotsListACLog
    {
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    }
}
