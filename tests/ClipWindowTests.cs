/*
 * Opens saved pages in clip windows the way the program does. It checks how a window places
 * itself, scrolls, runs its page script, reloads and shows its tool strip, and how user changes
 * are written back to the define file. OpenClip creates a PageSetting through SettingsController,
 * saves it, hands it to BrowserWindowManager and waits for the page title. Entity finds the
 * manager's entry for a window through the PageSetting the form holds privately. Define reads the
 * define file, and other test classes use it to check what was saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.ApplicationManage;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.ExtendedControls;
using PriveTor.App.WebPageClipper.UserControls;
using Xunit;

namespace PriveTor.App.WebPageClipper.Tests
{
    public class ClipWindowTests
    {
        /// <summary>Registers a saved page and opens its clip window as the program does.</summary>
        public static BrowsForm OpenClip(string title, Action<PageSetting> set = null, bool start = true)
        {
            // Passing start as false lets a test open a second clip window without calling
            // TestEnv.Start again.
            if (start)
                TestEnv.Start();
            // These values place the window at (200,150) with a size of 500 by 120, scrolled to
            // (5,30); set can override any of them before the save.
            var setting = SettingsController.CreateNewPageSettingInstance();
            setting.Url = TestEnv.Page(title);
            setting.Zoom = 100;
            setting.WindowPosition = new Point(200, 150);
            setting.WindowSize = new Size(500, 120);
            setting.ScrollTo = new Point(5, 30);
            set?.Invoke(setting);
            // The setting is saved by its Id before the window opens, so the define file already
            // holds the page.
            SettingsController.Save(setting.Id);
            BrowserWindowManager.AddNewFormState(setting, true);
            // The window just opened is the last BrowsForm among the open forms.
            var form = Application.OpenForms.OfType<BrowsForm>().Last();
            // Waits until the window title differs from the saved title, which is the sign that
            // the page has loaded.
            TestEnv.PumpUntil(() => form.ActiveTitle != setting.Title);
            return form;
        }

        public static string Define()
        {
            return File.ReadAllText(Path.Combine(SettingsController.SettingDir, "define.xml"));
        }

        private static BrowserWindowEntity Entity(BrowsForm form)
        {
            // Matches by reference on the private _setting field; Single throws if no entry, or
            // more than one, holds it.
            return BrowserWindowManager.BrowserWindowList.Single(w => w.PageSetting == TestEnv.Field<PageSetting>(form, "_setting"));
        }

        [Fact]
        public void Clip_window_shows_its_page_at_the_saved_place_and_size_scrolled_to_the_saved_position()
        {
            var form = OpenClip("clip page");

            Assert.Equal("clip page", Entity(form).PageTitle);
            Assert.Equal(new Point(200, 150), form.Location);
            // The saved size is the client area and the window has no border, so the page fills
            // exactly the saved rectangle.
            Assert.Equal(new Size(500, 120), form.ClientSize);
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            Assert.False(form.TopMost);
            var root = TestEnv.Field<WebBrowserEx>(form, "webBrowser").Document.GetElementsByTagName("HTML")[0];
            // Scroll offsets are read from the HTML element.
            Assert.Equal(new Point(5, 30), new Point(root.ScrollLeft, root.ScrollTop));
            form.Close();
        }

        [Fact]
        public void After_the_scroll_delay_the_page_is_scrolled_and_its_script_runs_and_the_zoom_refusal_reaches_the_error_handler()
        {
            // The script file lives in a fresh folder. Its one function prepends a marker to the
            // document title, so the test can see that it ran.
            var script = Path.Combine(TestEnv.NewFolder(), "mark.js");
            File.WriteAllText(script, "function mark() { document.title = \"[mark] \" + document.title; }");
            Exception handled = null;
            System.Threading.ThreadExceptionEventHandler handler = (s, e) => handled = e.Exception;
            // The zoom refusal is raised on the UI thread and reaches Application.ThreadException,
            // where the handler records it. The finally block removes the handler so no later test
            // sees it.
            Application.ThreadException += handler;
            try
            {
                // A 300 ms delay defers scrolling and the script call until after the load.
                var form = OpenClip("delayed", s => { s.ScrollDelayMilliSec = 300; s.JavaScriptFile = script; s.JavaScriptFunction = "mark"; });

                TestEnv.PumpUntil(() => handled != null);
                Assert.IsType<NotSupportedException>(handled);
                // The window title follows the document title, so the marker shows that the named
                // function was called.
                Assert.Equal("[mark] delayed", form.Text);
                var root = TestEnv.Field<WebBrowserEx>(form, "webBrowser").Document.GetElementsByTagName("HTML")[0];
                Assert.Equal(new Point(5, 30), new Point(root.ScrollLeft, root.ScrollTop));
                form.Close();
            }
            finally
            {
                Application.ThreadException -= handler;
            }
        }

        [Fact]
        public void Tool_strip_shows_on_mouse_over_and_toggles_with_alt_otherwise()
        {
            var form = OpenClip("menu");
            var browser = TestEnv.Field<WebBrowserEx>(form, "webBrowser");
            var strip = TestEnv.Field<ToolStrip>(form, "toolStrip");
            // The strip starts hidden so that each step can show a visible change.
            strip.Visible = false;

            ApplicationSetting.IsMenuShowOnMouseOver = true;
            // With mouse-over on, a plain mouse move over the browser shows the strip.
            TestEnv.Call(browser, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            Assert.True(strip.Visible);

            ApplicationSetting.IsMenuShowOnMouseOver = false;
            // Another window (the settings dialog in a run) takes the keyboard focus; a press on
            // the page gives it back to the browser, so that Alt reaches it.
            using (var other = new Form())
            {
                other.Show();
                TestEnv.PumpUntil(() => !browser.Focused);
            }
            TestEnv.Call(browser, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.True(browser.Focused);
            // Builds a key-down window message for the browser handle and passes it with Keys.Alt
            // to ProcessCmdKey, the way a real Alt press arrives.
            var altKey = new object[] { Message.Create(browser.Handle, 0x0104, IntPtr.Zero, IntPtr.Zero), Keys.Alt };
            // ProcessCmdKey reports the key as handled and toggles the strip, which was visible,
            // to hidden.
            Assert.True((bool)TestEnv.Call(browser, "ProcessCmdKey", altKey));
            Assert.False(strip.Visible);
            // ApplicationSetting is static, so the test puts the setting back for later tests.
            ApplicationSetting.IsMenuShowOnMouseOver = true;
            form.Close();
        }

        [Fact]
        public void Moving_zooming_and_top_most_are_kept_in_the_define_file_and_the_window()
        {
            var form = OpenClip("changes");
            // The move label's hosted control handles the drag.
            var label = TestEnv.Field<ToolStripMoveLabel>(form, "tsMoveLabel").HostingControl;

            TestEnv.Call(label, "pictureBox1_MouseDown", label, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            // A drag from (2,2) to (22,12) moves the window by (20,10), so (200,150) becomes
            // (220,160), and this is written to the file at once.
            TestEnv.Call(label, "pictureBox1_MouseMove", label, new MouseEventArgs(MouseButtons.Left, 0, 22, 12, 0));
            Assert.Contains("<Position x=\"220\" y=\"160\" />", Define());

            // The engine here refuses zoom (see README.md): the value is kept and the call is made.
            Assert.Throws<NotSupportedException>(() => TestEnv.Field<ToolStripZoomInput>(form, "tsZoomInput").HostingControl.Value = 150);
            Assert.Contains("zoom=\"150\"", Define());

            // Checking top most sets the form's TopMost and saves the flag.
            TestEnv.Field<ToolStripCheckBox>(form, "tsTopMost").HostingControl.Checked = true;
            Assert.True(form.TopMost);
            Assert.Contains("topMost=\"true\"", Define());
            form.Close();
        }

        [Fact]
        public void Auto_reload_loads_the_page_again_at_the_saved_span()
        {
            var form = OpenClip("reload", s => s.AutoReloadSpanSeconds = 30);
            var timer = TestEnv.Field<Timer>(form, "reloadTimer");
            Assert.True(timer.Enabled);
            // The span is in seconds and the timer interval in milliseconds, so 30 becomes 30000.
            Assert.Equal(30000, timer.Interval);
            int loads = 0;
            TestEnv.Field<WebBrowserEx>(form, "webBrowser").Navigated += (s, e) => loads++;

            // Calling the tick handler directly avoids waiting 30 seconds; one tick causes exactly
            // one navigation.
            TestEnv.Call(form, "reloadTimer_Tick", timer, EventArgs.Empty);

            TestEnv.PumpUntil(() => loads == 1);
            form.Close();
        }

        [Fact]
        public void Close_keeps_the_page_registered_and_remove_takes_it_out_after_confirmation()
        {
            var closed = OpenClip("closed page");
            var closedEntity = Entity(closed);
            // The strip is made visible so its hosted buttons are visible too and their
            // PerformClick takes effect.
            TestEnv.Field<ToolStrip>(closed, "toolStrip").Visible = true;
            TestEnv.Field<UserControls.ToolStripButton>(closed, "tsBtnClose").HostingControl.PerformClick();
            TestEnv.PumpUntil(() => closed.IsDisposed);
            // Closing only deactivates the entry: it stays in the manager list and its URL stays
            // in the define file.
            Assert.False(closedEntity.IsActive);
            Assert.Contains(closedEntity, BrowserWindowManager.BrowserWindowList);
            Assert.Contains(closedEntity.PageSetting.Url, Define());

            var removed = OpenClip("removed page");
            var removedEntity = Entity(removed);
            TestEnv.Field<ToolStrip>(removed, "toolStrip").Visible = true;
            // Remove asks once for confirmation, and answering OK lets it go ahead.
            using (var answer = new TestEnv.MessageBoxAnswerer("OK"))
            {
                TestEnv.Field<UserControls.ToolStripButton>(removed, "tsBtnRemove").HostingControl.PerformClick();
                Assert.Equal(new[] { "Remove this page?" }, answer.Texts);
            }
            TestEnv.PumpUntil(() => removed.IsDisposed);
            // After removal the page is gone from the manager list, from the page settings and
            // from the define file.
            Assert.DoesNotContain(removedEntity, BrowserWindowManager.BrowserWindowList);
            Assert.DoesNotContain(removedEntity.PageSetting, SettingsController.PageSettings);
            Assert.DoesNotContain(removedEntity.PageSetting.Url, Define());
        }
    }
}
