// Stand-in for the Circle SDK's model types: the replies and records that the Circle service
// stand-in (CircleAPI.cs) hands back, with only the members that CircleViewer reads.
namespace CircleSDK.Model
{
    public class CircleInfo
    {
        public string CircleId { get; set; }
        public string CircleName { get; set; }
        public string CircleDescription { get; set; }
    }

    public class TopicInfo
    {
        public string TopicId { get; set; }
        public string TopicName { get; set; }
        public string TopicDescription { get; set; }
        public bool IsPrivate { get; set; }
    }

    public class ProfileInfo
    {
        public string ProfileId { get; set; }
        public string DisplayName { get; set; }
    }

    public class DeviceInfo
    {
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }
        public string OwnerName { get; set; }
        public string DisplayName => $"{DeviceName} ({OwnerName})";
    }

    public class MessageInfo
    {
        public DateTime Time { get; set; }
        public int Code { get; set; }
        public string Message { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    public class ReplyStatus
    {
        public bool Result { get; set; }
        public int ErrorCode { get; set; }
        public string Message { get; set; }
    }

    public class DecryptReply
    {
        public ReplyStatus Status { get; set; }
        public string DecryptedData { get; set; }
        public string FileName { get; set; }
    }

    public class RemoveMemberReply
    {
        public ReplyStatus Status { get; set; }
    }
}
