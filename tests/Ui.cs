/*
 * Runs each test on one background STA thread with a Windows Forms synchronization context, fed
 * from a queue while the calling thread waits. OpenTool serves stubs/site with Python's
 * http.server, maps the site's host to that server for Chromium through BROWSER_HOST_RULES, and
 * opens the tool from FrmMenu. After each test, every open form is disposed and the server is
 * killed, even when the test failed.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>Runs each test on the one UI thread (Mono's Windows Forms wants one) and opens the tool as the program does.</summary>
    internal static class Ui
    {
        private static readonly string SessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sessions", "imyanmarhouse.json");
        private static readonly BlockingCollection<Action> tests = new BlockingCollection<Action>();
        private static Process site;
        /// <summary>The paths that the stand-in site was asked for.</summary>
        public static ConcurrentQueue<string> Requests;

        static Ui()
        {
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var test in tests.GetConsumingEnumerable()) test();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            tests.Add(() =>
            {
                // Catch keeps a failure from skipping the cleanup below or ending the test thread.
                // The error is rethrown on the waiting thread with its stack kept.
                error = Catch(test);
                // ToList copies the forms first, since disposing a form removes it from OpenForms
                // during the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                site?.Kill();
                done.Set();
            });
            done.Wait();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        private static Exception Catch(Action action)
        {
            try { action(); } catch (Exception ex) { return ex; }
            return null;
        }

        /// <summary>
        /// Polls every 20 ms, running pending UI messages and posted callbacks between checks so
        /// work on this thread can go on. With seconds at 5, it throws TimeoutException just after
        /// 5 s.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds) throw new TimeoutException("Not met in " + seconds + " s.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Writes the session that the tool will load; none when null.</summary>
        public static void SaveSession(AppSession session)
        {
            // The folder is made first because File.Delete throws when the folder is missing,
            // though not when only the file is.
            Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
            File.Delete(SessionFile);
            if (session != null) File.WriteAllText(SessionFile, JsonConvert.SerializeObject(session));
        }

        public static AppSession LoadSession()
        {
            return JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile));
        }

        /// <summary>Serves stubs/site on loopback as www.imyanmarhouse.com, then opens the tool from the menu.</summary>
        public static FrmImyanmarhouseCom OpenTool()
        {
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/site");
            // Port 0 lets the system pick a free port; -u unbuffers stdout so the first line
            // arrives at once.
            site = Process.Start(new ProcessStartInfo("python3", "-u -m http.server 0 --bind 127.0.0.1 --directory " + root)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var requests = Requests = new ConcurrentQueue<string>();
            // GET log lines go to stderr. Split on spaces, the date and time take two words, so
            // index 6 is the path. The local queue variable keeps each server's lines in the queue
            // made with it.
            site.ErrorDataReceived += (s, e) => { if (e.Data?.Contains("\"GET ") == true) requests.Enqueue(e.Data.Split(' ')[6]); };
            site.BeginErrorReadLine();
            string port = site.StandardOutput.ReadLine().Split(' ')[5];
            Environment.SetEnvironmentVariable("BROWSER_HOST_RULES", "MAP www.imyanmarhouse.com 127.0.0.1:" + port);
            var menu = new FrmMenu();
            menu.Show();
            ((ToolStripMenuItem)menu.MainMenuStrip.Items[0]).DropDownItems["imyanmarhouse"].PerformClick();
            var tool = Application.OpenForms.OfType<FrmImyanmarhouseCom>().Single();
            // The tool counts as ready once its non-public Driver field is set.
            var driver = typeof(FrmImyanmarhouseCom).GetField("Driver", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            WaitFor(() => driver.GetValue(tool) != null);
            return tool;
        }

        /// <summary>Opens the options dialog through BtnOtherOptions, does the work in it and closes it.</summary>
        public static void InOptions(FrmImyanmarhouseCom tool, Action<FrmImyanmarhouseComSetting> work)
        {
            Exception error = null;
            void Look(object state)
            {
                var dialog = Application.OpenForms.OfType<FrmImyanmarhouseComSetting>().FirstOrDefault();
                if (dialog?.Visible != true)
                {
                    SynchronizationContext.Current.Post(Look, null);
                    return;
                }
                error = Catch(() => work(dialog));
                dialog.Close();
            }
            // Look is posted first and reposts itself until the dialog is visible; it then runs
            // the work and closes the dialog. The error is read after PerformClick returns, so
            // this relies on the click returning only once the dialog has closed.
            SynchronizationContext.Current.Post(Look, null);
            Find<Button>(tool, "BtnOtherOptions").PerformClick();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
