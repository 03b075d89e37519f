/*
 * Drives the application settings window through its private controls, clicks OK and checks what
 * reaches the define file, the stored browser version and the restart prompts. Each test calls
 * TestEnv.Start first. It reopens the window with Open whenever it needs to see the stored values
 * again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.Define;
using Xunit;

namespace PriveTor.App.WebPageClipper.Tests
{
    public class AppSettingsTests
    {
        /// <summary>
        /// Shows the window so its load-time code runs before a test reads or changes any field.
        /// </summary>
        private static AppSettingForm Open()
        {
            var form = new AppSettingForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// Picks the combo entry whose Item1 equals value; Single throws if the list lacks that
        /// value or holds it twice.
        /// </summary>
        private static void SelectBrowserVersion(AppSettingForm form, int value)
        {
            var versions = TestEnv.Field<ComboBox>(form, "cmbBrowerVer");
            versions.SelectedItem = versions.Items.Cast<Tuple<int, string>>().Single(i => i.Item1 == value);
        }

        [Fact]
        public void Settings_window_shows_the_engine_user_agent_and_saves_the_changed_settings()
        {
            TestEnv.Start();
            var form = Open();
            var userAgent = TestEnv.Field<TextBox>(form, "txtUa");
            // The user agent box is filled only after the window shows, so the test pumps messages
            // until it is non-empty.
            TestEnv.PumpUntil(() => userAgent.Text != "");
            Assert.Equal("Mozilla/5.0 (X11; Linux x86_64) mono-webkit-stand-in/1.0", userAgent.Text);

            TestEnv.Field<CheckBox>(form, "chkCheckLatestVersion").Checked = false;
            TestEnv.Field<TextBox>(form, "txtCaptureStartUrl").Text = "http://127.0.0.1:8700/";
            TestEnv.Field<CheckBox>(form, "chkIsMenuShowOnMouseOver").Checked = false;
            TestEnv.Field<RadioButton>(form, "rdbDblClickAllFormToFront").Checked = true;
            TestEnv.Field<Button>(form, "btnOk").PerformClick();

            // Define reads the file that OK wrote, so the four changes are checked as saved XML
            // rather than as control state.
            var define = ClipWindowTests.Define();
            Assert.Contains("<CheckLatestVersion>false</CheckLatestVersion>", define);
            Assert.Contains("<CaptureStartUrl>http://127.0.0.1:8700/</CaptureStartUrl>", define);
            Assert.Contains("<MenuShowOnMouseOver>false</MenuShowOnMouseOver>", define);
            Assert.Contains("doubleClickAction=\"AllToFront\"", define);
            // OK either disposes or hides the window, and both count as closed here.
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void Browser_version_is_written_to_the_registry_shown_again_and_removed_with_default()
        {
            TestEnv.Start();
            var form = Open();
            // 7000 is a listed entry, and choosing it makes OK show a single restart prompt, which
            // is answered here with OK.
            SelectBrowserVersion(form, 7000);
            using (var answer = new TestEnv.MessageBoxAnswerer("OK"))
            {
                TestEnv.Field<Button>(form, "btnOk").PerformClick();
                Assert.Equal(new[] { "Restart the application to apply the change." }, answer.Texts);
            }

            // A new window reads the stored value back, which proves the choice outlived the first
            // window.
            form = Open();
            Assert.Equal(7000, ((Tuple<int, string>)TestEnv.Field<ComboBox>(form, "cmbBrowerVer").SelectedItem).Item1);
            // Item1 -1 is the default entry. Saving it takes the stored value out, so the next
            // window's GetRegValue returns null.
            SelectBrowserVersion(form, -1);
            using (new TestEnv.MessageBoxAnswerer("OK"))
                TestEnv.Field<Button>(form, "btnOk").PerformClick();

            form = Open();
            Assert.Null(TestEnv.Call(form, "GetRegValue"));
            form.Close();
        }

        [Fact]
        public void A_language_change_asks_for_a_restart_and_is_saved()
        {
            TestEnv.Start();
            var form = Open();
            var languages = TestEnv.Field<ComboBox>(form, "cmbLanguage");
            languages.SelectedItem = languages.Items.Cast<Tuple<string, string>>().Single(i => i.Item1 == "ja-JP");

            using (var answer = new TestEnv.MessageBoxAnswerer("OK"))
            {
                TestEnv.Field<Button>(form, "btnOk").PerformClick();
                // The restart prompt holds two languages in one text, joined by a CRLF line break.
                Assert.Equal(new[] { "変更を有効にするにはアプリケーションを再起動してください。\r\napplication restart is required." }, answer.Texts);
            }
            Assert.Contains("<Language>ja-JP</Language>", ClipWindowTests.Define());
        }
    }
}
