/*
 * Reads a .cir file's header through YellowFile and lists its name, group, topic, protection time
 * and author. Group and topic ids are resolved to names through the worker.
 */
using CDPShared;

namespace CircleViewer.Dialogs
{
    public partial class FilePropertiesDlg : Form
    {
        private CDPWorker _cdp;
        private string _fileName;

        public FilePropertiesDlg(CDPWorker cdp, string fileName)
        {
            _cdp = cdp;
            _fileName = fileName;
            InitializeComponent();
        }

        private async void FilePropertiesDlg_Load(object sender, EventArgs e)
        {
            // If the file is not valid JSON, every field stays empty and the lines show blanks.
            YellowFile yf = new YellowFile(_fileName);
            // A group or topic that is not one of the user's shows its id instead of its name.
            var ci = await _cdp.GetCircle(yf.CircleId);
            // Asks the service for the topic list, while the group lookup above uses the cached
            // list.
            var ti = await _cdp.GetTopic(yf.CircleId, yf.TopicId);
            // The "F" format gives the full long date and long time in the current culture.
            lblProperties.Text = string.Join(Environment.NewLine,
                $"File name: {yf.FileName}",
                $"User group: {ci?.CircleName ?? yf.CircleId}",
                $"Topic: {ti?.TopicName ?? yf.TopicId}",
                $"Protected on: {yf.Protected:F}",
                $"Protected by: {yf.ProtectedBy}");
        }
    }
}
