/*
 * Runs a viewer window that waits for a CDPWorker to become ready, decrypts a file passed on the
 * command line or dropped on the window, and shows the plaintext in an image, media or PDF viewer.
 * A timer polls the worker; when its ready state flips, the status bar is updated, the file is
 * opened and the circle and topic drop-downs are filled from saved settings. Dropping ordinary
 * files instead expands folders and sends each supported file through ProtectCmd. Menu items open
 * modal dialogs that share the same worker, and temp files written for media playback are deleted
 * when the form closes.
 */
using System.Diagnostics;

using System.Reflection;

using CDPShared;

using System.Collections.Generic;

using System;

namespace CircleViewer {
    public partial class Form1 : Form {
        /// <summary>
        /// Single worker shared by the viewer, the drop handlers and every dialog opened from the
        /// menus.
        /// </summary>
        private CDPWorker _cdp = null;
        /// <summary>
        /// Set as soon as a view starts, so a later connection change does not reopen the
        /// command-line file.
        /// </summary>
        private string _viewingFile = "";
        /// <summary>
        /// Path from the first command-line argument, kept only if that file exists; stays null
        /// otherwise.
        /// </summary>
        private string _circleFile;
        private string _outFile = "";
        /// <summary>
        /// Last ready state seen by the timer; the tick handler acts only when the worker's state
        /// differs from it.
        /// </summary>
        private bool _bCurrentStatus = false;
        /// <summary>
        /// Temp files written for media playback, deleted when the form closes.
        /// </summary>
        private List<string> _toDelete = new List<string>();
        /// <summary>
        /// File list built during DragOver and reused by the drop that follows; null when the drag
        /// was rejected.
        /// </summary>
        private List<string> _fList = null;

        public Form1() {
            using(LogMethod.Log(MethodBase.GetCurrentMethod().ReflectedType.Name)) {
                _cdp = new CDPWorker();
                var nArgs = Environment.GetCommandLineArgs();
                foreach(var i in nArgs.Select((name, i) => new {Value = name, Index = i})) {
                    MinLogging.LogIt($"args[{i.Index}] == {i.Value}");
                }

                // Index 0 is the executable path, so the file to view, if any, is index 1.
                if(nArgs.Length > 1)
                    if(File.Exists(nArgs[1])) _circleFile = nArgs[1];
                InitializeComponent();
                pbImageViewer.BorderStyle = BorderStyle.None;
                pdfViewer.BorderStyle = BorderStyle.None;
                pdfViewer.RenderingEngine = Syncfusion.Windows.Forms.PdfViewer.PdfRenderingEngine.SfPdf;
                pbLoading.Visible = true;
                pbLoading.SizeMode = PictureBoxSizeMode.StretchImage;
                HideAllViewers();
            }
        }

        /// <summary>
        /// Empty.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// On connect, either starts viewing the command-line file, whose loader is hidden when the
        /// view finishes, or switches straight to the ready state.
        /// </summary>
        private async void OnConnectionStatusChanged(bool bNewStatus) {
            if(bNewStatus) {
                tssConnectionStatus.Text = "Connected";
                if(String.IsNullOrEmpty(_viewingFile) && !String.IsNullOrEmpty(_circleFile)) {
                    ViewFileAsync(_circleFile);
                }
                else {
                    tssConnectionStatus.Text = "Ready";
                    pbLoading.Visible = false;
                    tssbSettings.Visible = true;
                }
            }
            else tssConnectionStatus.Text = "Not connected";
        }

        /// <summary>
        /// Polls the worker on each tick; while not ready, its status text is mirrored to the
        /// status bar.
        /// </summary>
        private void tm_updateStatus_Tick(object sender, EventArgs e) {
            if(!_cdp.Ready)
                tssConnectionStatus.Text = _cdp.Status;
            // Runs on every change in either direction, so OnReady also runs when the connection
            // drops.
            if(_bCurrentStatus != _cdp.Ready) {
                _bCurrentStatus = _cdp.Ready;
                OnConnectionStatusChanged(_bCurrentStatus);
                OnReady();
            }
        }

        /// <summary>
        /// Restores the saved circle and then the saved topic, stopping at the first step that has
        /// no setting or returns nothing; the topic list loads only when both resolve.
        /// </summary>
        private async void OnReady() {
            await LoadCircleList();
            if(string.IsNullOrEmpty(Properties.Settings.Default.DefaultCircleId)) return;
            _cdp.DefaultCircleId = Properties.Settings.Default.DefaultCircleId;
            var ci = await _cdp.GetCircle(Properties.Settings.Default.DefaultCircleId);
            if(ci == null) return;
            tsddCircle.Text = ci.CircleName;
            var ti = await _cdp.GetTopic(ci.CircleId, Properties.Settings.Default.DefaultTopicId);
            if(ti == null) return;
            _cdp.DefaultTopicId = Properties.Settings.Default.DefaultTopicId;
            tsddTopic.Text = ti.TopicName;
            LoadTopicList();
        }

