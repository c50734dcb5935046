/*
 * Encrypts one file for the worker's default user group and topic and saves the result beside it
 * with ".cir" appended. It shows a message box instead when no default is set or protecting fails,
 * and logs entry and exit.
 */
using CDPShared;
using System.Reflection;

namespace CircleViewer
{
    /// <summary>
    /// Protects files for the worker's default group and topic, writing file.cir beside each.
    /// </summary>
    public class ProtectCmd
    {
        private CDPWorker _cdp;

        public ProtectCmd(CDPWorker cdp)
        {
            _cdp = cdp;
        }

        public async Task Process(string file)
        {
            using(LogMethod.Log(MethodInfo.GetCurrentMethod().ReflectedType.Name + MethodInfo.GetCurrentMethod().Name))
            {
                // Encryption takes both defaults, so without either nothing is read or written.
                if (string.IsNullOrEmpty(_cdp.DefaultCircleId) || string.IsNullOrEmpty(_cdp.DefaultTopicId))
                {
                    MessageBox.Show("Choose a default user group and topic first.", "Circle for Data Protection");
                    return;
                }
                try
                {
                    byte[] buf = await _cdp.EncryptFile(_cdp.DefaultCircleId, _cdp.DefaultTopicId, file);
                    // A null buffer means the worker could not encrypt, so no .cir is written.
                    if (buf == null)
                    {
                        MessageBox.Show("Unable to protect " + Path.GetFileName(file), "Circle for Data Protection");
                        return;
                    }
                    // For example, notes.txt becomes notes.txt.cir, replacing any existing file of
                    // that name.
                    File.WriteAllBytes(file + ".cir", buf);
                }
                catch (Exception)
                {
                    // The file could not be read, or its .cir could not be written.
                    MessageBox.Show("Unable to protect " + Path.GetFileName(file), "Circle for Data Protection");
                }
            }
        }
    }
}
