/*
 * Reads a file as ASCII text and returns its lines in order, dropping empty or whitespace-only
 * lines when skipBlankLines is true.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalleDor
{
    public static class FileFunctions
    {
        public static List<string> ReadAsciiFile(string path, bool skipBlankLines)
        {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(path, Encoding.ASCII))
            {
                if (!skipBlankLines || line.Trim() != "") lines.Add(line);
            }
            return lines;
        }
    }
}
