/*
 * Connects to the Circle service in the background and wraps its client for the dialogs. The
 * constructor starts Connect without waiting for it. Connect authorizes, loads the user's groups,
 * and only then turns Ready true, updating Status at each step. The other methods pass calls
 * through API. EncryptFile wraps the encrypted content in YellowFile JSON, and Decrypt reads it
 * back. The tracking methods record access events as messages and log their own failures instead
 * of throwing.
 */
using CircleSDK;
using CircleSDK.Model;
using CircleViewer;
using Newtonsoft.Json;
using System.Text;

namespace CDPShared
{
    /// <summary>
    /// Connects to the Circle service in the background and does the program's work through its
    /// client, API. Status tells the progress until Ready turns true.
    /// </summary>
    public class CDPWorker
    {
        /// <summary>
        /// Volatile because Connect sets it on a thread-pool thread while the UI thread reads it
        /// through Ready.
        /// </summary>
        private volatile bool _ready;

        public CircleAPI API { get; } = new CircleAPI();
        public string Status { get; private set; } = "Connecting";
        public bool Ready => _ready;
        public List<CircleInfo> Circles { get; private set; }
        public string DefaultCircleId { get; set; }
        public string DefaultTopicId { get; set; }

        private static string LogonName => Environment.UserDomainName + "\\" + Environment.UserName;

        public CDPWorker()
        {
            // Returns at once, so callers must check Ready before using API or Circles. Connect
            // catches its own exceptions, so this task never ends faulted.
            Task.Run(Connect);
        }

        private async Task Connect()
        {
            try
            {
                Status = "Authorizing";
                if (!await API.Authorize(Constants.CustomerCode, Constants.AppKey, Constants.EndUserId, Constants.Secret))
                {
                    // Nothing retries, so Ready stays false for the life of this worker.
                    Status = "Not authorized";
                    return;
                }
                Status = "Loading user groups";
                await LoadCircles();
                // Set only after LoadCircles has finished, so Ready means Circles has already been
                // assigned.
                _ready = true;
            }
            catch (Exception e)
            {
                // Any exception from authorizing or loading ends here, and Ready stays false.
                Status = "Unable to connect";
                MinLogging.LogIt(e.ToString());
            }
        }

        /// <summary>
        /// Reloads Circles, the user groups the local user is a member of.
        /// </summary>
        public async Task LoadCircles()
        {
            Circles = await API.EnumCircles();
        }

        public Task<CircleInfo> GetCircle(string circleId)
        {
            // Searches the cached list without a service call. It is null when Circles is not
            // loaded yet or no id matches.
            return Task.FromResult(Circles?.FirstOrDefault(c => c.CircleId == circleId));
        }

        public async Task<TopicInfo> GetTopic(string circleId, string topicId)
        {
            // Asks the service for the topic list on every call, and returns null if that list is
            // null.
            return (await EnumTopics(circleId))?.FirstOrDefault(t => t.TopicId == topicId);
        }

        public Task<List<TopicInfo>> EnumTopics(string circleId)
        {
            return API.EnumTopics(circleId);
        }

        /// <summary>
        /// The bytes of the .cir file for fileName, or null when the group refuses; records FileEncrypted
        /// in the group and topic.
        /// </summary>
        public async Task<byte[]> EncryptFile(string circleId, string topicId, string fileName)
        {
            // Reads the whole file into memory. A missing file throws here, to the caller.
            string data = await API.Encrypt(circleId, File.ReadAllBytes(fileName));
            if (data == null)
                return null;
            var yf = new YellowFile
            {
                CircleId = circleId,
                TopicId = topicId,
                FileName = Path.GetFileName(fileName),
                Protected = DateTime.Now,
                ProtectedBy = LogonName,
                Data = data,
            };
            var meta = new Dictionary<string, string> { ["Full path"] = fileName };
            await API.AddMessage(circleId, topicId, (int)CircleViewMessages.FileEncrypted, $"{LogonName} protected {yf.FileName}", meta);
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(yf));
        }

        public async Task<DecryptReply> Decrypt(string fileName)
        {
            var yf = new YellowFile(fileName);
            DecryptReply reply = await API.Decrypt(yf.CircleId, yf.Data);
            // Carries the original name back so the caller can name the decrypted output.
            reply.FileName = yf.FileName;
            return reply;
        }

        public Task TrackAuthorizedAccess(YellowFile yf, string fileName, Dictionary<string, string> meta)
        {
            return Track(yf, CircleViewMessages.FileViewed, $"{LogonName} viewed {fileName}", meta);
        }

        public Task TrackUnauthorizedAccess(YellowFile yf, string fileName)
        {
            return Track(yf, CircleViewMessages.BlockedViewAttempt, $"{LogonName} was refused {fileName}", null);
        }

        private async Task Track(YellowFile yf, CircleViewMessages code, string message, Dictionary<string, string> meta)
        {
            try
            {
                await API.AddMessage(yf.CircleId, yf.TopicId, (int)code, message, meta);
            }
            catch (Exception e)
            {
                // Only the message is logged, and the caller never sees the failure.
                MinLogging.LogIt(e.Message);
            }
        }

        /// <summary>
        /// Records a message in the default group and topic.
        /// </summary>
        public Task<bool> AddMessage(string message, int code, Dictionary<string, string> meta)
        {
            // Both ids stay null until some caller sets them.
            return API.AddMessage(DefaultCircleId, DefaultTopicId, code, message, meta);
        }
    }
}
