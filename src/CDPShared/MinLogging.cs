/*
 * Appends each line with a millisecond timestamp to CircleViewer.log in Constants.CircleFolder. A
 * lock serializes writers, so the background worker and the UI thread cannot collide on the file.
 */
using CircleViewer;

namespace CDPShared
{
    /// <summary>
    /// Appends time-stamped lines to CircleViewer.log in Constants.CircleFolder.
    /// </summary>
    public static class MinLogging
    {
        private static readonly object _lock = new object();

        public static void LogIt(string text)
        {
            lock (_lock)
            {
                File.AppendAllText(Path.Combine(Constants.CircleFolder, "CircleViewer.log"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {text}{Environment.NewLine}");
            }
        }
    }
}
