/*
 * Exercises the tray form's menus and double-click, with one saved page open and one saved but not
 * shown. Menus build their items only when they open, so each test calls the DropDownOpening
 * handler by reflection before reading or clicking items. Item clicks and menu handlers run
 * directly, while window ordering and closing take effect through the message loop. For that
 * reason those checks pump until the expected state appears.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.ApplicationManage;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.UserControls;
using Xunit;

namespace PriveTor.App.WebPageClipper.Tests
{
    public class TrayTests
    {
        /// <summary>The tray form with its menu texts, and one shown and one hidden saved page.</summary>
        private static StartUpForm Tray(out BrowserWindowEntity shown, out BrowserWindowEntity hidden)
        {
            ClipWindowTests.OpenClip("shown page");
            var setting = SettingsController.CreateNewPageSettingInstance();
            setting.Url = TestEnv.Page("hidden page");
            setting.Title = "hidden page";
            setting.Zoom = 100;
            setting.WindowPosition = new Point(40, 30);
            SettingsController.Save(setting.Id);
            // Passing false registers the page without showing it, so it sits second in the list
            // after the already open clip.
            BrowserWindowManager.AddNewFormState(setting, false);
            shown = BrowserWindowManager.BrowserWindowList[0];
            hidden = BrowserWindowManager.BrowserWindowList[1];
            var tray = new StartUpForm();
            TestEnv.Call(tray, "SetupFormByCulture");
            return tray;
        }

        private static ToolStripItemCollection Open(StartUpForm tray, string menu)
        {
            var item = TestEnv.Field<ToolStripMenuItem>(tray, menu);
            // Runs the menu's opening handler by reflection so its drop-down items are built
            // before they are read.
            TestEnv.Call(tray, menu + "_DropDownOpening", item, EventArgs.Empty);
            return item.DropDownItems;
        }

        [Fact]
        public void Windows_on_off_lists_every_saved_page_and_a_click_shows_or_closes_it()
        {
            BrowserWindowEntity shown, hidden;
            var tray = Tray(out shown, out hidden);

            var items = Open(tray, "tsItemControlWindows").Cast<ToolStripItem>().ToList();
            // Every saved page is listed in list order, whether open or not.
            Assert.Equal(new[] { "shown page", "hidden page" }, items.Select(i => i.Text));

            // Clicking the hidden page's item opens it at once.
            items[1].PerformClick();
            Assert.True(hidden.IsActive);
            items[0].PerformClick();
            // Closing the shown page takes effect only through the message loop, so the test pumps
            // until it is inactive.
            TestEnv.PumpUntil(() => !shown.IsActive);
            hidden.CloseWindow();
            tray.Dispose();
        }

        [Fact]
        public void Bring_to_front_lists_the_open_windows_and_brings_the_chosen_one_to_the_front()
        {
            BrowserWindowEntity shown, hidden;
            var tray = Tray(out shown, out hidden);
            var other = new Form { Text = "other window" };
            other.Show();
            // The other window must be in front first, so the later check proves the menu moved
            // the page ahead.
            TestEnv.PumpUntil(() => TestEnv.FrontMost("shown page", "other window") == "other window");

            var items = Open(tray, "tsItemTopMostWindows").Cast<ToolStripItem>().ToList();
            // The menu holds the bring-all item and a separator with empty text, then open windows
            // only; the hidden page is not listed.
            Assert.Equal(new[] { "Bring all windows to front", "", "shown page" }, items.Select(i => i.Text));

            items[2].PerformClick();
            TestEnv.PumpUntil(() => TestEnv.FrontMost("shown page", "other window") == "shown page");
            other.Close();
            tray.Dispose();
        }

        [Fact]
        public void Window_position_moves_the_window_and_saves_its_place()
        {
            BrowserWindowEntity shown, hidden;
            var tray = Tray(out shown, out hidden);

            var boxes = Open(tray, "tsItemSetPosWindows").OfType<ToolStripPositionBox>().ToList();
            // The hidden page's box shows 30, the y of the window position saved for it.
            Assert.Equal(new[] { 150, 30 }, boxes.Select(b => b.PositionBoxControl.TopValue));
            TestEnv.Field<NumericUpDown>(boxes[0].PositionBoxControl, "numUpDownTop").Value = 222;
            TestEnv.Field<NumericUpDown>(boxes[0].PositionBoxControl, "numUpDownLeft").Value = 111;
            // The box's OK handler is called by reflection.
            TestEnv.Call(boxes[0].PositionBoxControl, "btnOk_Click", null, EventArgs.Empty);

            Assert.Equal(new Point(111, 222), shown.PageSetting.WindowPosition);
            Assert.Equal(222, shown.ActivePosTop);
            // Left becomes x and top becomes y, so 111 and 222 give Point(111, 222), written to
            // the define and to the active top.
            Assert.Contains("<Position x=\"111\" y=\"222\" />", ClipWindowTests.Define());
            tray.Dispose();
        }

        [Fact]
        public void Double_click_opens_the_capture_window_or_brings_all_windows_to_front_as_set()
        {
            BrowserWindowEntity shown, hidden;
            var tray = Tray(out shown, out hidden);
            ApplicationSetting.CaptureStartUrl = TestEnv.Page("start page");

            var other = new Form { Text = "other window" };
            other.Show();
            TestEnv.PumpUntil(() => TestEnv.FrontMost("shown page", "other window") == "other window");

            // With AllToFront the double-click opens no capture window and brings the page ahead
            // of the other window.
            ApplicationSetting.DoubleClickAction = TrayAction.AllToFront;
            TestEnv.Call(tray, "notifyIcon_DoubleClick", tray, EventArgs.Empty);
            Assert.Empty(Application.OpenForms.OfType<CaptureForm>());
            TestEnv.PumpUntil(() => TestEnv.FrontMost("shown page", "other window") == "shown page");
            other.Close();

            // With StartNewCapture the double-click opens one capture window on CaptureStartUrl,
            // whose title ends with the page's title.
            ApplicationSetting.DoubleClickAction = TrayAction.StartNewCapture;
            TestEnv.Call(tray, "notifyIcon_DoubleClick", tray, EventArgs.Empty);
            var capture = Application.OpenForms.OfType<CaptureForm>().Single();
            TestEnv.PumpUntil(() => capture.Text.EndsWith("start page"));
            capture.Close();
            tray.Dispose();
        }
    }
}
