/*
 * This base class gives each test a MainWindow opened beside a Settings.json the test writes, plus
 * a unique Temp folder that XDG_DATA_HOME points at. Start closes any earlier window before
 * opening a new one, and the helpers find controls by name, click buttons, reread the saved
 * settings and wait while pumping messages. Every test shares the single settings file, so
 * parallel runs are disabled. Dispose removes the file and the Temp folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServerAdminPanel.Tests
{
    // Starts the real MainWindow beside a Settings.json of the test's own (null keeps the one there),
    // with LocalApplicationData in a temporary folder.
    public abstract class WindowTest : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder.
        /// </summary>
        protected readonly string Temp = Path.Combine(Path.GetTempPath(), "sap-" + Guid.NewGuid().ToString("N"));
        protected readonly string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.json");
        protected MainWindow Window;

        protected WindowTest()
        {
            Directory.CreateDirectory(Temp);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Temp);
            // The WinForms synchronization context lets work posted back to this thread run when
            // DoEvents pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        protected string ModIoFolder => Path.Combine(Temp, "mod.io");

        protected string Log => Find<TextBox>("Log_TextBox").Text;

        protected void Start(object settings)
        {
            Window?.Close();
            if (settings != null)
                File.WriteAllText(SettingsFile, JsonSerializer.Serialize(settings));
            Window = new MainWindow();
            Window.Show();
            // DoEvents processes messages queued while showing, so startup work finishes before
            // the test asserts.
            Application.DoEvents();
        }

        /// <summary>
        /// Single throws if the name matches no control or more than one.
        /// </summary>
        protected T Find<T>(string name) where T : Control => (T)Window.Controls.Find(name, true).Single();

        protected void Click(string name) => Find<Button>(name).PerformClick();

        protected JsonElement Saved() => JsonDocument.Parse(File.ReadAllText(SettingsFile)).RootElement;

        /// <summary>
        /// The path is read from the assembly's metadata entry whose key equals the name.
        /// </summary>
        protected static string StubPath(string name) => typeof(WindowTest).Assembly
            .GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == name).Value;

        protected static void WaitFor(Func<bool> done)
        {
            // Polls every 20 ms for up to 30 seconds, pumping messages so UI handlers can finish.
            for (DateTime end = DateTime.Now.AddSeconds(30); !done(); Thread.Sleep(20))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
            }
        }

        public void Dispose()
        {
            Window?.Close();
            File.Delete(SettingsFile);
            // The delete is recursive, so it removes everything a test left under Temp.
            Directory.Delete(Temp, true);
        }
    }
}
