using CDPShared;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers: a fresh Circle service state and settings for each test, private members by name,
/// and a message loop in which every modal window is handed to the test or answered.
/// </summary>
static class Ui
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>The General topic's id, the one Form1 resets to.</summary>
    public const string General = "87654321-a314-4202-b959-c981a6bc3c24";
    static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

    static Ui()
    {
        var thread = new Thread(() => { foreach (Action a in Work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    /// <summary>
    /// Runs make on the one thread that every window is made and shown on: Mono's WinForms posts each
    /// await's continuation to the thread that first used it.
    /// </summary>
    public static T OnUi<T>(Func<T> make)
    {
        T result = default;
        Exception error = null;
        using var done = new ManualResetEventSlim();
        Work.Add(() =>
        {
            try
            {
                result = make();
            }
            catch (Exception x)
            {
                error = x;
            }
            done.Set();
        });
        done.Wait();
        if (error != null)
            ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
        return result;
    }

    public static void Fresh()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Dir());
        CircleViewer.Properties.Settings.Default.DefaultCircleId = "";
        CircleViewer.Properties.Settings.Default.DefaultTopicId = "";
    }

    public static string Dir()
    {
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    }

    public static string Write(string dir, string name, byte[] data)
    {
        string path = Path.Combine(dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, data);
        return path;
    }

    /// <summary>
    /// Writes dir/name and its protected copy for the group's General topic; returns the copy's path.
    /// </summary>
    public static string Protect(CDPWorker cdp, string circleId, string dir, string name, byte[] data)
    {
        string path = Write(dir, name, data);
        return Write(dir, name + ".cir", Wait(() => cdp.EncryptFile(circleId, General, path)));
    }

    /// <summary>
    /// Waits for an async call away from the UI thread's context, which no loop may be serving.
    /// </summary>
    public static T Wait<T>(Func<Task<T>> call) => Task.Run(call).Result;

    public static CDPWorker ReadyWorker()
    {
        var cdp = new CDPWorker();
        Assert.True(SpinWait.SpinUntil(() => cdp.Ready, 10000));
        return cdp;
    }

    public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Private).GetValue(o);

    public static void Set(object o, string field, object value) => o.GetType().GetField(field, Private).SetValue(o, value);

    public static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Private).Invoke(o, args);

    public static void Click(object o, string method) => Call(o, method, null, EventArgs.Empty);

    public static DragEventArgs Drop(params string[] paths) =>
        new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);

    public static async Task Until(Func<bool> done)
    {
        for (int i = 0; i < 100 && !done(); i++)
            await Task.Delay(100);
        Assert.True(done());
    }

    public static List<string> Messages;

    /// <summary>
    /// Runs main's message loop until script ends. Each modal form that opens is handed once to
    /// onModal; a message box is answered Yes and its text kept in Messages, which is returned.
    /// </summary>
    public static List<string> Run(Form main, Func<Task> script, Func<Form, Task> onModal = null) => OnUi(() =>
    {
        var messages = Messages = new List<string>();
        var seen = new HashSet<Form>();
        Exception error = null;
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
            {
                var text = f.GetType().GetField("msgbox_text", Private)?.GetValue(f);
                if (text != null)
                {
                    messages.Add((string)text);
                    f.DialogResult = DialogResult.Yes;
                    continue;
                }
                f.BeginInvoke(new Action(async () =>
                {
                    try
                    {
                        await onModal(f);
                    }
                    catch (Exception x)
                    {
                        error ??= x;
                        f.Close();
                    }
                }));
            }
        };
        main.Shown += async (s, e) =>
        {
            timer.Start();
            try
            {
                await script();
            }
            catch (Exception x)
            {
                error ??= x;
            }
            main.Close();
        };
        Application.Run(main);
        timer.Dispose();
        if (error != null)
            ExceptionDispatchInfo.Capture(error).Throw();
        return messages;
    });
}
