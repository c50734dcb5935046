/*
 * Creates a user group from the typed name and description. On success it reloads the worker's
 * group list and closes. A blank name or a refused creation shows a message and leaves the dialog
 * open.
 */
using CDPShared;
using CircleSDK.Model;

namespace CircleViewer.Dialogs
{
    public partial class CreateCircleDlg : Form
    {
        private CDPWorker _cdp;

        public CreateCircleDlg(CDPWorker cdp)
        {
            _cdp = cdp;
            InitializeComponent();
        }

        private async void bnCreate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbName.Text))
            {
                MessageBox.Show("Enter a name for the user group.", "Circle for Data Protection");
                return;
            }
            // Only the name is required, so the trimmed description may be empty.
            CircleInfo ci = await _cdp.API.CreateCircle(tbName.Text.Trim(), tbDescription.Text.Trim());
            if (ci == null)
            {
                MessageBox.Show("Unable to create the user group.", "Circle for Data Protection");
                return;
            }
            // The worker's list feeds the group pickers.
            await _cdp.LoadCircles();
            // Closes only after the reload, so the group pickers already include the new group.
            Close();
        }
    }
}
