// Stand-in for the Circle service and its client SDK, which cannot be had here: a small working
// replacement that runs in-process. Its state (profiles, devices, user groups with their keys,
// topics and messages, invites) is one JSON file in its own folder under LocalApplicationData.
using CircleSDK.Model;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace CircleSDK
{
    public class CircleAPI
    {
        public const string GeneralTopicId = "87654321-a314-4202-b959-c981a6bc3c24";
        public const int ErrorNotAuthorized = 2;
        public const int ErrorDamaged = 3;
        private static readonly object _lock = new object();

        internal class Device { public string DeviceId, DeviceName; public bool Revoked; }
        internal class Profile { public string ProfileId, DisplayName; public List<Device> Devices = new(); }
        internal class Message { public string TopicId; public MessageInfo Info; }
        internal class Circle { public CircleInfo Info; public string Key; public List<string> Members = new(); public List<TopicInfo> Topics = new(); public List<Message> Messages = new(); }
        internal class Invitation { public string Code, CircleId, Name; public bool Used; }
        internal class State { public string LocalProfileId; public List<Profile> Profiles = new(); public List<Circle> Circles = new(); public List<Invitation> Invites = new(); }

        private static string StateFile
        {
            get
            {
                string f = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CircleService");
                Directory.CreateDirectory(f);
                return Path.Combine(f, "state.json");
            }
        }

        /// <summary>
        /// Runs one request off the caller's thread against the stored state, and stores what it changed.
        /// </summary>
        private static Task<T> Run<T>(Func<State, T> request)
        {
            return Task.Run(() =>
            {
                lock (_lock)
                {
                    State s = File.Exists(StateFile) ? JsonConvert.DeserializeObject<State>(File.ReadAllText(StateFile)) : new State();
                    T result = request(s);
                    File.WriteAllText(StateFile, JsonConvert.SerializeObject(s, Formatting.Indented));
                    return result;
                }
            });
        }

        private static string NewId() => Guid.NewGuid().ToString();
        private static Profile Me(State s) => s.Profiles.FirstOrDefault(p => p.ProfileId == s.LocalProfileId);
        private static Device ThisDevice(Profile p) => p?.Devices.FirstOrDefault(d => d.DeviceName == Environment.MachineName);

        /// <summary>
        /// The group, when the local profile is one of its members on this device and the device is not revoked.
        /// </summary>
        private static Circle MyCircle(State s, string circleId)
        {
            Profile me = Me(s);
            Circle c = s.Circles.FirstOrDefault(r => r.Info.CircleId == circleId);
            if (c == null || me == null || !c.Members.Contains(me.ProfileId) || ThisDevice(me)?.Revoked != false)
                return null;
            return c;
        }

        /// <summary>
        /// Loads or creates the local profile, named by the end-user id, and registers this machine as
        /// its device; a revoked device stays revoked.
        /// </summary>
        public Task<bool> Authorize(string customerCode, string appKey, string endUserId, string secret) => Run(s =>
        {
            if (string.IsNullOrEmpty(endUserId))
                return false;
            Profile me = Me(s);
            if (me == null)
            {
                me = new Profile { ProfileId = NewId(), DisplayName = endUserId };
                s.Profiles.Add(me);
                s.LocalProfileId = me.ProfileId;
            }
            if (ThisDevice(me) == null)
                me.Devices.Add(new Device { DeviceId = NewId(), DeviceName = Environment.MachineName });
            return true;
        });

        public Task<List<CircleInfo>> EnumCircles() => Run(s =>
            s.Circles.Where(c => MyCircle(s, c.Info.CircleId) != null).Select(c => c.Info).ToList());

        public Task<CircleInfo> CreateCircle(string name, string description) => Run(s =>
        {
            Profile me = Me(s);
            if (me == null || string.IsNullOrWhiteSpace(name))
                return null;
            var c = new Circle
            {
                Info = new CircleInfo { CircleId = NewId(), CircleName = name, CircleDescription = description },
                Key = Convert.ToBase64String(Aes.Create().Key),
            };
            c.Members.Add(me.ProfileId);
            c.Topics.Add(new TopicInfo { TopicId = GeneralTopicId, TopicName = "General", TopicDescription = "Messages for the whole group" });
            s.Circles.Add(c);
            return c.Info;
        });

        public Task<List<TopicInfo>> EnumTopics(string circleId) => Run(s => MyCircle(s, circleId)?.Topics);

        /// <summary>
        /// Encrypts with the group's key: the IV, then the SHA-256 of the data and the data under AES.
        /// Null when the group is not one of the local profile's.
        /// </summary>
        public Task<string> Encrypt(string circleId, byte[] data) => Run(s =>
        {
            Circle c = MyCircle(s, circleId);
            if (c == null)
                return null;
            using Aes aes = Aes.Create();
            aes.Key = Convert.FromBase64String(c.Key);
            byte[] plain = SHA256.Create().ComputeHash(data).Concat(data).ToArray();
            byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
        });

        /// <summary>
        /// Error code 2 when the group is unknown here, the local profile is not a member of it or this
        /// device is revoked; 3 when the data is damaged.
        /// </summary>
        public Task<DecryptReply> Decrypt(string circleId, string payload) => Run(s =>
        {
            DecryptReply Refuse(int code, string message) =>
                new DecryptReply { Status = new ReplyStatus { ErrorCode = code, Message = message } };
            byte[] buf;
            try
            {
                buf = Convert.FromBase64String(payload);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentNullException)
            {
                return Refuse(ErrorDamaged, "The file is damaged.");
            }
            Circle c = MyCircle(s, circleId);
            if (c == null)
                return Refuse(ErrorNotAuthorized, "You are not a member of this file's user group.");
            byte[] plain;
            try
            {
                using Aes aes = Aes.Create();
                aes.Key = Convert.FromBase64String(c.Key);
                aes.IV = buf.Take(16).ToArray();
                plain = aes.CreateDecryptor().TransformFinalBlock(buf, 16, buf.Length - 16);
            }
            catch (Exception e) when (e is CryptographicException || e is ArgumentException)
            {
                return Refuse(ErrorDamaged, "The file is damaged.");
            }
            byte[] data = plain.Skip(32).ToArray();
            if (plain.Length < 32 || !SHA256.Create().ComputeHash(data).SequenceEqual(plain.Take(32)))
                return Refuse(ErrorDamaged, "The file is damaged.");
            return new DecryptReply { Status = new ReplyStatus { Result = true }, DecryptedData = Convert.ToBase64String(data) };
        });

        /// <summary>
        /// A fresh code that makes the named invitee a member of the group; null when the group is not
        /// one of the local profile's or no name is given.
        /// </summary>
        public Task<string> Invite(string circleId, string name) => Run(s =>
        {
            if (MyCircle(s, circleId) == null || string.IsNullOrWhiteSpace(name))
                return null;
            var invite = new Invitation { Code = Guid.NewGuid().ToString("N").Substring(0, 12).ToUpper(), CircleId = circleId, Name = name };
            s.Invites.Add(invite);
            return invite.Code;
        });

        /// <summary>
        /// Makes the invitee named in the code a member with this device: the local profile where the
        /// names match, else a profile of that name. An unknown or used code is refused.
        /// </summary>
        public Task<ReplyStatus> Join(string code) => Run(s =>
        {
            Invitation invite = s.Invites.FirstOrDefault(i => i.Code == code);
            Circle c = s.Circles.FirstOrDefault(r => r.Info.CircleId == invite?.CircleId);
            if (invite == null || c == null)
                return new ReplyStatus { Message = "Unknown invite code." };
            if (invite.Used)
                return new ReplyStatus { Message = "This invite code has already been used." };
            invite.Used = true;
            Profile p = s.Profiles.FirstOrDefault(r => r.DisplayName == invite.Name);
            if (p == null)
            {
                p = new Profile { ProfileId = NewId(), DisplayName = invite.Name };
                s.Profiles.Add(p);
            }
            if (ThisDevice(p) == null)
                p.Devices.Add(new Device { DeviceId = NewId(), DeviceName = Environment.MachineName });
            if (!c.Members.Contains(p.ProfileId))
                c.Members.Add(p.ProfileId);
            return new ReplyStatus { Result = true, Message = $"{invite.Name} joined {c.Info.CircleName}." };
        });

        public Task<List<ProfileInfo>> EnumCircleMembers(string circleId) => Run(s =>
            MyCircle(s, circleId)?.Members.Select(id => s.Profiles.First(p => p.ProfileId == id))
                .Select(p => new ProfileInfo { ProfileId = p.ProfileId, DisplayName = p.DisplayName }).ToList());

        public Task<RemoveMemberReply> RemoveMember(string circleId, string profileId) => Run(s =>
        {
            Circle c = MyCircle(s, circleId);
            if (c == null || !c.Members.Remove(profileId))
                return null;
            return new RemoveMemberReply { Status = new ReplyStatus { Result = true } };
        });

        /// <summary>
        /// The devices, not revoked, of the group's members.
        /// </summary>
        public Task<List<DeviceInfo>> EnumDevices(string circleId) => Run(s =>
            MyCircle(s, circleId)?.Members.Select(id => s.Profiles.First(p => p.ProfileId == id))
                .SelectMany(p => p.Devices.Where(d => !d.Revoked)
                    .Select(d => new DeviceInfo { DeviceId = d.DeviceId, DeviceName = d.DeviceName, OwnerName = p.DisplayName })).ToList());

        public Task<bool> RevokeDevice(string circleId, string deviceId) => Run(s =>
        {
            Circle c = MyCircle(s, circleId);
            Device d = s.Profiles.Where(p => c?.Members.Contains(p.ProfileId) == true)
                .SelectMany(p => p.Devices).FirstOrDefault(r => r.DeviceId == deviceId);
            if (d == null)
                return false;
            d.Revoked = true;
            return true;
        });

        /// <summary>
        /// Records a message in a topic of a known group, whether or not the local profile is a member,
        /// so that refused views are recorded too.
        /// </summary>
        public Task<bool> AddMessage(string circleId, string topicId, int code, string message, Dictionary<string, string> meta) => Run(s =>
        {
            Circle c = s.Circles.FirstOrDefault(r => r.Info.CircleId == circleId);
            if (c == null || !c.Topics.Any(t => t.TopicId == topicId))
                return false;
            c.Messages.Add(new Message
            {
                TopicId = topicId,
                Info = new MessageInfo { Time = DateTime.Now, Code = code, Message = message, Meta = meta ?? new Dictionary<string, string>() },
            });
            return true;
        });

        public Task<List<MessageInfo>> EnumMessages(string circleId, string topicId) => Run(s =>
            MyCircle(s, circleId)?.Messages.Where(m => m.TopicId == topicId).Select(m => m.Info).ToList());
    }
}
