/*
 * Runs every WinForms interaction on one shared STA thread fed by a queue, and answers the modal
 * dialogs and message boxes the program opens. Private fields and event handlers are reached by
 * reflection, and each test gets a fresh settings folder. Run must wrap any test that opens forms;
 * inside it NewHome comes before Start, and Answer wraps any call that may show a modal dialog,
 * since an unanswered modal loop would block the thread for good. Stub starts the python ping
 * server from the stubs folder on a free local port.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using xmlrpc_ping_tool.Common;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace xmlrpc_ping_tool.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: on one UI thread, answering each dialog and
    /// message box that opens, so that none is left open.
    /// </summary>
    public static class Gui
    {
        /// <summary>
        /// Holds the actions queued for the UI thread, and also serves as the lock around creating
        /// that thread.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        /// <summary>
        /// Runs body on the tests' one UI thread, which has the WinForms synchronization context as
        /// the program's UI thread does, and disposes the forms left open.
        /// </summary>
        public static void Run(Action body)
        {
            // The thread is created once and reused by every test; as a background thread it does
            // not keep the test process alive.
            lock (work)
            {
                if (uiThread == null)
                {
                    uiThread = new Thread(() =>
                    {
                        foreach (Action action in work.GetConsumingEnumerable())
                        {
                            action();
                        }
                    });
                    uiThread.IsBackground = true;
                    // WinForms controls and common dialogs need a single-threaded apartment.
                    uiThread.SetApartmentState(ApartmentState.STA);
                    uiThread.Start();
                }
            }

            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    // Without this context, BackgroundWorker's completion events and other posted
                    // callbacks would run on pool threads instead of this one.
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    // Copies the list first because disposing changes Application.OpenForms; this
                    // keeps one test's windows from reaching the next.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                    done.Set();
                }
            });
            // The test thread blocks here, so a hang on the UI thread becomes a failure after two
            // minutes.
            Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the UI thread did not finish");
            if (error != null)
            {
                // Rethrows on the test thread with the original stack trace, so a failed assertion
                // inside body fails the test.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        private static Thread uiThread;

        /// <summary>
        /// Runs act while every form that opens is answered: a message box by pressing the button
        /// that reply names (OK when reply is null or gives null), any other form by answer, called
        /// again each time the form is still open. Returns the titles of the forms seen, in order.
        /// </summary>
        public static List<string> Answer(Action act, Action<Form> answer = null, Func<string, string> reply = null)
        {
            List<string> seen = new List<string>();
            // Forms already open, such as the main window, are never answered.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // Holds forms whose answer is queued or running, so later ticks skip them instead of
            // answering twice.
            HashSet<Form> busy = new HashSet<Form>();
            Exception error = null;

            // A WinForms timer still ticks on this thread while a modal dialog runs its own
            // message loop, which is how a dialog opened inside act gets answered.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(form) || !form.Visible || !form.Modal || busy.Contains(form))
                    {
                        continue;
                    }

                    // A form that stays open across ticks is recorded once by title, but every
                    // message box is recorded, so repeated Error! boxes appear as repeats.
                    if (!seen.Contains(form.Text) || form.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add(form.Text);
                    }

                    busy.Add(form);
                    // The answer runs later from the message loop, and the form is skipped while
                    // it is busy; a message box it opens is answered by later ticks.
                    form.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            if (form.GetType().Name == "MessageBoxForm")
                            {
                                // Buttons are matched by their text without the & mnemonic marker,
                                // so reply returns names such as Yes, No or OK; First throws when
                                // no button matches.
                                string button = reply?.Invoke(form.Text) ?? "OK";
                                form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                            }
                            else
                            {
                                answer?.Invoke(form);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Keeps only the first failure and closes the form, so act can return
                            // and the failure can be rethrown.
                            error = error ?? ex;
                            form.Close();
                        }
                        finally
                        {
                            busy.Remove(form);
                        }
                    }));
                }
            };

            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // Disposing stops the timer, so nothing is answered after act returns.
                timer.Dispose();
            }

            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return seen;
        }

        /// <summary>
        /// Handles messages until done is true.
        /// </summary>
        public static void Pump(Func<bool> done, int seconds = 30)
        {
            // DoEvents lets queued messages, such as BackgroundWorker completions, run while
            // waiting; the short sleep keeps the loop from spinning.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                // Fails the test once the limit has passed instead of waiting forever.
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Walks up the base types because GetField does not return private fields declared in a
        /// base class; frmLoadPingServiceList, for example, gets its controls from
        /// frmLoadDomainSitesDialog. An unknown name ends in a NullReferenceException once the walk
        /// passes object.
        /// </summary>
        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            while (type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Invokes a private handler by name with target as the sender, as a click would; only
        /// methods declared on target's own type are found.
        /// </summary>
        public static void Click(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new[] { target, EventArgs.Empty });
        }

        /// <summary>
        /// A fresh ApplicationData folder for the program (XDG_CONFIG_HOME under Mono), with the
        /// first-run files in it unless firstRun is set. Returns the program's own folder.
        /// </summary>
        public static string NewHome(bool firstRun = false, string pingServices = "[]")
        {
            // A new GUID folder under the temp path gives each test empty storage.
            string home = Path.Combine(Path.GetTempPath(), "xmlrpc-ping-tests", Guid.NewGuid().ToString("N"));
            string appDir = Path.Combine(home, "GarneMex", "XmlRpcPingTool");
            Directory.CreateDirectory(appDir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);

            // Resets the static licence flag that an earlier test may have set, and points every
            // stored file at the new folder.
            Globals.isLicensedSoftware = false;
            Globals.ApplicationBasePath = appDir;
            Globals.LicenseJsonFilePath = Path.Combine(appDir, "license.json");
            Globals.DomainJsonFilePath = Path.Combine(appDir, "domains.json");
            Globals.PingServicesJsonFilePath = Path.Combine(appDir, "ping.services.json");

            // Existing licence and ping services files are what keep a start from counting as a
            // first run.
            if (!firstRun)
            {
                File.WriteAllText(Globals.LicenseJsonFilePath, "{}");
                File.WriteAllText(Globals.PingServicesJsonFilePath, pingServices);
            }
            return appDir;
        }

        /// <summary>
        /// Opens the main window as the program does and waits until it has loaded its lists.
        /// </summary>
        public static frmMainGarneMex Start()
        {
            frmMainGarneMex main = new frmMainGarneMex();
            main.Show();
            // Waits until backgroundWorkerLicense is idle; the extra DoEvents then handles
            // messages queued while its completion ran.
            Pump(() => !Get<System.ComponentModel.BackgroundWorker>(main, "backgroundWorkerLicense").IsBusy);
            Application.DoEvents();
            return main;
        }
    }

    /// <summary>
    /// The stand-in from stubs/, started on a free port of this machine.
    /// </summary>
    public sealed class Stub : IDisposable
    {
        private readonly Process process;
        /// <summary>
        /// Lines the server writes to standard output. They are added from a reader thread, so
        /// readers lock the list as the writer does.
        /// </summary>
        public readonly List<string> Output = new List<string>();
        public readonly string Url;

        public Stub()
        {
            int port = FreePort();
            Url = "http://localhost:" + port;

            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs parent folders from the test binaries until one contains stubs.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }

            // The -u flag makes python write unbuffered output, so each line reaches Output as
            // soon as it is printed.
            process = Process.Start(new ProcessStartInfo("python3", "-u \"" + Path.Combine(dir, "stubs", "ping_server.py") + "\" " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Output) Output.Add(e.Data); };
            process.BeginOutputReadLine();
            // Standard error is read and dropped, which keeps that pipe from filling.
            process.BeginErrorReadLine();

            Stopwatch watch = Stopwatch.StartNew();
            // Retries a TCP connection for up to ten seconds, so no test calls the server before
            // it listens.
            while (true)
            {
                try
                {
                    using (new TcpClient("localhost", port)) break;
                }
                catch (SocketException)
                {
                    Assert.True(watch.Elapsed.TotalSeconds < 10, "the stand-in did not start");
                    Thread.Sleep(100);
                }
            }
        }

        public static int FreePort()
        {
            // Binding port 0 lets the system choose an unused port; it is released at once, so
            // nothing listens there until something else binds it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // Killing the process and waiting for it ends the server before the next test starts.
            process.Kill();
            process.WaitForExit();
        }
    }
}
