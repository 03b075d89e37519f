/*
 * Runs the app from a hidden form whose only visible part is the tray icon and its menu. Load
 * first initializes the application controller, then puts culture-specific text on the menu,
 * starts a background update check and starts a watcher for power events. The three window
 * submenus are rebuilt from BrowserWindowManager.BrowserWindowList each time they open. Each item
 * keeps its window in Tag, so its handler finds the window without capturing the loop variable.
 * Both Exit and form closing stop and dispose the power watcher.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Threading.Tasks;

using PriveTor.App.WebPageClipper.ApplicationManage;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.JSLibrary;
using PriveTor.App.WebPageClipper.Misc;
using PriveTor.App.WebPageClipper.Misc.UpdateCheck;
using PriveTor.App.WebPageClipper.Properties;
using PriveTor.App.WebPageClipper.UserControls;


namespace PriveTor.App.WebPageClipper
{
    public partial class StartUpForm : Form
    {
        /// <summary>
        /// Set by SetupFormByCulture during Load and read later when the top-most and position
        /// submenus open, so those handlers rely on Load having run.
        /// </summary>
        private TextResourceEntity _textResource;
        /// <summary>
        /// Kept so that a newer notice replaces the open one instead of stacking beside it.
        /// </summary>
        private LatestVersionNotifyForm _versionNotifyForm;
        /// <summary>
        /// Kept so that repeated clicks on version info reuse an About box that is already open.
        /// </summary>
        private AboutBox _aboutBox;
        /// <summary>
        /// Created in Load. The null checks in the closing and Exit paths cover a close that
        /// happens before Load.
        /// </summary>
        private ManagementEventWatcher _eventWatcher;

        #region Constructor
        public StartUpForm()
        {
            InitializeComponent();

            // Replaces the fixed tray text from the designer with the product name.
            notifyIcon.Text = Application.ProductName;

            // Zero size, no border and Visible false keep this form from ever showing, so the tray
            // icon is the only surface.
            Visible = false;
            FormBorderStyle = FormBorderStyle.None;
            Size = new Size(0, 0);
        }
        #endregion

        #region FormEvents
        private void StartUpForm_Load(object sender, EventArgs e)
        {
            // アプリケーションの初期処理
            ApplicationController.Initialize();

            // 画面の各部を選択された言語にあわせて切り替え
            SetupFormByCulture();

            // 見えなくする
            Visible = false;

            // 最新バージョンの確認
            DoApplicationUpdateCheck();

            // スリープからの復帰を受け取るためのWatcher
            _eventWatcher = new ManagementEventWatcher();
            // EventArrived is raised on a watcher thread rather than the UI thread, so the resume
            // notification runs there too.
            _eventWatcher.Query =
                new WqlEventQuery("Win32_PowerManagementEvent");
            _eventWatcher.EventArrived +=
                new EventArrivedEventHandler(eventWatcher_EventArrived);
            _eventWatcher.Start();
        }

        private void eventWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            // Any event type other than the one handled below is ignored.
            int eventType = Convert.ToInt32(e.NewEvent.Properties["EventType"].Value);

            switch (eventType)
            {
                case 7:	// スリープから復帰したときのイベント
                    BrowserWindowManager.NotifyResumeFromSleep();
                    break;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Errors from Stop or Dispose are swallowed so that closing goes on. This also covers
            // a watcher that Exit has already disposed.
            if (_eventWatcher != null)
            {
                try
                {
                    _eventWatcher.Stop();
                    _eventWatcher.Dispose();
                }
                catch
                { 
                    
                }
            }

        }

        private void DoApplicationUpdateCheck()
        {
            // GetNewVersionInfo runs on a pool thread, and the continuation also runs off the UI
            // thread. The version check setting is read only after the fetch, so the fetch always
            // runs and only the notice is suppressed.
            Task.Factory.StartNew<VersionInfo>(new UpdateChecker().GetNewVersionInfo)
                .ContinueWith((r) =>
                {
                    // キャンセルされていた場合か、途中でエラーになっていた場合は、ここまで
                    if (!r.IsCompleted || r.IsCanceled || r.IsFaulted)
                        return;

                    VersionInfo info = r.Result;

                    // A null result means there is no newer version to show.
                    if (info == null)
                        return;

                    // 自動更新チェック設定が無効であれば、ここまで
                    if (!ApplicationSetting.IsCheckLatestVersion)
                        return;

                    if (this.InvokeRequired)
                    {
                        // Invoke blocks the continuation until the notice has been created on the
                        // UI thread.
                        Invoke(new Action<VersionInfo>(ShowLatestVersionNotifyForm), info);
                    }
                    else
                    {
                        ShowLatestVersionNotifyForm(info);
                    }
                });
        }

        private void ShowLatestVersionNotifyForm(VersionInfo versionInfo)
        {
            // The earlier notice is closed and disposed first. The IsDisposed check skips one the
            // user has already closed.
            if (_versionNotifyForm != null && !_versionNotifyForm.IsDisposed)
            {
                _versionNotifyForm.Close();
                _versionNotifyForm.Dispose();
            }

            _versionNotifyForm = new LatestVersionNotifyForm(versionInfo);
            // TopMost keeps the notice above the page windows, which can themselves be top-most.
            _versionNotifyForm.TopMost = true;
            _versionNotifyForm.Show();
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // A value that matches neither case does nothing.
            switch (ApplicationSetting.DoubleClickAction)
            {
                case TrayAction.StartNewCapture:
                    ApplicationController.ShowCaptureForm(ApplicationSetting.CaptureStartUrl);
                    break;
                case TrayAction.AllToFront:
                    BrowserWindowManager.BringToFrontAllForms();
                    break;
            }
        }

        #endregion

        #region TrayMenu events
        private void tsItemExit_Click(object sender, EventArgs e)
        {
            // The icon is hidden before Exit so that it leaves the tray along with the process.
            notifyIcon.Visible = false;
            
            if (_eventWatcher != null)
            {
                try
                {
                    _eventWatcher.Stop();
                    _eventWatcher.Dispose();
                }
                catch
                { 
                }
            }

            // Exit closes the forms, which runs OnFormClosing again on the already disposed
            // watcher inside its try block.
            Application.Exit();
        }

        private void tsItemNewCapture_Click(object sender, EventArgs e)
        {
            ApplicationController.ShowCaptureForm(ApplicationSetting.CaptureStartUrl);
        }

        private void tsItemAppSetting_Click(object sender, EventArgs e)
        {
            // The modal dialog is disposed as soon as it returns.
            using (AppSettingForm appSettingForm = new AppSettingForm())
            {
                appSettingForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Not wired by the designer. It is attached to the first item each time the top-most
        /// submenu is built.
        /// </summary>
        private void tsItemAllWindowToTop_Click(object sender, EventArgs e)
        {
            BrowserWindowManager.BringToFrontAllForms();
        }

        private void tsItemControlWindows_DropDownOpening(object sender, EventArgs e)
        {
            // Clearing also removes the placeholder separator from the designer, which exists so
            // the arrow shows before the submenu is first built.
            tsItemControlWindows.DropDownItems.Clear();

            List<ToolStripMenuItem> itemList = new List<ToolStripMenuItem>();

            foreach (BrowserWindowEntity window in BrowserWindowManager.BrowserWindowList)
            {
                // The icon shows each window's active state at the moment the menu opens.
                Image img = (window.IsActive) ? ImageResource.RecordHS : ImageResource.RecordHS_disable;

                ToolStripMenuItem item = new ToolStripMenuItem(window.PageTitle, img);
                item.Name = "dynamicItem";
                item.AutoToolTip = true;
                item.ToolTipText = window.PageUrl;
                item.Tag = window;
                itemList.Add(item);

                // 動的に生成したイベントハンドラの登録
                // ※動的つけ外しのために敢えて直接登録する
                item.Click += (o, ea) =>
                {
                    ToolStripMenuItem sender = (ToolStripMenuItem)o;
                    BrowserWindowEntity window1 = (BrowserWindowEntity)sender.Tag;

                    sender.Image = (window1.IsActive) ? ImageResource.RecordHS : ImageResource.RecordHS_disable;
                    // Clicking toggles the window: an active window is closed and an inactive one
                    // is shown again.
                    if (window1.IsActive)
                    {
                        window1.CloseWindow();

                    }
                    else
                    {
                        window1.ShowNewWindow();

                    }

                };
            } // foreach

            tsItemControlWindows.DropDownItems.AddRange(itemList.ToArray());
        }

        private void tsItemTopMostWindows_DropDownOpening(object sender, EventArgs e)
        {
            tsItemTopMostWindows.DropDownItems.Clear();

            // 先頭に「すべてのウィンドウを最前面に表示」メニューを作成
            ToolStripMenuItem allWinItem = new ToolStripMenuItem(_textResource.GetTextById("AllWindowToTop"));
            allWinItem.Click += new EventHandler(tsItemAllWindowToTop_Click);
            tsItemTopMostWindows.DropDownItems.Add(allWinItem);

            // 区切り線
            tsItemTopMostWindows.DropDownItems.Add(new ToolStripSeparator());

            List<ToolStripMenuItem> itemList = new List<ToolStripMenuItem>();

            // 最前面化メニュー一覧を作成
            foreach (BrowserWindowEntity window in BrowserWindowManager.BrowserWindowList.Where(w => w.IsActive))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(window.PageTitle);
                item.Name = "dynamicItem";
                item.AutoToolTip = true;
                item.ToolTipText = window.PageUrl;
                item.Tag = window;
                itemList.Add(item);

                // 動的に生成したイベントハンドラの登録
                // ※動的つけ外しのために敢えて直接登録する
                item.Click += (o, ea) =>
                {
                    ToolStripMenuItem sender = (ToolStripMenuItem)o;
                    BrowserWindowEntity window1 = (BrowserWindowEntity)sender.Tag;
                    // Items are rebuilt on each opening, so a window closed since then is not
                    // listed.
                    window1.BringToFront();
                };
            } // foreach

            tsItemTopMostWindows.DropDownItems.AddRange(itemList.ToArray());
        }

        private void tsItemSetPosWindows_DropDownOpening(object sender, EventArgs e)
        {
            tsItemSetPosWindows.DropDownItems.Clear();

            // A plain text item that has no click handler and heads the position boxes.
            tsItemSetPosWindows.DropDownItems.Add(_textResource.GetTextById("tsItemSetPosWindowsDescription"));

            List<ToolStripPositionBox> itemList = new List<ToolStripPositionBox>();

            foreach (BrowserWindowEntity window in BrowserWindowManager.BrowserWindowList)
            {
                // Each box starts from the window's current top and left, together with its
                // setting id, URL and title.
                ToolStripPositionBox item = new ToolStripPositionBox(window.PageSetting.Id, window.ActivePosTop, window.ActivePosLeft, window.PageUrl, window.PageTitle);
                item.Tag = window;
                itemList.Add(item);

                item.PositionValueChanged += (o, ea) =>
                {
                    ToolStripPositionBox sender = (ToolStripPositionBox)o;
                    BrowserWindowEntity window1 = (BrowserWindowEntity)sender.Tag;

                    // Updates the live position first, then the stored setting. Point takes (x,
                    // y), so it gets left and then top: NewTop 100 with NewLeft 200 gives
                    // Point(200, 100).
                    window1.ActivePosTop = ea.NewTop;
                    window1.ActivePosLeft = ea.NewLeft;

                    window1.PageSetting.WindowPosition = new Point(ea.NewLeft, ea.NewTop); 
                    // Saves only this page's setting, by its id.
                    SettingsController.Save(window1.PageSetting.Id,false);
                };
            } // foreach

            tsItemSetPosWindows.DropDownItems.AddRange(itemList.ToArray());
        }

        private void tsItemShowHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page with the shell's default handler for the address.
            Process.Start("http://help.example/webpageclipper/wpc_howto.html");
        }

        private void tsItemVersionInfo_Click(object sender, EventArgs e)
        {
            // Reuses an open box. If Activate throws, a new box replaces it. Otherwise a new box
            // is created and brought to the front.
            if (_aboutBox != null && !_aboutBox.IsDisposed)
            {
                try
                {
                    _aboutBox.Activate();
                }
                catch
                {
                    _aboutBox = new AboutBox();
                    _aboutBox.Show();
                    _aboutBox.BringToFront();
                }
            }
            else
            {
                _aboutBox = new AboutBox();
                _aboutBox.Show();
                _aboutBox.BringToFront();
            }
            
        }
        #endregion

        private void SetupFormByCulture()
        {
            // Loads this form's text set, and each menu label below is replaced by its id from
            // that set.
            _textResource = TextResourceManager.GetDefineByFunction("StartUpForm");

            tsItemNewCapture.Text = _textResource.GetTextById("tsItemNewCapture");
            tsItemTopMostWindows.Text = _textResource.GetTextById("tsItemTopMostWindows");
            tsItemControlWindows.Text = _textResource.GetTextById("tsItemControlWindows");
            tsItemSetPosWindows.Text = _textResource.GetTextById("tsItemSetPosWindows");
            tsItemHelp.Text = _textResource.GetTextById("tsItemHelp");
            tsItemShowHelp.Text = _textResource.GetTextById("tsItemShowHelp");
            tsItemVersionInfo.Text = _textResource.GetTextById("tsItemVersionInfo");
            tsItemAppSetting.Text = _textResource.GetTextById("tsItemAppSetting");
            tsItemExit.Text = _textResource.GetTextById("tsItemExit");
        }


    } // class
} // namespace
