/*
 * Sends the typed invite code to the service and always shows its reply. On success it reloads the
 * group list and closes.
 */
using CDPShared;
using CircleSDK.Model;

namespace CircleViewer.Dialogs
{
    public partial class JoinCircleDlg : Form
    {
        private CDPWorker _cdp;

        public JoinCircleDlg(CDPWorker cdp)
        {
            _cdp = cdp;
            InitializeComponent();
        }

        private async void bnJoin_Click(object sender, EventArgs e)
        {
            // The service refuses an empty, unknown or used code and says why.
            ReplyStatus reply = await _cdp.API.Join(tbCode.Text.Trim());
            MessageBox.Show(reply.Message, "Circle for Data Protection");
            if (reply.Result == false)
                return;
            // Reloads so the newly joined group appears in Circles.
            await _cdp.LoadCircles();
            Close();
        }
    }
}
