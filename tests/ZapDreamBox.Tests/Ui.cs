using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZapDreamBoxLibrary;

namespace ZapDreamBox.Tests
{
    /// <summary>
    /// Runs tests on one UI thread with a message loop, as the program runs, and reaches the
    /// forms' private members the way their menus and buttons do.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private static readonly CountingContext Context = StartUiThread();

        public static readonly string RepositoryRoot =
            Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "..", "..", "..", "..", ".."));

        public static readonly string ReceiverPort = "18089";

        public static DreamBoxSettings Receiver => new DreamBoxSettings
        {
            IPAddress = "127.0.0.1", Port = ReceiverPort, Scheme = "http", Login = "root", Password = "dreambox"
        };

        public static string VlcLog => Environment.GetEnvironmentVariable("ZAPDREAMBOX_VLC_LOG");

        /// <summary>
        /// The Windows Forms context, counting the program's async void handlers (a form's Load, a
        /// click) that have not finished: a window is ready once none is left.
        /// </summary>
        private sealed class CountingContext : SynchronizationContext
        {
            private readonly SynchronizationContext _forms = new WindowsFormsSynchronizationContext();

            public int Pending;

            public override void Post(SendOrPostCallback callback, object state) => _forms.Post(callback, state);

            public override void Send(SendOrPostCallback callback, object state) => _forms.Send(callback, state);

            public override void OperationStarted() => Interlocked.Increment(ref Pending);

            public override void OperationCompleted() => Interlocked.Decrement(ref Pending);

            public override SynchronizationContext CreateCopy() => this;
        }

        public static bool Settled => Context.Pending == 0;

        private static CountingContext StartUiThread()
        {
            CountingContext context = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                // Each new control would otherwise put a plain Windows Forms context in its place.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                context = new CountingContext();
                SynchronizationContext.SetSynchronizationContext(context);
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return context;
        }

        /// <summary>
        /// Points the program's settings at the receiver stand-in and the VLC stand-in.
        /// </summary>
        public static void UseStandIns()
        {
            var settings = ZapEnigma2.Properties.Settings.Default;
            settings.IpDreambox = "127.0.0.1";
            settings.PortDreamBox = ReceiverPort;
            settings.Scheme = "http";
            settings.UserName = "root";
            settings.Password = "dreambox";
            settings.VlcPath = Path.Combine(RepositoryRoot, "stubs", "vlc");
        }

        public static void Run(Func<Task> test)
        {
            var done = new TaskCompletionSource<bool>();
            // Not an async void callback, which would count as one of the program's handlers.
            async Task Body()
            {
                try
                {
                    await test();
                    // The handlers the test started end before its windows go, so that none of them
                    // starts a timer of a disposed window again.
                    await Until(() => Settled, "the program's handlers to finish");
                    done.SetResult(true);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
                finally
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                }
            }

            Context.Post(_ => Body(), null);
            if (Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromMinutes(3))).Result != done.Task)
            {
                // Closing the windows ends any modal loop the test is stuck in.
                Context.Post(_ => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close()), null);
                throw new TimeoutException("The test did not finish in time.");
            }

            done.Task.GetAwaiter().GetResult();
        }

        public static async Task Until(Func<bool> condition, string what, int seconds = 30)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    throw new TimeoutException("Waited in vain for: " + what);
                }

                await Task.Delay(20);
            }
        }

        /// <summary>
        /// Waits for a window of type T to open (a modal one runs its own message loop, in which
        /// this continues).
        /// </summary>
        public static async Task<T> Opened<T>() where T : Form
        {
            await Until(() => Application.OpenForms.OfType<T>().Any(f => f.Visible), typeof(T).Name + " to open");
            return Application.OpenForms.OfType<T>().First(f => f.Visible);
        }

        /// <summary>
        /// Waits for a message box, presses its button (or closes it) and returns its title.
        /// </summary>
        public static async Task<string> MessageBoxAnswered(string button = null)
        {
            Form box = null;
            await Until(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("MessageBox") && f.Visible)) != null,
                "a message box");
            var title = box.Text;
            var pressed = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
            if (pressed != null)
            {
                pressed.PerformClick();
            }
            else
            {
                box.Close();
            }

            return title;
        }

        /// <summary>
        /// Drives a modal window: drive starts (up to its first wait), then open shows the window
        /// and returns once drive has closed it. A failing drive closes the window.
        /// </summary>
        public static async Task WhileModal(Action open, Func<Task> drive)
        {
            async Task Guarded()
            {
                try
                {
                    await drive();
                }
                catch
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        form.Close();
                    }

                    throw;
                }
            }

            var driving = Guarded();
            open();
            await driving;
        }

        /// <summary>
        /// Answers an open or save file dialog with a path, as a user typing it would.
        /// </summary>
        public static async Task FileChosen(FileDialog dialog, string path)
        {
            Form form = null;
            await Until(() => (form = (Form)typeof(FileDialog).GetField("form", Members).GetValue(dialog)) != null && form.Visible, "the file dialog");
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Members).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Members).GetValue(dialog)).PerformClick();
        }

        public static T Get<T>(object target, string field) =>
            (T)target.GetType().GetField(field, Members).GetValue(target);

        public static object Call(object target, string method, params object[] arguments)
        {
            var found = target.GetType().GetMethods(Members).Single(m => m.Name == method && m.GetParameters().Length == arguments.Length &&
                m.GetParameters().Select((p, i) => arguments[i] == null || p.ParameterType.IsInstanceOfType(arguments[i])).All(ok => ok));
            return found.Invoke(target, arguments);
        }

        public static async Task<T> CallAsync<T>(object target, string method, params object[] arguments) =>
            await (Task<T>)Call(target, method, arguments);

        public static List<string> VlcStarts() =>
            File.Exists(VlcLog) ? File.ReadAllLines(VlcLog).ToList() : new List<string>();
    }
}
