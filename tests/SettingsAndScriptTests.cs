/*
 * Drives the clip window's settings dialog from start to finish. Each test opens a clip window,
 * makes its toolbar visible and registers a handler that fills in the dialog once it appears. It
 * then clicks the setting button while a message box answerer confirms with OK. The dialog is
 * modal, so its handler must be registered before the click that shows it. Afterwards the tests
 * read the saved define back and inspect the live window, checking that the choices were both
 * written and applied.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.ApplicationManage;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.ExtendedControls;
using Xunit;

namespace PriveTor.App.WebPageClipper.Tests
{
    public class SettingsAndScriptTests
    {
        /// <summary>
        /// Finds the button by its field name and uses PerformClick, so the form's own click
        /// handlers run as if the user had pressed it.
        /// </summary>
        private static void Click(Form form, string button)
        {
            TestEnv.Field<Button>(form, button).PerformClick();
        }

        [Fact]
        public void Clip_window_settings_after_confirmation_are_saved_and_applied_to_the_open_window()
        {
            var form = ClipWindowTests.OpenClip("settings");
            // The toolbar is hidden until made visible, and the setting button below is reached
            // through it.
            TestEnv.Field<ToolStrip>(form, "toolStrip").Visible = true;
            TestEnv.WhenShown<BrowserSettingForm>(dialog =>
            {
                TestEnv.Field<CheckBox>(dialog, "chkTopMost").Checked = true;
                TestEnv.Field<CheckBox>(dialog, "chkBorderLineVisible").Checked = true;
                TestEnv.Field<RadioButton>(dialog, "rdbReload30Sec").Checked = true;
                Click(dialog, "btnOk");
            });

            // The answerer replies OK to the confirmation prompt and records each text shown, so
            // the test can assert that exactly one prompt appeared.
            using (var answer = new TestEnv.MessageBoxAnswerer("OK"))
            {
                TestEnv.Field<UserControls.ToolStripButton>(form, "tsBtnSetting").HostingControl.PerformClick();
                Assert.Equal(new[] { "Apply these settings?" }, answer.Texts);
            }

            Assert.Contains("reloadSpanSec=\"30\"", ClipWindowTests.Define());
            Assert.Contains("topMost=\"true\"", ClipWindowTests.Define());
            Assert.True(form.TopMost);
            // Ticking the border line box shows up as a FixedSingle border on the open window.
            Assert.Equal(FormBorderStyle.FixedSingle, form.FormBorderStyle);
            // The 30-second choice reaches the timer in milliseconds: 30 × 1000 = 30000.
            Assert.Equal(30000, TestEnv.Field<Timer>(form, "reloadTimer").Interval);
            form.Close();
        }

        [Fact]
        public void A_script_chosen_in_the_settings_is_saved_and_its_function_runs_after_each_load()
        {
            Directory.CreateDirectory(EnvInfoEntity.JavaScriptDirectory);
            var sample = Path.Combine(EnvInfoEntity.JavaScriptDirectory, "sample.js");
            File.WriteAllText(sample, SampleScript());
            var form = ClipWindowTests.OpenClip("scripted");
            TestEnv.Field<ToolStrip>(form, "toolStrip").Visible = true;
            TestEnv.WhenShown<BrowserSettingForm>(dialog =>
            {
                // The chooser is modal within the dialog, so its handler is registered before the
                // button that opens it is clicked.
                TestEnv.WhenShown<JavaScriptManageForm>(chooser =>
                {
                    var files = TestEnv.Field<ListBox>(chooser, "lstJsFiles");
                    files.SelectedItem = files.Items.Cast<object>().Single(i => i.ToString().Contains("sample.js"));
                    // Selecting the file fills the function list from that script, and the sample
                    // script offers only "sample".
                    Assert.Equal(new object[] { "sample" }, TestEnv.Field<ComboBox>(chooser, "cmbFunctions").Items.Cast<object>());
                    Click(chooser, "btnOk");
                });
                Click(dialog, "btnShowJsManageForm");
                Click(dialog, "btnOk");
            });

            using (new TestEnv.MessageBoxAnswerer("OK"))
                TestEnv.Field<UserControls.ToolStripButton>(form, "tsBtnSetting").HostingControl.PerformClick();

            Assert.Contains("<JavaScriptFile>" + sample + "</JavaScriptFile>", ClipWindowTests.Define());
            Assert.Contains("<JavaScriptFunction>sample</JavaScriptFunction>", ClipWindowTests.Define());
            // The window just opened is the last entry in the manager's list.
            var window = BrowserWindowManager.BrowserWindowList.Last();
            // After each load the chosen function runs in the page and changes its title, so the
            // test pumps until the prefixed title appears.
            TestEnv.PumpUntil(() => window.PageTitle == "[sample] scripted");
            form.Close();
        }

        private static string SampleScript()
        {
            // Reads the sample script from the program's own resources, the same text the first
            // start writes to sample.js.
            var resources = new System.Resources.ResourceManager("PriveTor.App.WebPageClipper.Properties.Resources", typeof(StartUpForm).Assembly);
            return resources.GetString("samplejs");
        }
    }
}
