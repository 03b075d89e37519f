/*
 * Exercises the capture window, which loads a test page and freezes it into a picture on Capture.
 * The user then drags a rectangle on that picture and either registers it as a new saved page or
 * copies it to the clipboard. Drag feeds mouse-down and mouse-move events straight to the picture
 * handlers, so no real mouse input is needed. Each later drag replaces the earlier selection.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.ApplicationManage;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.ExtendedControls;
using Xunit;

namespace PriveTor.App.WebPageClipper.Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// Starts a fresh run and waits until the window title ends with the page title, which
        /// shows the page has loaded before any capture.
        /// </summary>
        private static CaptureForm OpenCapture(string title)
        {
            TestEnv.Start();
            var form = new CaptureForm(TestEnv.Page(title), false);
            form.Show();
            TestEnv.PumpUntil(() => form.Text.EndsWith(title));
            return form;
        }

        /// <summary>
        /// A selection is made by a press at one corner and a left-button move to the other; no
        /// mouse-up is sent.
        /// </summary>
        private static void Drag(CaptureForm form, Point from, Point to)
        {
            var picture = TestEnv.Field<PictureBoxEx>(form, "picCapture");
            TestEnv.Call(form, "picCapture_MouseDown", picture, new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            TestEnv.Call(form, "picCapture_MouseMove", picture, new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
        }

        [Fact]
        public void Capture_drag_and_register_save_the_rectangle_as_a_page_and_open_its_clip_window()
        {
            var form = OpenCapture("capture me");
            var browser = TestEnv.Field<WebBrowserEx>(form, "webBrowser");
            // Scrolling first lets the test check that the saved scroll position adds the page
            // offset to the rectangle.
            browser.Document.Window.ScrollTo(0, 40);

            TestEnv.Field<ToolStripButton>(form, "tsBtnCapture").PerformClick();
            var picture = TestEnv.Field<PictureBoxEx>(form, "picCapture");
            Assert.Equal(browser.Size, picture.Image.Size);
            Drag(form, new Point(50, 50), new Point(60, 60));
            // This second drag replaces the first and runs backwards, so the rectangle is
            // normalised: corners (130,90) and (10,20) give top-left (10,20) and a size of 120 by
            // 70.
            Drag(form, new Point(130, 90), new Point(10, 20));
            var topLeft = picture.PointToScreen(new Point(10, 20));
            TestEnv.Field<ToolStripButton>(form, "tsBtnRegist").PerformClick();

            var setting = SettingsController.PageSettings.Single();
            Assert.Equal(browser.Url.ToString(), setting.Url);
            Assert.Equal("capture me", setting.Title);
            // The clip window opens where the rectangle sat on screen.
            Assert.Equal(topLeft, setting.WindowPosition);
            Assert.Equal(new Size(120, 70), setting.WindowSize);
            // ScrollTo is the rectangle's top-left plus the page scroll: (10, 20 + 40) gives (10,
            // 60).
            Assert.Equal(new Point(10, 60), setting.ScrollTo);
            Assert.Equal(100, setting.Zoom);
            Assert.Contains("<DocumentTitle>capture me</DocumentTitle>", File.ReadAllText(Path.Combine(SettingsController.SettingDir, "define.xml")));
            // Registering adds the new window last in the manager list, and that window holds the
            // very same PageSetting object.
            var window = BrowserWindowManager.BrowserWindowList.Last();
            Assert.Same(setting, window.PageSetting);
            Assert.True(window.IsActive);
            // A successful register closes the capture window.
            Assert.True(form.IsDisposed);
            window.CloseWindow();
        }

        [Fact]
        public void Register_without_a_rectangle_says_so_and_writes_nothing()
        {
            var form = OpenCapture("nothing selected");
            // Kept so the test can prove that a refused register leaves the define file unchanged,
            // byte for byte.
            var define = File.ReadAllText(Path.Combine(SettingsController.SettingDir, "define.xml"));
            TestEnv.Field<ToolStripButton>(form, "tsBtnCapture").PerformClick();

            using (var answer = new TestEnv.MessageBoxAnswerer("OK"))
            {
                TestEnv.Field<ToolStripButton>(form, "tsBtnRegist").PerformClick();
                Assert.Equal(new[] { "No part is selected." }, answer.Texts);
            }

            Assert.Empty(SettingsController.PageSettings);
            Assert.Equal(define, File.ReadAllText(Path.Combine(SettingsController.SettingDir, "define.xml")));
            // After the refusal the capture window stays open, so the user can still select a
            // part.
            Assert.False(form.IsDisposed);
            form.Close();
        }

        [Fact]
        public void Copy_puts_the_selected_part_on_the_clipboard()
        {
            var form = OpenCapture("copy me");
            TestEnv.Field<ToolStripButton>(form, "tsBtnCapture").PerformClick();
            Drag(form, new Point(10, 10), new Point(50, 40));
            Clipboard.Clear();

            // Copy places the region dragged from (10,10) to (50,40) on the clipboard as an image.
            TestEnv.Field<ToolStripButton>(form, "tsBtnCopy").PerformClick();

            Assert.True(Clipboard.ContainsImage());

            // A selection no wider than its two border lines holds no image to copy.
            Drag(form, new Point(10, 10), new Point(13, 40));
            Clipboard.Clear();
            TestEnv.Field<ToolStripButton>(form, "tsBtnCopy").PerformClick();
            Assert.False(Clipboard.ContainsImage());
            form.Close();
        }
    }
}