        /// <summary>
        /// Rebuilds the circle drop-down from the worker's cached circles; with none, it stays
        /// empty and keeps its current visibility.
        /// </summary>
        private async Task LoadCircleList() {
            tsddCircle.DropDownItems.Clear();
            var lci = _cdp.Circles;
            if(lci == null) return;
            if(lci.Count == 0) return;
            tsddCircle.Visible = true;

            lci = lci.OrderBy(r => r.CircleName).ToList();
            foreach(CircleSDK.Model.CircleInfo info in lci) {
                ToolStripItem tsi = new ToolStripButton(info.CircleName);
                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                tsi.Tag = info;
                // Picking a circle saves it as the default and resets the topic to the fixed topic
                // id that LoadTopicList also lists, labelled "General".
                tsi.Click += async (object o, EventArgs args) => {
                    Properties.Settings.Default.DefaultCircleId = info.CircleId;
                    Properties.Settings.Default.DefaultTopicId = "87654321-a314-4202-b959-c981a6bc3c24";
                    Properties.Settings.Default.Save();
                    _cdp.DefaultCircleId = info.CircleId;
                    _cdp.DefaultTopicId = Properties.Settings.Default.DefaultTopicId;
                    tsddCircle.Text = info.CircleName;
                    tsddTopic.Text = "General";
                    LoadTopicList();
                };
                tsddCircle.DropDownItems.Add(tsi);
            }
        }

        /// <summary>
        /// Decrypts the file through the worker, records the access and shows the data in the
        /// viewer chosen by the original file name's extension.
        /// </summary>
        private async void ViewFileAsync(string fileToLoad) {
            using(LogMethod.Log(MethodBase.GetCurrentMethod().ReflectedType.Name)) {
                _viewingFile = fileToLoad;
                YellowFile yf = new YellowFile(_viewingFile);
                CircleSDK.Model.DecryptReply result = null;
                try {
                    tssConnectionStatus.Text = "Decrypting contents";
                    result = await _cdp.Decrypt(fileToLoad);
                    if(result.Status.Result == true) {
                        // The decrypted payload arrives Base64-encoded.
                        byte[] buf = Convert.FromBase64String(result.DecryptedData);
                        var ext = Path.GetExtension(result.FileName);

                        // Tracking is awaited before the content is shown.
                        await Task.Run(async () => { await DoTrackingStuff(yf, result.FileName, fileToLoad); });

                        // An extension outside the listed cases, including a name with none (for
                        // example "report" gives ""), falls to the PDF viewer.
                        switch(ext.ToLower()) {
                            case ".gif":
                            case ".png":
                            case ".bmp":
                            case ".jpg":
                            case ".jpeg":
                                ViewImage(buf);
                                break;

                            case ".mp4":
                                ViewMedia(buf, ext);
                                break;

                            case ".pdf":
                            default:
                                ViewPdf(buf);
                                break;
                        }

                        tssConnectionStatus.Text = "Ready";
                        tssbSettings.Visible = true;
                    }
                    else {
                        // Error code 2 is the only failure recorded as unauthorized access; other
                        // failures just show the reply's message.
                        if(result.Status.ErrorCode == 2) {
                            await Task.Run(async () => { await _cdp.TrackUnauthorizedAccess(yf, fileToLoad); });
                            MessageBox.Show("You are not authorized to view this file.", "Circle for Data Protection");
                        }
                        else MessageBox.Show(result.Status.Message, "Circle for Data Protection");

                        tssConnectionStatus.Text = "Unable to view secure contents";
                    }
                }
                catch(Exception e) {
                    // Shows the reply's status message when there is one, otherwise the
                    // exception's message.
                    MessageBox.Show(result?.Status?.Message ?? e.Message, "Circle for Data Protection");
                    MinLogging.LogIt(e.Message);
                }

                // Reached after success, failure and exceptions, so the loader is always hidden
                // once a view attempt ends.
                pbLoading.Visible = false;
            }
        }

