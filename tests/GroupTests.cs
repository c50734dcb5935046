using CDPShared;
using CircleSDK.Model;
using CircleViewer;
using CircleViewer.Dialogs;
using Xunit;

public class GroupTests
{
    readonly CircleInfo _circle;
    readonly Form1 _form;
    readonly CDPWorker _cdp;

    public GroupTests()
    {
        Ui.Fresh();
        _circle = Ui.ReadyWorker().API.CreateCircle("Team", "").Result;
        // Settings are written before Form1 is built, since the form hands the saved ids to its
        // worker as it starts.
        CircleViewer.Properties.Settings.Default.DefaultCircleId = _circle.CircleId;
        CircleViewer.Properties.Settings.Default.DefaultTopicId = Ui.General;
        _form = Ui.OnUi(() => new Form1());
        // The form's own private worker is read, so tests query the same API and can wait on its
        // defaults.
        _cdp = Ui.Get<CDPWorker>(_form, "_cdp");
    }

    /// <summary>
    /// Runs script once Form1 is ready and has handed the saved default group and topic to its worker.
    /// </summary>
    List<string> Run(Func<Task> script, Func<Form, Task> onModal) => Ui.Run(_form, async () =>
    {
        await Ui.Until(() => _cdp.DefaultTopicId == Ui.General);
        await script();
    }, onModal);

    /// <summary>
    /// Codes of all messages in Team's General topic. They are read anew from the service on each
    /// call, so Until can poll it.
    /// </summary>
    List<int> Codes() => _cdp.API.EnumMessages(_circle.CircleId, Ui.General).Result.Select(m => m.Code).ToList();

    static async Task Press(Form f, string button, string text = null, string box = null)
    {
        // The count is taken before the click, so the wait ends on a new box, not an earlier one.
        int n = Ui.Messages.Count;
        if (box != null)
            Ui.Get<TextBox>(f, box).Text = text;
        Ui.Get<Button>(f, button).PerformClick();
        // A successful step hides or closes the dialog instead of showing a box, hence the Visible
        // check.
        await Ui.Until(() => Ui.Messages.Count > n || !f.Visible);
    }

    [Fact]
    public void CreateRefusesAnEmptyNameAndAddsTheGroupToTheWorker()
    {
        List<string> messages = Run(async () => Ui.Click(_form, "createNewCircleToolStripMenuItem_Click"), async f =>
        {
            // The empty name is refused with a box and the dialog stays; "Second" is then created
            // without a box, and the dialog goes away.
            await Press(f, "bnCreate", "", "tbName");
            await Press(f, "bnCreate", "Second", "tbName");
        });
        Assert.Equal(new[] { "Enter a name for the user group." }, messages);
        // The new group reaches the worker's Circles list without the form being reopened.
        Assert.Equal(new[] { "Second", "Team" }, _cdp.Circles.Select(c => c.CircleName).OrderBy(n => n));
    }

    [Fact]
    public void InviteGivesACodeForTheDefaultGroupAndRecordsIt()
    {
        string code = null;
        List<string> messages = Run(async () => Ui.Click(_form, "inviteMemberToolStripMenuItem1_Click"), async f =>
        {
            // The empty name's box is the single message asserted below. A successful invite shows
            // no box, so the wait is on the InviteGenerated record instead.
            await Press(f, "bnInvite", "", "tbName");
            Ui.Get<TextBox>(f, "tbName").Text = "alice";
            Ui.Get<Button>(f, "bnInvite").PerformClick();
            await Ui.Until(() => Codes().Contains((int)CircleViewMessages.InviteGenerated));
            code = Ui.Get<TextBox>(f, "tbCode").Text;
            f.Close();
        });
        Assert.Single(messages);
        // The code shown in tbCode is a working invite: joining with it makes alice a member.
        Assert.True(_cdp.API.Join(code).Result.Result);
        Assert.Contains("alice", _cdp.API.EnumCircleMembers(_circle.CircleId).Result.Select(p => p.DisplayName));
    }

    [Fact]
    public void JoinRefusesEmptyUnknownAndUsedCodesAndMakesTheInviteeAMember()
    {
        // carol's code is spent before the dialog opens, so it can test the used-code refusal.
        string used = _cdp.API.Invite(_circle.CircleId, "carol").Result;
        _cdp.API.Join(used).Wait();
        string code = _cdp.API.Invite(_circle.CircleId, "bob").Result;

        List<string> messages = Run(async () => Ui.Click(_form, "joinCircleToolStripMenuItem_Click"), async f =>
        {
            await Press(f, "bnJoin", "", "tbCode");
            // An empty code and an unknown one get the same reply, since the service looks the
            // code up and finds no invite.
            await Press(f, "bnJoin", "NOSUCHCODE", "tbCode");
            await Press(f, "bnJoin", used, "tbCode");
            await Press(f, "bnJoin", code, "tbCode");
        });
        Assert.Equal(new[] { "Unknown invite code.", "Unknown invite code.", "This invite code has already been used.", "bob joined Team." }, messages);
        Assert.Contains("bob", _cdp.API.EnumCircleMembers(_circle.CircleId).Result.Select(p => p.DisplayName));
    }

