/*
 * Holds fixed settings shared by the viewer: client identity strings, an event endpoint, a
 * per-user data folder and the file extensions that can be secured.
 */
using System;
using System.Collections.Generic;

namespace CircleViewer
{
    public class Constants
    {
        public const string CustomerCode = "CIRCLE";
        public const string AuthCode = "YOUR_AUTH_CODE";
        public const string AppKey = "Dashboard";
        public const string EndUserId = "userman";
        public const string Secret = "YOUR_SECRET";
        public const string CircleViewEventUrl = "https://events.example/api/CircleViewEvent";

        public static string CircleFolder
        {
            get
            {
                // The path sits under the user's local application data, and the folder is created
                // if missing, so every read may touch the disk.
                string f = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Circle");
                if (Directory.Exists(f) == false)
                    Directory.CreateDirectory(f);

                return f;   
            }
        }

        public static List<string> SupportedFiles
        {
            get
            {
                // Entries are lowercase with a leading dot, so callers compare a lowercased
                // extension; a fresh list is built on each read.
                return new List<string>() { ".gif", ".jpeg", ".jpg", ".png", ".pdf" };
            }
        }
    }
}
