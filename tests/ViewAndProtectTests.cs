/*
 * Drives the viewer's main form and its dialogs end to end against a live worker. Each test builds
 * a fresh worker, a "Team" group and a Form1 made on the UI thread, then calls the form's private
 * handlers through reflection inside Ui.Run. Ui.Run's loop answers message boxes Yes and hands any
 * other modal window to the test. Assertions cover what the form shows, the files it writes or
 * deletes, and the messages recorded in the group's General topic.
 */
using CDPShared;
using CircleSDK.Model;
using CircleViewer;
using CircleViewer.Dialogs;
using System.Drawing.Imaging;
using Xunit;

public class ViewAndProtectTests
{
    readonly CDPWorker _cdp;
    readonly CircleInfo _circle;
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own temporary directory.
    /// </summary>
    readonly string _dir = Ui.Dir();
    readonly Form1 _form;

    public ViewAndProtectTests()
    {
        // Fresh runs first so that the worker and the form are built after XDG_DATA_HOME points at
        // a new directory and the default group and topic settings have been emptied.
        Ui.Fresh();
        _cdp = Ui.ReadyWorker();
        // The group name "Team" is what the details test later expects to read back.
        _circle = _cdp.API.CreateCircle("Team", "").Result;
        // The form is made on the same thread that Ui.Run later serves, so the form's awaits
        // resume there.
        _form = Ui.OnUi(() => new Form1());
    }

    /// <summary>
    /// Writes the plain file and its protected copy for this group's General topic, and returns the
    /// copy's path.
    /// </summary>
    string Protect(string name, byte[] data) => Ui.Protect(_cdp, _circle.CircleId, _dir, name, data);

    /// <summary>
    /// A blank 4x4 bitmap encoded as PNG gives real image bytes for the viewer to decode.
    /// </summary>
    static byte[] Png()
    {
        var ms = new MemoryStream();
        new Bitmap(4, 4).Save(ms, ImageFormat.Png);
        return ms.ToArray();
    }

    /// <summary>
    /// Polls the status label every 100 ms, up to about ten seconds.
    /// </summary>
    Task FormReady() => Ui.Until(() => Ui.Get<ToolStripStatusLabel>(_form, "tssConnectionStatus").Text == "Ready");

    [Fact]
    public void FileFromTheCommandLineIsViewedAndTracked()
    {
        string cir = Protect("photo.png", Png());
        // The private _circleFile is set before the loop runs, so the image must appear without
        // any drop.
        Ui.Set(_form, "_circleFile", cir);

        Ui.Run(_form, async () =>
        {
            await FormReady();
            Assert.NotNull(Ui.Get<PictureBox>(_form, "pbImageViewer").Image);
            // Two messages are expected: the encryption record written by Protect, then the view
            // record.
            await Ui.Until(() => _cdp.API.EnumMessages(_circle.CircleId, Ui.General).Result.Count == 2);
        });
        MessageInfo viewed = _cdp.API.EnumMessages(_circle.CircleId, Ui.General).Result[1];
        Assert.Equal((int)CircleViewMessages.FileViewed, viewed.Code);
        Assert.Equal(cir, viewed.Meta["Full path"]);
    }

