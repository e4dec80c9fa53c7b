/*
 * Loads the watch list from the folder given first, then prints whether each later argument is
 * listed, with its description.
 */
using System;

namespace ZalleDor
{
    public static class Program
    {
        // Example ROOT/ARRL-10 CALL...
        public static void Main(string[] args)
        {
            MainWorker.userPathSettings = args[0];
            WatchList.OpenWatchListFile();
            // Starts at 1 since args[0] is the folder.
            for (int i = 1; i < args.Length; i++)
            {
                if (WatchList.SearchWatchListBool(args[i])) Console.WriteLine(args[i] + ": on the watch list, " + WatchList.SearchWatchList(args[i]));
                else Console.WriteLine(args[i] + ": not on the watch list");
            }
        }
    }
}
