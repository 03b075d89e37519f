/*
 * Covers start-up: reading a define from an empty folder, localised texts for every form, first
 * and later starts through ApplicationController.Initialize, and the single-instance guard in
 * Program.Main. The tests share static state in ApplicationSetting, SettingsController and
 * BrowserWindowManager. Each one therefore resets what it depends on before acting, such as the
 * double-click action, the data folder or the window list.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.ApplicationManage;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.Misc;
using Xunit;

namespace PriveTor.App.WebPageClipper.Tests
{
    public class StartTests
    {
        [Fact]
        public void ReadDefine_on_an_empty_folder_writes_a_define_that_reads_back_with_its_defaults()
        {
            var dir = TestEnv.NewFolder();
            // A new define takes the double-click action held at that moment: at the program's start, the first one.
            ApplicationSetting.DoubleClickAction = default(TrayAction);

            // With no define present the read returns false but writes one, so the second read
            // succeeds from that new file and finds no page settings.
            Assert.False(SettingsController.ReadDefine(dir));

            Assert.True(File.Exists(Path.Combine(dir, "define.xml")));
            Assert.True(SettingsController.ReadDefine(dir));
            Assert.Empty(SettingsController.PageSettings);
            Assert.True(ApplicationSetting.IsCheckLatestVersion);
            Assert.True(ApplicationSetting.IsMenuShowOnMouseOver);
            Assert.Equal(TrayAction.StartNewCapture, ApplicationSetting.DoubleClickAction);
        }

        [Theory]
        [InlineData("ja-JP")]
        [InlineData("en-US")]
        public void Every_form_of_the_program_finds_its_texts(string language)
        {
            TestEnv.Start(language);
            var setting = SettingsController.CreateNewPageSettingInstance();
            setting.Url = TestEnv.Page("forms");
            setting.Zoom = 100;

            // Each form is built under the chosen culture, and its constructor looks up that
            // language's texts. The test passes when no constructor, culture setup or disposal
            // throws.
            var forms = new Form[]
            {
                new StartUpForm(), new AppSettingForm(), new BrowserSettingForm(setting),
                new JavaScriptManageForm("", ""), new LatestVersionNotifyForm(new VersionInfo { Version = "9.9.9", Comment = "c" }),
                new AboutBox(), new CaptureForm(setting.Url, true), new BrowsForm(setting),
            };

            // SetupFormByCulture is not public, so it is called by reflection.
            TestEnv.Call(forms[0], "SetupFormByCulture");
            foreach (var form in forms)
                form.Dispose();
        }

        [Fact]
        public void First_start_writes_the_sample_script_and_opens_the_capture_window_with_its_guide_and_a_later_start_opens_the_auto_start_pages()
        {
            // Removing the data folder makes Initialize take the first-start path, which writes
            // the sample script and define.
            if (Directory.Exists(EnvInfoEntity.DataDirectory))
                Directory.Delete(EnvInfoEntity.DataDirectory, true);

            ApplicationController.Initialize();

            Assert.Contains("function sample()", File.ReadAllText(Path.Combine(EnvInfoEntity.JavaScriptDirectory, "sample.js")));
            Assert.True(File.Exists(Path.Combine(EnvInfoEntity.DataDirectory, "define.xml")));
            // A first start opens exactly one capture window, with its guide panel showing.
            var capture = Application.OpenForms.OfType<CaptureForm>().Single();
            Assert.True(TestEnv.Field<Panel>(capture, "pnlGuide").Visible);
            capture.Close();

            var url = TestEnv.Page("auto start");
            var manual = SettingsController.CreateNewPageSettingInstance();
            manual.Url = url;
            SettingsController.Save(manual.Id);
            var auto = SettingsController.CreateNewPageSettingInstance();
            auto.Url = url;
            auto.AutoStart = true;
            SettingsController.Save(auto.Id);
            // Clearing the list leaves only the second start's windows for the check below.
            BrowserWindowManager.BrowserWindowList.Clear();

            ApplicationController.Initialize();

            // Both saved pages get windows in save order, but only the AutoStart one is active; a
            // later start opens no capture window.
            Assert.Equal(new[] { false, true }, BrowserWindowManager.BrowserWindowList.Select(w => w.IsActive));
            Assert.Empty(Application.OpenForms.OfType<CaptureForm>());
            BrowserWindowManager.BrowserWindowList.ForEach(w => w.CloseWindow());
        }

        [Fact]
        public void A_second_copy_returns_at_once_while_the_first_holds_the_mutex()
        {
            var held = new ManualResetEvent(false);
            var release = new ManualResetEvent(false);
            var first = new Thread(() =>
            {
                // Creating the mutex already owned, under the data folder's name, stands for a
                // first copy that is still running.
                using (var mutex = new Mutex(true, Path.GetFileName(EnvInfoEntity.DataDirectory)))
                {
                    held.Set();
                    release.WaitOne();
                    mutex.ReleaseMutex();
                }
            });
            first.Start();
            // The second copy starts only once the first surely owns the mutex.
            held.WaitOne();

            var program = typeof(StartUpForm).Assembly.GetType("PriveTor.App.WebPageClipper.Program");
            // Marked as background so that a Main that never returns cannot keep the test process
            // alive.
            var second = new Thread(() => TestEnv.Call(program, "Main")) { IsBackground = true };
            second.Start();

            Assert.True(second.Join(5000));
            // A null startUpForm after Main returns within five seconds shows the second copy left
            // without building its tray form.
            Assert.Null(program.GetField("startUpForm").GetValue(null));
            // Releasing after the asserts keeps the mutex held for the whole check, then lets the
            // first thread free it.
            release.Set();
            first.Join();
        }
    }
}
