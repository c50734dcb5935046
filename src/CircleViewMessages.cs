/*
 * Names the integer message codes passed with activity log entries, such as the revoke dialog's
 * MemberRevoked entry.
 */
namespace CircleViewer
{
    public enum CircleViewMessages : int
    {
        FileViewed = 10001,
        FileEncrypted = 10002,
        InviteGenerated = 10003,
        VerificationRequested = 10004,
        MemberRevoked = 10006,
        DeviceRevoked = 10007,
        BlockedViewAttempt = 10008,
        Unknown = 10009,
        LastMessage = 10010,
    }
}
