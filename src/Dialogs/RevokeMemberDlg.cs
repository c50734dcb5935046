/*
 * Lets the user pick a member of the default circle and remove them, then logs the removal. On
 * load, the form asks the shared worker's API for the circle's members and binds them to the list,
 * shown by display name. The Revoke button asks for a Yes/No confirmation, removes the selected
 * member by profile id, and on success records a MemberRevoked message naming the Windows logon.
 */
using CircleSDK.Model;
using CDPShared;

namespace CircleViewer.Dialogs
{
    public partial class RevokeMemberDlg : Form
    {
        private CDPWorker _cdp;
        public RevokeMemberDlg(CDPWorker cdp)
        {
            _cdp = cdp;
            InitializeComponent();
        }

        private async void RevokeMemberDlg_Load(object sender, EventArgs e)
        {
            List<ProfileInfo>? plist = await _cdp.API.EnumCircleMembers(Properties.Settings.Default.DefaultCircleId);
            // A null list means enumeration failed, so the list stays empty and Revoke does
            // nothing.
            if (plist == null)
            {
                MessageBox.Show("Unable to enumerate members.", "Circle for Data Protection");
                return;
            }
            lbMemberList.DataSource = plist;
            lbMemberList.DisplayMember = "DisplayName";
        }

        private async void bnRevoke_Click(object sender, EventArgs e)
        {
            if (lbMemberList.SelectedItem == null) 
                return;
            ProfileInfo pi = (ProfileInfo)lbMemberList.SelectedItem;
            if (MessageBox.Show("Are you sure?", "Circle for Data Protection", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                RemoveMemberReply? reply = await _cdp.API.RemoveMember(Properties.Settings.Default.DefaultCircleId, pi.ProfileId);
                if (reply == null)
                {
                    MessageBox.Show("Unable to remove user", "Circle for Data Protection");
                    return;
                }
                string logonName = Environment.UserDomainName + "\\" + Environment.UserName;
                await _cdp.AddMessage($"{logonName} revoked user {pi.DisplayName}", (int)CircleViewMessages.MemberRevoked, null);
            }
        }
    }
}
