namespace CircleViewer
{
    internal static class Program
    {
        /// <summary>
        /// With "--details file.cir" only the file's details are shown; otherwise the main window
        /// opens, and reads the file to view from the command line itself.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length == 2 && args[0] == "--details")
                new DetailsCmd().Display(args[1]);
            else
                Application.Run(new Form1());
        }
    }
}