        /// <summary>
        /// Records an authorized view with the source path as metadata; exceptions are logged and
        /// swallowed so a tracking failure does not stop the file being shown.
        /// </summary>
        private async Task DoTrackingStuff(YellowFile yf, string fileName, string sourcePath) {
            using(LogMethod.Log(MethodBase.GetCurrentMethod().ReflectedType.Name)) {
                try {
                    var meta = new Dictionary<string, string>();
                    meta["Full path"] = sourcePath;
                    await _cdp.TrackAuthorizedAccess(yf, fileName, meta);
                }
                catch(Exception e) {
                    MinLogging.LogIt(e.Message);
                }
            }
        }

        /// <summary>
        /// Each viewer method calls this first, so only one viewer is visible at a time.
        /// </summary>
        private void HideAllViewers() {
            pdfViewer.Visible = false;
            pbImageViewer.Visible = false;
            wmpViewer.Visible = false;
        }

        private void ViewImage(byte[] buf) {
            HideAllViewers();
            pbImageViewer.Visible = true;
            pbImageViewer.Dock = DockStyle.Fill;
            // The MemoryStream is not disposed, as a GDI+ image reads from its source stream for
            // as long as it lives.
            pbImageViewer.Image = Image.FromStream(new MemoryStream(buf));
        }

        /// <summary>
        /// The media player plays from a path, so the bytes go to a temp file with the original
        /// extension.
        /// </summary>
        private void ViewMedia(byte[] buf, string extension) {
            HideAllViewers();
            var tfName = Path.GetTempFileName();
            // GetTempFileName has created the empty .tmp file, so it is deleted on close as well.
            _toDelete.Add(tfName);
            // For example "tmpAB12.tmp" becomes "tmpAB12.mp4"; both names go into _toDelete.
            tfName = Path.ChangeExtension(tfName, extension);
            File.WriteAllBytes(tfName, buf);
            _toDelete.Add(tfName);
            wmpViewer.URL = tfName;
            wmpViewer.Visible = true;
            wmpViewer.Dock = DockStyle.Fill;
        }

        private void ViewPdf(byte[] buf) {
            HideAllViewers();
            pdfViewer.Visible = true;
            pdfViewer.Dock = DockStyle.Fill;
            pdfViewer.Load(new MemoryStream(buf));
        }

        /// <summary>
        /// Expands each dropped path: a directory contributes every file beneath it, recursively,
        /// and a plain file is kept as is. Paths whose attributes or contents cannot be read are
        /// skipped.
        /// </summary>
        private async Task<List<string>> GetFileList(string[] files) {
            List<string> retList = new List<string>();
            foreach(var f in files) {
                try {
                    FileAttributes attr = File.GetAttributes(f);
                    if(attr.HasFlag(FileAttributes.Directory)) {
                        retList.AddRange(Directory.GetFiles(f, "*.*", SearchOption.AllDirectories));
                    }
                    else retList.Add(f);
                }
                catch(Exception) {
                }
            }

            return retList;
        }

        /// <summary>
        /// Chooses the drop effect: Link when the first item is a .cir file, Copy when any expanded
        /// file has a supported extension, None otherwise.
        /// </summary>
        private async void CommonDragOver(DragEventArgs e) {
            if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
                if(e.Data.GetData(DataFormats.FileDrop) is string[] files == false) return; // early  exit
                if(files == null || files.Length == 0) return; // early  exit
                // Only the first item is checked, so a drop of a .cir file plus other files is
                // treated as a .cir view.
                if(System.IO.Path.GetExtension(files[0]).ToLower() == ".cir") {
                    e.Effect = DragDropEffects.Link;
                    return; // early exit
                }

                // GetFileList contains no await, so its task is already complete and the code
                // below runs before the handler returns, while e.Effect is still read.
                _fList = await GetFileList(files);

                foreach(var fPath in _fList) {
                    var ext = Path.GetExtension(fPath).ToLower();
                    if(String.IsNullOrEmpty(ext)) continue;
                    if(Constants.SupportedFiles.Contains(ext)) {
                        e.Effect = DragDropEffects.Copy;
                        return; // early exit
                    }
                }
            }

            // Clearing the list means a rejected drag leaves nothing for a later drop to protect.
            _fList = null;
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Depends on the list cached by the preceding DragOver rather than re-reading the dropped
        /// paths.
        /// </summary>
        private async void CommonDragDrop(DragEventArgs e) {
            if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
                if(e.Data.GetData(DataFormats.FileDrop) is string[] files == false) return; // early  exit
                if(files == null || files.Length == 0) return; // early  exit
                if(System.IO.Path.GetExtension(files[0].ToLower()) == ".cir") {
                    // Only the first dropped item is viewed.
                    ViewFileAsync(files[0]);
                    return; // early exit
                }

                await ProtectFiles(_fList);
            }
        }

