/*
 * Lists the devices of the saved default group through the worker's API in a list box. After a
 * Yes/No confirmation it revokes the selected device and posts a DeviceRevoked message naming the
 * Windows logon and the device.
 */
using CircleSDK.Model;
using CDPShared;

namespace CircleViewer.Dialogs
{
    public partial class RevokeDeviceDlg : Form
    {
        private CDPWorker _cdp;
        public RevokeDeviceDlg(CDPWorker cdp)
        {
            _cdp = cdp;
            InitializeComponent();
        }

        private async void RevokeDeviceDlg_Load(object sender, EventArgs e)
        {
            // A null list means the enumeration failed. The dialog then stays open with an empty
            // list, so Revoke returns at its SelectedItem check.
            List<DeviceInfo>? dlist = await _cdp.API.EnumDevices(Properties.Settings.Default.DefaultCircleId);
            if (dlist == null)
            {
                MessageBox.Show("Unable to enumerate devices.", "Circle for Data Protection");
                return;
            }
            lbDeviceList.DataSource = dlist;
            // The bound items remain DeviceInfo objects, which bnRevoke_Click casts back; only
            // their computed "name (owner)" text is shown.
            lbDeviceList.DisplayMember = "DisplayName";
        }

        private async void bnRevoke_Click(object sender, EventArgs e)
        {
            if (lbDeviceList.SelectedItem == null)
                return;
            DeviceInfo di = (DeviceInfo)lbDeviceList.SelectedItem;
            if (MessageBox.Show("Are you sure?", "Circle for Data Protection", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (await _cdp.API.RevokeDevice(Properties.Settings.Default.DefaultCircleId, di.DeviceId) == false)
                {
                    MessageBox.Show("Unable to revoke device", "Circle for Data Protection");
                    return;
                }
                string logonName = Environment.UserDomainName + "\\" + Environment.UserName;
                // The message is written only after a successful revoke. The dialog is not closed,
                // so several devices can be revoked in turn.
                await _cdp.AddMessage($"{logonName} revoked device {di.DisplayName}", (int)CircleViewMessages.DeviceRevoked, null);
            }
        }
    }
}
