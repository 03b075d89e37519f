/*
 * Covers the tray form's menu actions and the application-wide handlers: the version box, resuming
 * from sleep, exiting, and the error log with its size limit. Menu handlers and the private static
 * log methods are called through TestEnv.Call rather than through real clicks or real failures.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.ApplicationManage;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.ExtendedControls;
using Xunit;

namespace PriveTor.App.WebPageClipper.Tests
{
    public class LifecycleTests
    {
        [Fact]
        public void Version_information_shows_the_product_and_its_version()
        {
            TestEnv.Start();
            var tray = new StartUpForm();

            // The handler opens exactly one about box, which the test then finds among the open
            // forms.
            TestEnv.Call(tray, "tsItemVersionInfo_Click", tray, EventArgs.Empty);

            var about = Application.OpenForms.OfType<AboutBox>().Single();
            Assert.Equal("WebPageClipper", TestEnv.Field<Label>(about, "labelProductName").Text);
            Assert.Equal("Version 1.2.4", TestEnv.Field<Label>(about, "labelVersion").Text);
            about.Close();
            tray.Dispose();
        }

        [Fact]
        public void Resume_from_sleep_reloads_only_the_windows_set_to_reload_on_resume()
        {
            var staying = ClipWindowTests.OpenClip("stays");
            // Opened without a second start so both windows belong to the same run; only this one
            // sets ReloadOnResume.
            var reloading = ClipWindowTests.OpenClip("reload on resume", s => s.ReloadOnResume = true, false);
            int reloads = 0, others = 0;
            TestEnv.Field<WebBrowserEx>(reloading, "webBrowser").Navigated += (s, e) => reloads++;
            TestEnv.Field<WebBrowserEx>(staying, "webBrowser").Navigated += (s, e) => others++;

            // The resume notice is sent from a worker thread. The test pumps the UI thread until
            // that task ends and the reloading window has navigated once, for at most 15000 ms.
            var resume = Task.Run(() => BrowserWindowManager.NotifyResumeFromSleep());

            TestEnv.PumpUntil(() => resume.IsCompleted && reloads == 1, 15000);
            // The window without ReloadOnResume never navigated.
            Assert.Equal(0, others);
            reloading.Close();
            staying.Close();
        }

        [Fact]
        public void Exit_hides_the_tray_icon_and_closes_every_window()
        {
            var clip = ClipWindowTests.OpenClip("open at exit");
            var tray = new StartUpForm();
            // The icon is shown first so the test can see Exit hide it.
            tray.notifyIcon.Visible = true;

            TestEnv.Call(tray, "tsItemExit_Click", tray, EventArgs.Empty);
            // Takes the quit message that Exit posts, so that it ends no later test's dialog.
            Application.DoEvents();

            Assert.False(tray.notifyIcon.Visible);
            Assert.True(clip.IsDisposed);
            // Exit closes every open form, not only the clip windows.
            Assert.Empty(Application.OpenForms);
            tray.Dispose();
        }

        [Fact]
        public void An_unhandled_exception_is_appended_to_the_error_log()
        {
            var log = Path.Combine(EnvInfoEntity.DataDirectory, "webpageclipper.log");
            Directory.CreateDirectory(EnvInfoEntity.DataDirectory);
            // The log is seeded with a line to prove that new entries are appended rather than
            // written over it.
            File.WriteAllText(log, "earlier line" + Environment.NewLine);

            // The static handler is called with a null sender, since no real exception is thrown.
            TestEnv.Call(typeof(ApplicationController), "Application_ThreadException", null, new ThreadExceptionEventArgs(new InvalidOperationException("broken here")));

            var text = File.ReadAllText(log);
            Assert.StartsWith("earlier line", text);
            // The entry puts the message in square brackets right after another bracketed field.
            Assert.Contains("] [broken here]", text);
        }

        [Fact]
        public void The_error_log_starts_again_past_one_megabyte()
        {
            var log = Path.Combine(EnvInfoEntity.DataDirectory, "webpageclipper.log");
            Directory.CreateDirectory(EnvInfoEntity.DataDirectory);
            // The file is one byte past 1 MiB, which makes the next write start the file anew.
            File.WriteAllText(log, new string('x', 1024 * 1024 + 1));

            TestEnv.Call(typeof(ApplicationController), "WriteErrorLog", "after the limit");

            var text = File.ReadAllText(log);
            // None of the old content remains, and the new message ends the file with a line
            // break.
            Assert.DoesNotContain("xx", text);
            Assert.EndsWith("after the limit" + Environment.NewLine, text);
        }
    }
}
