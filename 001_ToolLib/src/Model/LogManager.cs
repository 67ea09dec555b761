/*
 * Appends each message as one line stamped with the current time to log.txt, resolved against the
 * working directory.
 */
using System.IO;

namespace ToolLib.Model
{
    public static class LogManager
    {
        private static string FileName = "log.txt";
        public static void Add(string message)
        {
            string text = string.Format("[{0}] {1}{2}", System.DateTimeOffset.Now, message, System.Environment.NewLine);
            File.AppendAllText(FileName, text);
        }
    }
}