    [Fact]
    public void RevokeUserRemovesTheChosenMemberAndRecordsIt()
    {
        // bob becomes a second member, so the list is expected to hold two profiles.
        _cdp.API.Join(_cdp.API.Invite(_circle.CircleId, "bob").Result).Wait();

        List<string> messages = Run(async () => Ui.Click(_form, "revokeMemberToolStripMenuItem1_Click"), async f =>
        {
            var list = Ui.Get<ListBox>(f, "lbMemberList");
            await Ui.Until(() => list.Items.Count == 2);
            list.SelectedItem = list.Items.Cast<ProfileInfo>().Single(p => p.DisplayName == "bob");
            await Press(f, "bnRevoke");
            await Ui.Until(() => Codes().Contains((int)CircleViewMessages.MemberRevoked));
            f.Close();
        });
        // The only box is the "Are you sure?" confirmation; removal and its MemberRevoked record
        // follow it.
        Assert.Equal(new[] { "Are you sure?" }, messages);
        // Only the local profile, named by Constants.EndUserId, is left.
        Assert.Equal(new[] { Constants.EndUserId }, _cdp.API.EnumCircleMembers(_circle.CircleId).Result.Select(p => p.DisplayName));
    }

    [Fact]
    public void RevokeDeviceRecordsItAndTheDeviceCanNoLongerOpenFiles()
    {
        _cdp.API.Join(_cdp.API.Invite(_circle.CircleId, "bob").Result).Wait();
        // The dialog opens twice: first bob's device is revoked, then this machine's own. Both
        // devices carry the machine name, so they are told apart by owner.
        var owners = new Queue<string>(new[] { "bob", Constants.EndUserId });
        string cir = null;

        Run(async () =>
        {
            cir = Ui.Protect(_cdp, _circle.CircleId, Ui.Dir(), "a.png", new byte[] { 1 });
            Ui.Click(_form, "revokeDeviceToolStripMenuItem1_Click");
            Ui.Click(_form, "revokeDeviceToolStripMenuItem1_Click");
        }, async f =>
        {
            var list = Ui.Get<ListBox>(f, "lbDeviceList");
            // The list shrinks by one device each round, two and then one, which matches the
            // queue's remaining count before Dequeue.
            await Ui.Until(() => list.Items.Count == owners.Count);
            string owner = owners.Dequeue();
            list.SelectedItem = list.Items.Cast<DeviceInfo>().Single(d => d.OwnerName == owner);
            await Press(f, "bnRevoke");
            // Once this device is revoked, the group is closed to it, messages included.
            await Ui.Until(() => owner == "bob" ? Codes().Contains((int)CircleViewMessages.DeviceRevoked) : _cdp.API.EnumDevices(_circle.CircleId).Result == null);
            f.Close();
        });
        // Error code 2 is the not-authorized reply: with its device revoked, this machine can no
        // longer open the file it protected before.
        Assert.Equal(2, Ui.Wait(() => _cdp.Decrypt(cir)).Status.ErrorCode);
    }

    [Fact]
    public void PickedGroupAndTopicAreSavedAndUsedAtTheNextStart()
    {
        // An empty saved group leaves Form1 without a default, so the group has to be picked from
        // the drop-down.
        CircleViewer.Properties.Settings.Default.DefaultCircleId = "";
        Ui.Run(_form, async () =>
        {
            var circles = Ui.Get<ToolStripDropDownButton>(_form, "tsddCircle");
            var topics = Ui.Get<ToolStripDropDownButton>(_form, "tsddTopic");
            // One item, since Team is the only group.
            await Ui.Until(() => circles.DropDownItems.Count == 1);
            circles.DropDownItems[0].PerformClick();
            // The topic drop-down becomes visible once a group is picked and lists that group's
            // one topic, General.
            await Ui.Until(() => topics.Visible && topics.DropDownItems.Count == 1);
            topics.DropDownItems[0].PerformClick();
            Assert.Equal(_circle.CircleId, _cdp.DefaultCircleId);
        });
        // Reload rereads the stored settings, so the next form sees only what was saved, not
        // values still held in memory.
        CircleViewer.Properties.Settings.Default.Reload();

        var next = Ui.OnUi(() => new Form1());
        var cdp = Ui.Get<CDPWorker>(next, "_cdp");
        Ui.Run(next, async () =>
        {
            await Ui.Until(() => cdp.DefaultTopicId == Ui.General);
            Assert.Equal(_circle.CircleId, cdp.DefaultCircleId);
            Assert.Equal("Team", Ui.Get<ToolStripDropDownButton>(next, "tsddCircle").Text);
            await Ui.Until(() => Ui.Get<ToolStripDropDownButton>(next, "tsddTopic").Visible);
        });
    }
}
