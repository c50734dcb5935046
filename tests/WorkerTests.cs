/*
 * Tests the worker without any window: files are protected through Ui.Protect, then decrypted or
 * tracked, and the results are checked in the reply and in the General topic of a "Team" group.
 * The constructor gives each test fresh settings, a ready worker and that group. Refusals are told
 * apart by error code: code 2 when the user is not in the file's group, and any other code for a
 * damaged file.
 */
using CDPShared;
using CircleSDK.Model;
using CircleViewer;
using Newtonsoft.Json.Linq;
using Xunit;

public class WorkerTests
{
    readonly CDPWorker _cdp;
    readonly CircleInfo _circle;
    readonly string _dir = Ui.Dir();

    public WorkerTests()
    {
        Ui.Fresh();
        _cdp = Ui.ReadyWorker();
        _circle = _cdp.API.CreateCircle("Team", "").Result;
    }

    string Protect(string name, byte[] data) => Ui.Protect(_cdp, _circle.CircleId, _dir, name, data);

    /// <summary>
    /// Messages in this test group's General topic, oldest first as the tests index them.
    /// </summary>
    List<MessageInfo> Messages() => _cdp.API.EnumMessages(_circle.CircleId, Ui.General).Result;

    [Fact]
    public async Task ProtectedFileDecryptsToTheSameBytesAndName()
    {
        // The value 250 puts a byte above 127 through the Base64 round trip.
        byte[] data = { 1, 2, 3, 250 };
        DecryptReply reply = await _cdp.Decrypt(Protect("notes.pdf", data));

        Assert.True(reply.Status.Result);
        Assert.Equal(data, Convert.FromBase64String(reply.DecryptedData));
        Assert.Equal("notes.pdf", reply.FileName);
        // Single also shows that decrypting adds no message to the topic.
        Assert.Equal((int)CircleViewMessages.FileEncrypted, Messages().Single().Code);
    }

    [Fact]
    public async Task FileOfAGroupTheUserIsNotInIsRefusedWithCode2()
    {
        string cir = Protect("a.png", new byte[] { 9 });
        JObject json = JObject.Parse(File.ReadAllText(cir));
        // A random group id gives a file whose group the user cannot be in.
        json["CircleId"] = Guid.NewGuid().ToString();
        string unknown = Ui.Write(_dir, "unknown.png.cir", System.Text.Encoding.UTF8.GetBytes(json.ToString()));
        ProfileInfo me = (await _cdp.API.EnumCircleMembers(_circle.CircleId)).Single();
        // After this removal the user is outside the original group too, so both files must fail
        // the same way.
        await _cdp.API.RemoveMember(_circle.CircleId, me.ProfileId);

        foreach (string path in new[] { cir, unknown })
        {
            DecryptReply reply = await _cdp.Decrypt(path);
            Assert.False(reply.Status.Result);
            Assert.Equal(2, reply.Status.ErrorCode);
            Assert.False(string.IsNullOrEmpty(reply.Status.Message));
        }
    }

    [Fact]
    public async Task DamagedFileGivesAnotherCode()
    {
        string cir = Protect("a.png", new byte[64]);
        JObject json = JObject.Parse(File.ReadAllText(cir));
        byte[] data = Convert.FromBase64String((string)json["Data"]);
        // Flipping the lowest bit of byte 20 in the encrypted data damages the file without
        // touching its JSON structure.
        data[20] ^= 1;
        json["Data"] = Convert.ToBase64String(data);
        string tampered = Ui.Write(_dir, "tampered.png.cir", System.Text.Encoding.UTF8.GetBytes(json.ToString()));
        // Three raw bytes are not JSON at all.
        string notJson = Ui.Write(_dir, "broken.png.cir", new byte[] { 1, 2, 3 });

        foreach (string path in new[] { tampered, notJson })
        {
            DecryptReply reply = await _cdp.Decrypt(path);
            Assert.False(reply.Status.Result);
            // Either damage must fail with a code other than 2, so it is never reported as a
            // membership refusal.
            Assert.NotEqual(2, reply.Status.ErrorCode);
        }
    }

    [Fact]
    public async Task TrackingLandsInTheFilesGroupAndTopic()
    {
        var yf = new YellowFile(Protect("a.png", new byte[] { 9 }));
        CircleInfo other = await _cdp.API.CreateCircle("Other", "");
        // The defaults point at another group to show that tracking follows the file's group and
        // ignores them.
        _cdp.DefaultCircleId = other.CircleId;
        _cdp.DefaultTopicId = Ui.General;

        await _cdp.TrackAuthorizedAccess(yf, "a.png", new Dictionary<string, string> { ["Full path"] = "/x/a.png.cir" });
        await _cdp.TrackUnauthorizedAccess(yf, "a.png.cir");

        List<MessageInfo> messages = Messages();
        // The view and the blocked attempt are appended after the encryption record, in call
        // order.
        Assert.Equal(new[] { CircleViewMessages.FileEncrypted, CircleViewMessages.FileViewed, CircleViewMessages.BlockedViewAttempt },
            messages.Select(m => (CircleViewMessages)m.Code).ToArray());
        Assert.Equal("/x/a.png.cir", messages[1].Meta["Full path"]);
        // The default group's General topic must stay empty.
        Assert.Empty(await _cdp.API.EnumMessages(other.CircleId, Ui.General));
    }
}
