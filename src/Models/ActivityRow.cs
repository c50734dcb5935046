namespace CircleViewer.Models
{
    /// <summary>
    /// One activity message; each Meta line is "name|value".
    /// </summary>
    public class ActivityRow
    {
        public DateTime EventTime { get; set; }
        public string Operation { get; set; }
        public string Message { get; set; }
        public List<string> Meta { get; set; }
    }
}
