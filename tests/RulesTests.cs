/*
 * Checks the rules the settings layer keeps. These cover defaults for missing values, bounds on
 * zoom and window size, and saving or removing single pages with a backup file. They also cover
 * text resource fallback, the script function list, the span and delay values of the page settings
 * window, and the position box's change event. WriteDefine builds a minimal define file in a new
 * folder, so SettingsController.ReadDefine loads exactly the XML a test needs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.Misc;
using PriveTor.App.WebPageClipper.UserControls;
using Xunit;

namespace PriveTor.App.WebPageClipper.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Wraps the given fragments in the root, application and pages elements and returns the
        /// folder, not the file path.
        /// </summary>
        private static string WriteDefine(string appSetting, string pages)
        {
            var dir = TestEnv.NewFolder();
            File.WriteAllText(Path.Combine(dir, "define.xml"), "<WebPageClipperSettings><ApplicationSetting>" + appSetting
                + "</ApplicationSetting><PageSettings>" + pages + "</PageSettings></WebPageClipperSettings>");
            return dir;
        }

        [Fact]
        public void Missing_optional_settings_take_their_defaults()
        {
            var dir = WriteDefine("<TrayIcon doubleClickAction=\"Unknown\" />",
                "<PageSetting><Url>http://127.0.0.1/</Url><Window><Position /><Size /><ScrollTo /></Window></PageSetting>");

            // ReadDefine returns true for this file even though most values are missing.
            Assert.True(SettingsController.ReadDefine(dir));

            Assert.True(ApplicationSetting.IsCheckLatestVersion);
            Assert.True(ApplicationSetting.IsMenuShowOnMouseOver);
            Assert.Equal(string.Empty, ApplicationSetting.CaptureStartUrl);
            // An unrecognised double-click action falls back to StartNewCapture.
            Assert.Equal(TrayAction.StartNewCapture, ApplicationSetting.DoubleClickAction);
            var page = SettingsController.PageSettings.Single();
            // Missing page values default as listed: zoom 100, spans and delays 0, empty texts,
            // and only the border line on.
            Assert.Equal(new object[] { false, false, 100, 0, 0, "", "", "", false, false, true },
                new object[] { page.AutoStart, page.ReloadOnResume, page.Zoom, page.AutoReloadSpanSeconds, page.ScrollDelayMilliSec,
                    page.JavaScriptFile, page.JavaScriptFunction, page.Title, page.WindowTopMost, page.ScrollBarEnabled, page.VisibleBorderLine });
            // Empty Position and Size elements give (100,100) and 100 by 100, and an empty
            // ScrollTo gives (0,0).
            Assert.Equal(new Point(100, 100), page.WindowPosition);
            Assert.Equal(new Size(100, 100), page.WindowSize);
            Assert.Equal(Point.Empty, page.ScrollTo);
        }

        [Fact]
        public void Zoom_and_window_size_are_kept_in_bounds_through_save_and_read_back()
        {
            var window = "<Window><Position /><Size width=\"30\" height=\"20\" /><ScrollTo /></Window>";
            var dir = WriteDefine("<TrayIcon doubleClickAction=\"AllToFront\" />",
                "<PageSetting zoom=\"5\"><Url>http://127.0.0.1/a</Url>" + window + "</PageSetting>"
                + "<PageSetting zoom=\"1500\"><Url>http://127.0.0.1/b</Url>" + window + "</PageSetting>");
            // Reading clamps the values, and the save and second read show that the clamped values
            // also survive in the file.
            SettingsController.ReadDefine(dir);

            SettingsController.Save();
            SettingsController.ReadDefine(dir);

            // Zoom is held between 10 and 999, so 5 becomes 10 and 1500 becomes 999.
            Assert.Equal(new[] { 10, 999 }, SettingsController.PageSettings.Select(p => p.Zoom));
            // Width and height have a floor of 50, so 30 by 20 becomes 50 by 50.
            Assert.All(SettingsController.PageSettings, p => Assert.Equal(new Size(50, 50), p.WindowSize));
        }

        [Fact]
        public void Save_writes_one_page_by_id_removes_one_and_keeps_the_previous_file_as_bak()
        {
            TestEnv.Start();
            var kept = SettingsController.CreateNewPageSettingInstance();
            kept.Url = "http://127.0.0.1/kept";
            var removed = SettingsController.CreateNewPageSettingInstance();
            removed.Url = "http://127.0.0.1/removed";
            // Saving by Id writes that one page to the file.
            SettingsController.Save(kept.Id);
            SettingsController.Save(removed.Id);
            var beforeRemove = ClipWindowTests.Define();

            kept.Url = "http://127.0.0.1/changed";
            // Save without an Id leaves the in-memory URL change out of the file.
            SettingsController.Save();
            Assert.DoesNotContain("changed", ClipWindowTests.Define());

            // Passing true removes the page both from memory and from the file.
            SettingsController.Save(removed.Id, true);

            Assert.Equal(new[] { kept }, SettingsController.PageSettings);
            Assert.DoesNotContain("removed", ClipWindowTests.Define());
            Assert.Contains("<Url>http://127.0.0.1/kept</Url>", ClipWindowTests.Define());
            // The backup holds the file as it was just before the removal.
            Assert.Equal(beforeRemove, File.ReadAllText(Path.Combine(SettingsController.SettingDir, "define.xml.bak")));
        }

        [Fact]
        public void Text_resources_fall_back_to_the_default_language_and_turn_escaped_line_breaks_into_new_lines()
        {
            TextResourceManager.Init("ja-JP");
            Assert.Equal("確認", TextResourceManager.CommonDefine.GetTextById("Confirm"));

            // fr-FR has no text of its own here, so lookups fall back to the English default.
            TextResourceManager.Init("fr-FR");
            Assert.Equal("Confirm", TextResourceManager.CommonDefine.GetTextById("Confirm"));
            // An escaped line break in the resource text becomes Environment.NewLine.
            Assert.Contains("\"Register\"." + Environment.NewLine + "The part", TextResourceManager.GetDefineByFunction("CaptureForm").GetTextById("GuideMessage"));
        }

        [Fact]
        public void Script_chooser_lists_only_functions_without_parameters_and_preselects_the_saved_one()
        {
            TestEnv.Start();
            Directory.CreateDirectory(EnvInfoEntity.JavaScriptDirectory);
            var file = Path.Combine(EnvInfoEntity.JavaScriptDirectory, "rules.js");
            // Only named functions declared with empty parentheses count. First, the spaced form
            // of last, and last again are listed, so the duplicate name is kept. withArgument, the
            // anonymous function and the commented line are left out.
            File.WriteAllText(file, "function first() {}\nfunction withArgument(x) {}\nvar f = function() {};\n// function old()\nfunction  last ( ) {}\nfunction last() {}\n");

            var form = new JavaScriptManageForm(file, "last");
            form.Show();

            var functions = TestEnv.Field<ComboBox>(form, "cmbFunctions");
            Assert.Equal(new object[] { "first", "last", "last" }, functions.Items.Cast<object>());
            // The saved function name passed to the constructor is preselected.
            Assert.Equal("last", functions.SelectedItem);
            form.Close();
        }

        [Theory]
        [InlineData(0, 0, 0, 0)]
        [InlineData(30, 30, 500, 500)]
        [InlineData(150, 120, 0, 0)]
        [InlineData(45, 60, 0, 0)]
        public void Page_settings_window_reads_and_writes_back_the_reload_span_and_scroll_delay(int span, int savedSpan, int delay, int savedDelay)
        {
            TestEnv.Start();
            // Each row gives a span and a delay and what the window writes back. A span of 30 or 0
            // stays, 150 becomes 120 and 45 becomes 0, while a delay of 500 stays.
            var setting = new PageSetting { Url = "http://127.0.0.1/", Zoom = 100, AutoReloadSpanSeconds = span, ScrollDelayMilliSec = delay };
            var form = new BrowserSettingForm(setting);
            form.Show();

            using (new TestEnv.MessageBoxAnswerer("OK"))
                TestEnv.Field<Button>(form, "btnOk").PerformClick();

            Assert.Equal(savedSpan, form.ResultSetting.AutoReloadSpanSeconds);
            Assert.Equal(savedDelay, form.ResultSetting.ScrollDelayMilliSec);
            // The passed setting keeps its span, so the window's edits land only in ResultSetting.
            Assert.Equal(span, setting.AutoReloadSpanSeconds);
        }

        [Fact]
        public void Position_box_reports_a_new_position_only_when_it_changed()
        {
            // Id 7 and top 10 come back in the event, as the last assertion shows.
            var box = new ToolStripPositionBox(7, 10, 20, "http://127.0.0.1/", "page");
            PositionValueChangedEventArgs raised = null;
            box.PositionValueChanged += (s, e) => raised = e;

            // OK with unchanged values raises no event.
            TestEnv.Call(box.PositionBoxControl, "btnOk_Click", null, EventArgs.Empty);
            Assert.Null(raised);

            TestEnv.Field<NumericUpDown>(box.PositionBoxControl, "numUpDownLeft").Value = -30;
            TestEnv.Call(box.PositionBoxControl, "btnOk_Click", null, EventArgs.Empty);
            // After left changes to -30, OK raises the event with the same Id and top and the
            // negative left.
            Assert.Equal(new[] { 7, 10, -30 }, new[] { raised.Id, raised.NewTop, raised.NewLeft });
        }
    }
}
