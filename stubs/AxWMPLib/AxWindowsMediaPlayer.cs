// Stand-in for the Windows Media Player ActiveX control, which needs COM and Windows: it does not
// play, it shows the file it was handed. Only the members that CircleViewer sets.
namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Label, System.ComponentModel.ISupportInitialize
    {
        private string _url = "";

        public AxWindowsMediaPlayer()
        {
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public string URL
        {
            get => _url;
            set
            {
                _url = value;
                Text = string.IsNullOrEmpty(value) ? "" : "Media file: " + value;
            }
        }

        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
