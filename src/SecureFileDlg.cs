/*
 * Secures files into a chosen circle and topic. On load the circle list binds to the worker's
 * circles; choosing a circle loads its topics asynchronously, and choosing a topic shows its
 * description. Dropped files, files in a dropped folder and a browsed file all go through
 * ProcessFile, which checks the extension and the selections, has the worker encrypt the file and
 * writes the result beside it, reporting progress in the status label.
 */
using CDPShared;
using CircleSDK.Model;
using System;
using System.Reflection;

namespace CircleViewer
{
    public partial class SecureFileDlg : Form
    {
        private CDPWorker _cdp;

        /// <summary>
        /// The worker comes from the caller and is not disposed here.
        /// </summary>
        public SecureFileDlg(CDPWorker cdp)
        {
            _cdp = cdp;
            InitializeComponent();
        }

        private async void SecureFileDlg_Load(object sender, EventArgs e)
        {
            // Setting the data source selects the first circle if there is one, which starts its
            // topic load.
            cbCircles.DataSource = _cdp.Circles;
            cbCircles.DisplayMember = "CircleName";

            SetStatus("Idle");
        }

        private async void cbCircles_SelectedValueChanged(object sender, EventArgs e)
        {
            CircleInfo ci = (CircleInfo)cbCircles.SelectedItem;
            if (ci != null)
            {
                // Topics stay disabled while loading, and ProcessFile refuses files until the
                // chosen circle's topics have arrived.
                cbTopics.Enabled = false;
                lblDescription.Text = ci.CircleDescription;
                List<TopicInfo> topics = await _cdp.EnumTopics(ci.CircleId);
                // A reply for a circle that is no longer chosen is dropped; the chosen one's own reply
                // fills the list.
                if (cbCircles.SelectedItem != ci)
                    return;
                cbTopics.DataSource = topics;
                cbTopics.DisplayMember = "TopicName";
                cbTopics.Enabled = true;
            }
            else
                lblDescription.Text = "";
        }

        private void cbTopics_SelectedValueChanged(object sender, EventArgs e)
        {
            TopicInfo ti = (TopicInfo)cbTopics.SelectedItem;
            if (ti != null)
                lblTopicDescription.Text = ti.TopicDescription;
            else
                lblTopicDescription.Text = "";
        }

        private void pnDropArea_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        void SetStatus(string txt)
        {
            // Marshals the update to the label's thread when called from another thread.
            if(lblStatus.InvokeRequired)
                lblStatus.Invoke(new MethodInvoker(() => { lblStatus.Text = txt; }));
            else
                lblStatus.Text = txt;   
        }
        private async void pnDropArea_DragDrop(object sender, DragEventArgs e)
        {
            string[] Paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Each path is tested both as a file and as a folder, and items run one at a time,
            // each awaited before the next.
            for (int i = 0; i < Paths.Length; i++)
            {
                if(File.Exists( Paths[i]))
                    await ProcessFile (Paths[i]);
                if (Directory.Exists(Paths[i]))
                    await ProcessFolder(Paths[i]);
            }
        }

        /// <summary>
        /// An unsupported type, a missing circle or topic, topics still loading, or a failure to
        /// secure or save only sets the status, and nothing is written.
        /// </summary>
        private async Task ProcessFile (string fileName)
        {
            // Check file extension
            string fe = Path.GetExtension(fileName);
            // Example: photo.JPG gives .JPG, lowercased to .jpg, which is listed; report.docx is
            // rejected here.
            if (Constants.SupportedFiles.Contains(fe.ToLower()) == false)
            {
                SetStatus("File type not supported");   
                return;
            }

            CircleInfo ci = (CircleInfo)cbCircles.SelectedItem;
            TopicInfo ti = (TopicInfo)cbTopics.SelectedItem;
            if (ci == null || ti == null || !cbTopics.Enabled)
            {
                SetStatus("Select a circle and a topic first");
                return;
            }

            SetStatus("Securing " + Path.GetFileName(fileName));
            try
            {
                byte[] encryptedBuf = await _cdp.EncryptFile(ci.CircleId, ti.TopicId, fileName);

                // The output sits beside the source, so a.png becomes a.png.cir, and WriteAllBytes
                // replaces any existing file of that name.
                string outPath = fileName + ".cir";
                SetStatus("Saving " + Path.GetFileName(fileName));
                File.WriteAllBytes(outPath, encryptedBuf);
            }
            catch (Exception)
            {
                // A refused encryption gives no bytes, and WriteAllBytes throws for it too.
                SetStatus("Unable to secure " + Path.GetFileName(fileName));
                return;
            }
            lblStatus.Invoke(new MethodInvoker(() => { lblStatus.Text = "Idle " + Path.GetFileName(fileName); }));
            SetStatus("Idle");
        }

        private async Task ProcessFolder (string folder)
        {
            // GetFiles lists only the folder's top level, so subfolders are not entered;
            // unsupported files only set the status.
            string[] lFiles = Directory.GetFiles(folder);
            foreach (string fileName in lFiles)
            {
                await ProcessFile(fileName);
            }
        }

        private async void bnBrowse_Click(object sender, EventArgs e)
        {
            using OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Supported Files(*.jpg; *.jpeg; *.gif; *.bmp; *.png; *.pdf; *.mp4)|*.jpg; *.jpeg; *.gif; *.bmp; *.png; *.pdf; *.mp4";

            // Only one file is taken, and it passes the same checks as a dropped file, so a type
            // missing from SupportedFiles is rejected in ProcessFile.
            if(ofd.ShowDialog() == DialogResult.OK ) 
            {
                await ProcessFile (ofd.FileName);
            }
        }
    }
}
