using CDPShared;
using CircleViewer;
using CircleViewer.Dialogs;
using CircleViewer.Models;
using Xunit;

public class ActivityTests
{
    /// <summary>
    /// Flattens a ViewMetaDlg's dgMeta grid to "name=value" strings, so rows can be compared as
    /// text.
    /// </summary>
    static List<string> MetaRows(Form viewMeta) =>
        ((List<TwoStrings>)Ui.Get<DataGridView>(viewMeta, "dgMeta").DataSource).Select(r => r.Str1 + "=" + r.Str2).ToList();

    [Fact]
    public void ActivityListsTheDefaultGroupsMessagesAndOpensTheirDetails()
    {
        Ui.Fresh();
        CDPWorker cdp = Ui.ReadyWorker();
        string circleId = cdp.API.CreateCircle("Team", "").Result.CircleId;
        // The worker needs the ids to record the messages below now, and the saved settings make
        // the new Form1 read this same group.
        cdp.DefaultCircleId = CircleViewer.Properties.Settings.Default.DefaultCircleId = circleId;
        cdp.DefaultTopicId = CircleViewer.Properties.Settings.Default.DefaultTopicId = Ui.General;
        var yf = new YellowFile(Ui.Protect(cdp, circleId, Ui.Dir(), "a.png", new byte[] { 1 }));
        Ui.Wait(async () =>
        {
            await cdp.TrackAuthorizedAccess(yf, "a.png", new Dictionary<string, string> { ["Full path"] = "/x/a.png.cir" });
            await cdp.TrackUnauthorizedAccess(yf, "b.png.cir");
            await cdp.AddMessage("invited bob", (int)CircleViewMessages.InviteGenerated, null);
            await cdp.AddMessage("revoked bob", (int)CircleViewMessages.MemberRevoked, null);
            // Code 42 has no name in CircleViewMessages, so its row is expected to show as
            // Unknown.
            return await cdp.AddMessage("from a newer version", 42, null);
        });
        var form = Ui.OnUi(() => new Form1());
        List<string> operations = null, details = null;

        Ui.Run(form, async () =>
        {
            await Ui.Until(() => Ui.Get<CDPWorker>(form, "_cdp").DefaultTopicId != null);
            // Waits until Form1 has handed its worker a topic, since the activity view reads that
            // topic.
            Ui.Click(form, "tssbSettings_ButtonClick");
        }, async f =>
        {
            if (f is ViewMetaDlg)
            {
                details = MetaRows(f);
                f.Close();
                return;
            }
            var grid = Ui.Get<DataGridView>(f, "dgActivity");
            await Ui.Until(() => grid.Rows.Count == 6);
            operations = grid.Rows.Cast<DataGridViewRow>().Select(r => ((ActivityRow)r.DataBoundItem).Operation).ToList();
            // Row 1 is the FileViewed entry, whose meta carries the "Full path" pair checked
            // below.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Ui.Click(f, "dgActivity_DoubleClick");
            f.Close();
        });
        Assert.Equal(new[] { "FileEncrypted", "FileViewed", "BlockedViewAttempt", "InviteGenerated", "MemberRevoked", "Unknown" }, operations);
        Assert.Contains("Full path=/x/a.png.cir", details);
    }

    [Fact]
    public void DetailsSplitAtTheFirstBarBeforeTheFirstColon()
    {
        var dlg = Ui.OnUi(() => new ViewMetaDlg(new ActivityRow { EventTime = DateTime.Now, Operation = "FileViewed", Message = "m", Meta = new List<string> { "a:b|c:d", "plain" } }));
        List<string> rows = null;

        Ui.Run(dlg, async () =>
        {
            rows = MetaRows(dlg);
        });
        // Three fixed rows come first, from the time, operation and message, with a space after
        // the equals sign. The time is checked by prefix only, since it depends on the clock.
        // "a:b|c:d" splits at its bar into "a:b" and "c:d", and "plain", with no bar, gets an
        // empty value.
        Assert.Equal(new[] { "Operation= FileViewed", "Message= m", "a:b=c:d", "plain=" }, rows.Skip(1));
        Assert.StartsWith("Time= ", rows[0]);
    }
}