        /// <summary>
        /// Filters the list to supported extensions, because folder expansion also brought in
        /// unsupported files, then protects the files one at a time.
        /// </summary>
        private async Task ProtectFiles(List<string> lFiles) {
            List<string> toProcess = new List<string>();

            foreach(var f in lFiles) {
                var ext = Path.GetExtension(f);
                if(Constants.SupportedFiles.Contains(ext.ToLower())) {
                    toProcess.Add(f);
                }
            }

            MinLogging.LogIt($"About to protect {toProcess.Count} files.");

            var cmd = new ProtectCmd(_cdp);

            foreach(var f in toProcess) {
                await cmd.Process(f);
            }
        }

        private void pdfViewer_DragOver(object sender, DragEventArgs e) {
            CommonDragOver(e);
        }

        private void pbImageViewer_DragOver(object sender, DragEventArgs e) {
            CommonDragOver(e);
        }

        private void pdfViewer_DragDrop(object sender, DragEventArgs e) {
            CommonDragDrop(e);
        }

        private void pbImageViewer_DragDrop(object sender, DragEventArgs e) {
            CommonDragDrop(e);
        }

        private void encryptToolStripMenuItem_Click(object sender, EventArgs e) {
            var f = new SecureFileDlg(_cdp);
            f.ShowDialog();
        }

        private void Form1_DragOver(object sender, DragEventArgs e) {
            CommonDragOver(e);
        }

        private void Form1_DragDrop(object sender, DragEventArgs e) {
            CommonDragDrop(e);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e) {
            // Clearing the player's URL first means it is no longer pointed at a temp file when
            // deletion runs; files that still cannot be deleted are ignored.
            wmpViewer.URL = "";
            foreach(var f in _toDelete) {
                try {
                    File.Delete(f);
                }
                catch(Exception) {
                }
            }
        }

        private void protectFilesToolStripMenuItem_Click(object sender, EventArgs e) {
            var f = new SecureFileDlg(_cdp);
            f.ShowDialog();
        }

        private void activityToolStripMenuItem_Click(object sender, EventArgs e) {
            var f = new Dialogs.ActivityDlgDefault(_cdp);
            f.ShowDialog();
        }

        /// <summary>
        /// Fills the topic drop-down for the saved default circle, listing only private topics and
        /// the fixed topic id; choosing one saves it as the default topic.
        /// </summary>
        private async void LoadTopicList() {
            tsddTopic.DropDownItems.Clear();
            var lti = await _cdp.EnumTopics(Properties.Settings.Default.DefaultCircleId);
            if(lti == null) return;
            tsddTopic.Visible = true;

            foreach(var info in lti) {
                if(info.IsPrivate == true || info.TopicId == "87654321-a314-4202-b959-c981a6bc3c24") {
                    ToolStripItem tsi = new ToolStripButton(info.TopicName);
                    tsi.Tag = info;
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsi.Click += (object o, EventArgs args) => {
                        Properties.Settings.Default.DefaultTopicId = info.TopicId;
                        Properties.Settings.Default.Save();
                        _cdp.DefaultTopicId = info.TopicId;
                        tsddTopic.Text = info.TopicName;
                    };
                    tsddTopic.DropDownItems.Add(tsi);
                }
            }
        }

        private void createNewCircleToolStripMenuItem_Click(object sender, EventArgs e) {
            var f = new Dialogs.CreateCircleDlg(_cdp);
            f.ShowDialog();
        }

        private void joinCircleToolStripMenuItem_Click(object sender, EventArgs e) {
            var f = new Dialogs.JoinCircleDlg(_cdp);
            f.ShowDialog();
        }

        private void inviteMemberToolStripMenuItem1_Click(object sender, EventArgs e) {
            var f = new Dialogs.InviteMemberDlg(_cdp);
            f.ShowDialog();
        }

        private void revokeMemberToolStripMenuItem1_Click(object sender, EventArgs e) {
            var f = new Dialogs.RevokeMemberDlg(_cdp);
            f.ShowDialog();
        }

        private void revokeDeviceToolStripMenuItem1_Click(object sender, EventArgs e) {
            var f = new Dialogs.RevokeDeviceDlg(_cdp);
            f.ShowDialog();
        }

        private void registerLicenseToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Clicking the button face opens the activity dialog, the same one the Activity menu item
        /// opens.
        /// </summary>
        private void tssbSettings_ButtonClick(object sender, EventArgs e) {
            var f = new Dialogs.ActivityDlgDefault(_cdp);
            f.ShowDialog();
        }
    }
}
