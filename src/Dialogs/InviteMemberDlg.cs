/*
 * Asks the service for an invite code for the typed name in the default group from the app
 * settings. The code is shown in a read-only box for copying, and an InviteGenerated message is
 * recorded.
 */
using CDPShared;

namespace CircleViewer.Dialogs
{
    public partial class InviteMemberDlg : Form
    {
        private CDPWorker _cdp;

        public InviteMemberDlg(CDPWorker cdp)
        {
            _cdp = cdp;
            InitializeComponent();
        }

        private async void bnInvite_Click(object sender, EventArgs e)
        {
            string name = tbName.Text.Trim();
            // A null code means no name was given or the default group is not one of the user's.
            string? code = await _cdp.API.Invite(Properties.Settings.Default.DefaultCircleId, name);
            if (code == null)
            {
                MessageBox.Show("Unable to create an invite code: enter the user's name, and choose a default user group.", "Circle for Data Protection");
                return;
            }
            tbCode.Text = code;
            string logonName = Environment.UserDomainName + "\\" + Environment.UserName;
            // Goes to the worker's DefaultCircleId and DefaultTopicId, and the returned bool is
            // ignored.
            await _cdp.AddMessage($"{logonName} invited {name}", (int)CircleViewMessages.InviteGenerated, null);
        }
    }
}