    [Fact]
    public void DroppedPdfIsShownInThePdfViewer()
    {
        // A minimal PDF body with one page object, so the viewer should report one page.
        string cir = Protect("doc.pdf", System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 1 0 obj << /Type /Page >> endobj 2 0 obj << /Type /Pages >> endobj"));

        Ui.Run(_form, async () =>
        {
            await FormReady();
            Ui.Call(_form, "CommonDragDrop", Ui.Drop(cir));
            var pdf = Ui.Get<Control>(_form, "pdfViewer");
            await Ui.Until(() => pdf.Visible);
            Assert.Contains("1 page(s)", pdf.Controls[0].Text);
        });
    }

    [Fact]
    public void DroppedVideoIsPlayedFromATemporaryFileDeletedOnClose()
    {
        string cir = Protect("clip.mp4", new byte[] { 0, 0, 0, 24 });
        // The player is read before the run so that its URL can still be checked after the form
        // has closed.
        var player = Ui.Get<AxWMPLib.AxWindowsMediaPlayer>(_form, "wmpViewer");
        string temp = null;

        Ui.Run(_form, async () =>
        {
            await FormReady();
            Ui.Call(_form, "CommonDragDrop", Ui.Drop(cir));
            await Ui.Until(() => player.Visible);
            // The player's URL is the decrypted temporary file, and it must hold exactly the
            // protected bytes.
            temp = player.URL;
            Assert.Equal(new byte[] { 0, 0, 0, 24 }, File.ReadAllBytes(temp));
        });
        // Once Run has closed the form, neither the temporary file nor a file of the same name
        // ending in ".tmp" may remain.
        Assert.False(File.Exists(temp));
        Assert.False(File.Exists(Path.ChangeExtension(temp, ".tmp")));
    }

    [Fact]
    public void FileTheUserMayNotOpenIsRefusedAndRecorded()
    {
        string cir = Protect("photo.png", Png());
        // The invite is made while the user is still a member, so the code can be used to rejoin
        // after the removal.
        string code = _cdp.API.Invite(_circle.CircleId, Constants.EndUserId).Result;
        string me = _cdp.API.EnumCircleMembers(_circle.CircleId).Result.Single().ProfileId;
        // The creator is the only member; after this removal the file's group no longer includes
        // the user.
        _cdp.API.RemoveMember(_circle.CircleId, me).Wait();

        List<string> messages = Ui.Run(_form, async () =>
        {
            await FormReady();
            Ui.Call(_form, "CommonDragDrop", Ui.Drop(cir));
            await Ui.Until(() => Ui.Get<ToolStripStatusLabel>(_form, "tssConnectionStatus").Text == "Unable to view secure contents");
        });
        // Exactly one message box is expected, and Ui.Run has already answered it Yes.
        Assert.Equal(new[] { "You are not authorized to view this file." }, messages);
        // Invited back, the user sees the blocked attempt in the group.
        Assert.True(_cdp.API.Join(code).Result.Result);
        Assert.Equal((int)CircleViewMessages.BlockedViewAttempt, _cdp.API.EnumMessages(_circle.CircleId, Ui.General).Result.Last().Code);
    }

    [Fact]
    public void DroppedFolderIsProtectedForTheDefaultGroupOnlyOnceOneIsChosen()
    {
        string png = Ui.Write(_dir, "a.png", Png());
        // The upper-case extension in a subfolder checks that folder drops recurse and that
        // extensions match regardless of case.
        string pdf = Ui.Write(_dir, "sub/b.PDF", new byte[] { 1 });
        string txt = Ui.Write(_dir, "c.txt", new byte[] { 2 });
        // A .cir that cannot be written fails that file alone.
        Directory.CreateDirectory(Ui.Write(_dir, "d.png", Png()) + ".cir");

        List<string> messages = Ui.Run(_form, async () =>
        {
            await FormReady();
            Ui.Call(_form, "CommonDragOver", Ui.Drop(_dir));
            // CommonDragOver collects the dropped paths into the private _fList, which is passed
            // straight to ProtectFiles.
            await (Task)Ui.Call(_form, "ProtectFiles", Ui.Get<List<string>>(_form, "_fList"));
            // No default group is chosen yet, so nothing may be protected on this first pass.
            Assert.False(File.Exists(png + ".cir"));

            // Picking the first group in the drop-down sets a default, so the second pass can
            // protect.
            Ui.Get<ToolStripDropDownButton>(_form, "tsddCircle").DropDownItems[0].PerformClick();
            Ui.Call(_form, "CommonDragOver", Ui.Drop(_dir));
            await (Task)Ui.Call(_form, "ProtectFiles", Ui.Get<List<string>>(_form, "_fList"));
        });
        // Distinct collapses repeated texts but keeps them in first-seen order, so the refusal
        // must come before the failure for d.png.
        Assert.Equal(new[] { "Choose a default user group and topic first.", "Unable to protect d.png" }, messages.Distinct());
        // Decrypting b.PDF back to its single byte shows the subfolder file was protected
        // correctly.
        Assert.Equal(new byte[] { 1 }, Convert.FromBase64String(Ui.Wait(() => _cdp.Decrypt(pdf + ".cir")).DecryptedData));
        Assert.True(File.Exists(png + ".cir"));
        Assert.False(File.Exists(txt + ".cir"));
    }

    [Fact]
    public void SecureFileDialogProtectsDroppedFilesAndFolders()
    {
        string png = Ui.Write(_dir, "in/a.png", Png());
        string txt = Ui.Write(_dir, "b.txt", new byte[] { 2 });
        string locked = Ui.Write(_dir, "c.png", Png());
        Directory.CreateDirectory(locked + ".cir");

        Ui.Run(_form, async () =>
        {
            await FormReady();
            // The menu handler opens a modal, and Ui.Run hands that window to the second lambda as
            // f.
            Ui.Click(_form, "encryptToolStripMenuItem_Click");
        }, async f =>
        {
            Ui.Call(f, "pnDropArea_DragDrop", null, Ui.Drop(txt));
            Assert.Equal("File type not supported", Ui.Get<Label>(f, "lblStatus").Text);
            // The text-file refusal is set at once; the next drop waits until the topic list is
            // enabled.
            await Ui.Until(() => Ui.Get<ComboBox>(f, "cbTopics").Enabled);
            Ui.Call(f, "pnDropArea_DragDrop", null, Ui.Drop(locked));
            await Ui.Until(() => Ui.Get<Label>(f, "lblStatus").Text == "Unable to secure c.png");
            // Dropping the folder "in" must protect a.png inside it.
            Ui.Call(f, "pnDropArea_DragDrop", null, Ui.Drop(Path.GetDirectoryName(png)));
            await Ui.Until(() => File.Exists(png + ".cir"));
            f.Close();
        });
        // Reading the protected file back must give the original name, not the .cir name.
        Assert.Equal("a.png", new YellowFile(png + ".cir").FileName);
        Assert.False(File.Exists(txt + ".cir"));
    }

    [Fact]
    public void SecureFileDialogWithoutAGroupOnlySetsTheStatus()
    {
        // Removing the only member leaves the worker without any group to offer.
        _cdp.API.RemoveMember(_circle.CircleId, _cdp.API.EnumCircleMembers(_circle.CircleId).Result[0].ProfileId).Wait();
        string png = Ui.Write(_dir, "a.png", Png());

        // The dialog itself is the main form of the run, so there is no form status to wait for.
        var dlg = Ui.OnUi(() => new SecureFileDlg(Ui.ReadyWorker()));
        Ui.Run(dlg, async () =>
        {
            Ui.Call(dlg, "pnDropArea_DragDrop", null, Ui.Drop(png));
            Assert.Equal("Select a circle and a topic first", Ui.Get<Label>(dlg, "lblStatus").Text);
        });
        Assert.False(File.Exists(png + ".cir"));
    }

    [Fact]
    public void DetailsShowTheOriginalNameGroupTopicAndWhoProtected()
    {
        string cir = Protect("photo.png", Png());
        string details = null;

        // A plain empty form is the main window, so the only modal that opens is the one
        // DetailsCmd shows.
        Ui.Run(Ui.OnUi(() => new Form()), async () =>
        {
            // "photo.png.cir" becomes "photo.png.CIR.png", a file never written; the test only
            // requires that this call does not end the run with an exception.
            new DetailsCmd().Display(cir.Replace(".cir", ".CIR.png"));
            new DetailsCmd().Display(cir);
        }, async f =>
        {
            var label = Ui.Get<Label>(f, "lblProperties");
            // The details label is filled asynchronously, so the test waits for the topic name to
            // appear.
            await Ui.Until(() => label.Text.Contains("General"));
            details = label.Text;
            f.Close();
        });
        Assert.Contains("File name: photo.png", details);
        Assert.Contains("User group: Team", details);
        Assert.Contains("Topic: General", details);
        // The account running the tests is the one that protected the file.
        Assert.Contains(Environment.UserName, details);
    }
}
