/*
 * Tests the licence helper: the licence check at start, activation through HelperActions, the
 * log-file switch and Program's argument parsing. Each test points the static Logger at its own
 * temp file. Dispose clears the log path and removes the maker's registry tree. The SupportLib
 * collection stops these tests from running alongside others that share those statics. Windows
 * runs code that opens forms on a separate STA thread and closes or answers them, and Call reaches
 * Program's private static methods by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using global::LicenseHelper;
using InstInterface;
using Microsoft.Win32;
using Xunit;
using Utils = global::SupportLib.Utils;

namespace Tests.LicenseHelper
{
    /// <summary>
    /// LicenseHelper: its start refuses without a valid licence; the switches run behind that check,
    /// as Main runs them after it, against the licence-server stand-in.
    /// </summary>
    [Collection("SupportLib")]
    public class LicenseHelperTests : IDisposable
    {
        /// <summary>
        /// The settings Url value serves as the maker's registry folder name.
        /// </summary>
        private static readonly string Maker = Global.Properties.Settings.Default.Url;
        private readonly string log = Path.GetTempFileName();

        public LicenseHelperTests()
        {
            Logger.LogPath = log;
        }

        public void Dispose()
        {
            Logger.LogPath = null;
            File.Delete(log);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Maker, false);
        }

        /// <summary>Registers the product as the installer does (Mono keeps key names in lower case).</summary>
        private static void Register(string product)
        {
            // Writes id, a build value (today's date as DateTime.ToBinary text) and an empty Files
            // subkey.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + Maker + @"\" + product))
            {
                key.SetValue("id", "1");
                key.SetValue("build", DateTime.Today.ToBinary().ToString());
                key.CreateSubKey("Files").Close();
            }
        }

        /// <summary>
        /// Runs the action on a window thread; every window it opens is noted once and closed, unless
        /// <paramref name="answer"/> answers it (returns true). A window still closing at the next
        /// tick (a slow machine) is not noted again.
        /// </summary>
        private static List<string> Windows(Action action, Func<Form, bool> answer = null)
        {
            var shown = new List<string>();
            var seen = new HashSet<Form>();
            Exception failure = null;
            // WinForms windows and the Forms timer need an STA thread with a message loop. The
            // timer ticks only while the action pumps messages, for example inside a modal dialog.
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    // seen.Add returns false for a form already noted, so each form is counted
                    // once. ToList takes a snapshot first, because closing forms changes
                    // OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(seen.Add).ToList())
                    {
                        shown.Add(form.GetType().Name);
                        // A form the answer function handled is left open, so that function's own
                        // clicks decide how it closes.
                        if (answer == null || !answer(form)) form.Close();
                    }
                };
                timer.Start();
                // An exception on this thread is caught and checked after Join, so it fails the
                // test as an assert on the test thread.
                try { action(); }
                catch (Exception e) { failure = e; }
                finally { timer.Dispose(); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Assert.Null(failure);
            return shown;
        }

        private static object Call(string method, params object[] args)
        {
            // When a caller passes a single object[], it becomes the params array itself. Invoke
            // writes out-parameters back into that array, which is how value[2] and list[2]
            // receive their results.
            return typeof(Program).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        [Fact]
        public void StartRefusesWithoutAValidLicence()
        {
            // With no licence file present, validation throws.
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Program)));

            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenseHelper.lic");
            // 512 bytes counting 0 to 255 twice. Arbitrary content under the expected file name is
            // still refused.
            File.WriteAllBytes(file, Enumerable.Range(0, 512).Select(i => (byte)i).ToArray());
            try
            {
                Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Program)));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void GetServerKeyAsksTheServerAndStopsWhenItRefusesTheCredentials()
        {
            Register("lhtestproduct");
            // Stored credentials are tried before any window is shown.
            Global.UserAuthInfo.StoreAuthInfoToRegistry(Maker, "user@example.com", "secret");
            bool result = true, typed = false;

            // The first window is answered with a new password and OK; the server refuses it too,
            // so the window comes back and is closed.
            List<string> shown = Windows(() => result = HelperActions.ActivateHardwareAndReloadLicenses("lhtestproduct"), form =>
            {
                // The typed flag limits answering to the first credential window; later ones
                // return false and are closed.
                if (typed || !(form is UserAuth.GetAuthCredentials)) return false;
                foreach (string box in new[] { "loginTextBox", "passwordTextBox" })
                    ((TextBox)form.GetType().GetField(box, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "typed";
                // Clicking the accept button submits the window as OK.
                form.AcceptButton.PerformClick();
                return typed = true;
            });

            Assert.False(result);
            // Exactly two credential windows appear: the answered one, and the one shown again
            // after the server refuses.
            Assert.Equal(2, shown.Count(name => name == "GetAuthCredentials"));
            Global.UserAuthInfo.GetAuthInfoFromRegistry(Maker, out string login, out string password);
            Assert.Equal("typed", login);
            // The registry keeps the hash of the typed password, not the text.
            Assert.Equal(Utils.HashString("typed"), password);
            // The start time is recorded even though activation fails.
            Assert.True(Utils.GetLastLicenseHelperStart(Maker, "lhtestproduct") > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void GetServerKeyStopsForAnUnknownProductARepeatWithinTwoMinutesAndAMissingSaleId()
        {
            bool result = true;
            // An unknown product gets a message box and false.
            Assert.Contains("MessageBoxForm", Windows(() => result = HelperActions.ActivateHardwareAndReloadLicenses("lhunknown")));
            Assert.False(result);

            Register("lhtestproduct");
            // A start one minute ago is inside the two-minute window, so the call stops at once
            // with a log line and no window.
            Utils.SetLastLicenseHelperStart(Maker, "lhtestproduct", DateTime.Now.AddMinutes(-1));
            Assert.Empty(Windows(() => result = HelperActions.ActivateHardwareAndReloadLicenses("lhtestproduct")));
            Assert.False(result);
            Assert.Contains("Активация невозможна", File.ReadAllText(log));

            Register("lhnosale");
            // The third case also shows a message box and writes its own log line.
            Assert.Contains("MessageBoxForm", Windows(() => result = HelperActions.ActivateHardwareAndReloadLicenses("lhnosale")));
            Assert.False(result);
            Assert.Contains("Не удалось оценить внутренний номер", File.ReadAllText(log));
        }

        [Fact]
        public void ShowLogFileOpensTheFileInTheLogFolderAndTheRunIsLogged()
        {
            string folder = Path.Combine(Application.StartupPath, "log files");
            string marker = Path.Combine(folder, "opened");
            Directory.CreateDirectory(folder);
            // A log "file" that notes that it was opened.
            File.WriteAllText(Path.Combine(folder, "show.sh"), "#!/bin/sh\ntouch '" + marker + "'\n");
            // Makes the script executable so it can be started as the "log file".
            System.Diagnostics.Process.Start("chmod", "+x '" + Path.Combine(folder, "show.sh") + "'").WaitForExit();
            try
            {
                // As in Main, the first list item is the program name and the switches follow it.
                Call("Run", new List<string> { "LicenseHelper.exe", "-ShowLogFile:show.sh" });

                // The script is started as a separate process, so the test polls for up to 100 ×
                // 50 ms = 5 seconds.
                for (int i = 0; i < 100 && !File.Exists(marker); i++)
                    Thread.Sleep(50);
                Assert.True(File.Exists(marker));
                string[] lines = File.ReadAllLines(log);
                // The log opens with the start line, then the arguments, and closes with the end
                // line, all tagged with the process id.
                Assert.Contains("Запущен процесс " + Logger.ProcessId, lines[0]);
                Assert.Contains("-ShowLogFile:show.sh", lines[1]);
                Assert.Contains("Окончание процесса " + Logger.ProcessId, lines.Last());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void UnhandledExceptionIsLoggedWithItsMessage()
        {
            // The handler is called directly with a null sender and IsTerminating false.
            Call("OnUnhandledException", null, new UnhandledExceptionEventArgs(new InvalidOperationException("boom"), false));

            string text = File.ReadAllText(log);
            Assert.Contains("Unexpected exception", text);
            Assert.Contains("Info:  boom", text);
        }

        [Fact]
        public void ArgumentsMatchByPrefixAndTakeTheTextAfterTheFirstColon()
        {
            var args = new List<string> { "app.exe", "-GetServerKey:\"a:b\"", "-List:x~;~~;~y", "-Empty:" };
            object[] value = { args, "-GetServerKey", null };
            object[] list = { args, "-List", null };

            // Matching is by prefix and is case-sensitive: "-Get" matches and "-get" does not.
            Assert.True((bool)Call("HasArgument", args, "-Get"));
            Assert.False((bool)Call("HasArgument", args, "-get"));
            Assert.True((bool)Call("TryGetArgumentValue", value));
            // Quotes are removed, and the text after the first colon keeps its second colon.
            Assert.Equal("a:b", value[2]);
            // An empty value after the colon counts as no value.
            Assert.False((bool)Call("TryGetArgumentValue", args, "-Empty", null));
            Assert.True((bool)Call("TryGetArgumentList", list));
            // The empty piece between the two separators is dropped, leaving x and y.
            Assert.Equal(new List<string> { "x", "y" }, list[2]);
            Assert.False((bool)Call("TryGetArgumentList", args, "-Empty", null));
        }
    }
}
