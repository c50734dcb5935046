/*
 * Shows one activity row as a two-column Name/Details grid. The constructor collects the row's
 * time, operation and message as labelled lines, followed by its meta strings. The Load handler
 * splits each line into a TwoStrings pair bound to the grid's Str1 and Str2 columns.
 */
using CircleViewer.Models;
using System.Windows.Forms;

namespace CircleViewer.Dialogs
{
    public partial class ViewMetaDlg : Form
    {
        private ActivityRow _ar;
        private List<string> _details = new List<string>();

        public ViewMetaDlg(ActivityRow ar)
        {
            _ar = ar;
            // "F" is the current culture's full date and long time pattern.
            string timeStr = _ar.EventTime.ToString("F");
            _details.Add($"Time: {timeStr}");
            _details.Add($"Operation: {_ar.Operation}");
            _details.Add($"Message: {_ar.Message}");
            _details.AddRange(_ar.Meta);
            InitializeComponent();
        }

        private void ViewMetaDlg_Load(object sender, EventArgs e)
        {
            List<TwoStrings> twoStrings = new List<TwoStrings>();
            foreach(string str in _details)
            {
                // A '|' takes priority over ':' and only the first one counts, so "Time: 3:04 PM"
                // splits at its first colon and the later colons stay in Details.
                int pos = str.IndexOf('|');
                if (pos == -1)
                    pos = str.IndexOf(':');
                // A line with neither separator goes whole into Name, with empty Details.
                if (pos == -1)
                {
                    twoStrings.Add(new TwoStrings() { Str1 = str, Str2 = string.Empty });
                    continue;
                }
                string str1 = str.Substring(0, pos);
                // Leading spaces are kept, so "Operation: Open" gives "Operation" and " Open".
                string str2 = str.Substring(pos + 1);
                twoStrings.Add(new TwoStrings() { Str1 = str1, Str2 = str2 });
            }
            dgMeta.DataSource = twoStrings;
        }

        private void dgMeta_Click(object sender, EventArgs e)
        {

        }
    }
    public class TwoStrings
    {
        public string Str1 { get; set; }
        public string Str2 { get; set; }

        public TwoStrings() { }

        public TwoStrings(string str1, string str2)
        {
            Str1 = str1;
            Str2 = str2;
        }
    }
}
