/*
 * Loads the default group and topic's messages into the grid when the dialog opens.
 * Double-clicking a row opens ViewMetaDlg for that row.
 */
using CDPShared;
using CircleViewer.Models;

namespace CircleViewer.Dialogs
{
    public partial class ActivityDlgDefault : Form
    {
        private CDPWorker _cdp;

        public ActivityDlgDefault(CDPWorker cdp)
        {
            _cdp = cdp;
            InitializeComponent();
        }

        private async void ActivityDlgDefault_Load(object sender, EventArgs e)
        {
            // The code after the await runs back on the UI thread, so setting DataSource below is
            // allowed.
            var messages = await _cdp.API.EnumMessages(_cdp.DefaultCircleId, _cdp.DefaultTopicId);
            if (messages == null)
            {
                MessageBox.Show("Unable to load the activity of the default user group.", "Circle for Data Protection");
                return;
            }
            // Each Meta entry is flattened to one string, so ["Full path"]="C:\a.txt" becomes
            // "Full path|C:\a.txt".
            dgActivity.DataSource = messages.Select(m => new ActivityRow
            {
                EventTime = m.Time,
                // A code that CircleViewMessages does not name shows as Unknown.
                Operation = (Enum.IsDefined(typeof(CircleViewMessages), m.Code) ? (CircleViewMessages)m.Code : CircleViewMessages.Unknown).ToString(),
                Message = m.Message,
                Meta = m.Meta.Select(kv => $"{kv.Key}|{kv.Value}").ToList(),
            }).ToList();
        }

        private void dgActivity_DoubleClick(object sender, EventArgs e)
        {
            // With no row selected, the test fails and the double-click does nothing.
            if (dgActivity.SelectedItem is ActivityRow row)
                new ViewMetaDlg(row).ShowDialog();
        }
    }
}
