namespace CDPShared
{
    /// <summary>
    /// Logs entry to a method when created and exit when disposed, for use in a using block.
    /// </summary>
    public class LogMethod : IDisposable
    {
        private readonly string _name;

        private LogMethod(string name)
        {
            _name = name;
            MinLogging.LogIt("Enter " + name);
        }

        public static LogMethod Log(string name)
        {
            return new LogMethod(name);
        }

        public void Dispose()
        {
            MinLogging.LogIt("Exit " + _name);
        }
    }
}
