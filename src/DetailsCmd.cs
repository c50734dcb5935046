/*
 * Shows the properties dialog for a secured file: the constructor creates a CDPWorker and waits
 * until it reports ready, then Display opens FilePropertiesDlg with that worker, but only for .cir
 * files.
 */
using CDPShared;
using CircleSDK;
using CircleSDK.Model;
using CircleViewer.Dialogs;
using Newtonsoft.Json;
using System.Reflection;
namespace CircleViewer
{
    public class DetailsCmd
    {
        
        private CDPWorker _cdp;
        private string customerCode = "CIRCLE";
        private string appKey = "Dashboard";
        private string endUserId = "userman";
        private string secret = "YOUR_SECRET";

        public DetailsCmd() 
        {
            _cdp = new CDPWorker();
            // Polls every 250 ms with no timeout, so the calling thread blocks until the worker is
            // ready.
            while (_cdp.Ready == false)
            {
                Thread.Sleep(250);
            }
        }

        public void Display(string fileName)
        {
            using(LogMethod.Log(MethodInfo.GetCurrentMethod().ReflectedType.Name + MethodInfo.GetCurrentMethod().Name))
            {

                // Lowercasing makes the check case-insensitive, so a.CIR also opens; any other
                // extension returns without a dialog.
                string ext = Path.GetExtension(fileName).ToLower();
                if (ext != ".cir")
                    return;

                FilePropertiesDlg fpd = new FilePropertiesDlg(_cdp, fileName);
                fpd.ShowDialog();
            }
        }
    }
}
