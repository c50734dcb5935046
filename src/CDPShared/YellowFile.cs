using Newtonsoft.Json;

namespace CDPShared
{
    /// <summary>
    /// A protected (.cir) file: plain JSON naming the user group and topic, the original file's name,
    /// when and by whom it was protected, and the encrypted content.
    /// </summary>
    public class YellowFile
    {
        public string CircleId { get; set; }
        public string TopicId { get; set; }
        public string FileName { get; set; }
        public DateTime Protected { get; set; }
        public string ProtectedBy { get; set; }
        public string Data { get; set; }

        public YellowFile() { }

        /// <summary>
        /// A file that is not such JSON leaves every field empty, and its Data then fails to decrypt.
        /// </summary>
        public YellowFile(string path)
        {
            try
            {
                JsonConvert.PopulateObject(File.ReadAllText(path), this);
            }
            catch (JsonException e)
            {
                MinLogging.LogIt($"{path}: {e.Message}");
            }
        }
    }
}
