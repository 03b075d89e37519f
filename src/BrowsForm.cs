/*
 * Keeps a window open on part of a web page, as described by a PageSetting. The constructor
 * applies the setting and navigates to its URL. After each DocumentCompleted, either at once or
 * after a delay timer, the page is scrolled to the saved position, the setting's script runs, the
 * title is updated and the zoom is applied. Toolbar changes to zoom, top-most, window position or
 * the settings dialog are written into that setting and saved with SettingsController.Save and the
 * setting's Id. The toolbar appears on mouse movement or on Alt, depending on an application
 * option.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.ApplicationManage;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.JSLibrary;
using PriveTor.App.WebPageClipper.Misc;
using PriveTor.App.WebPageClipper.Properties;

namespace PriveTor.App.WebPageClipper
{
    /// <summary>
    /// クリップウィンドウ。ページ設定の位置と大きさで、ページの一部を表示し続ける。
    /// </summary>
    public partial class BrowsForm : Form
    {
        private TextResourceEntity _textResource;

        /// <summary>
        /// This is the setting the window reads and writes; every change is saved by passing its Id
        /// to SettingsController.Save.
        /// </summary>
        private PageSetting _setting;

        public BrowsForm(PageSetting setting)
        {
            InitializeComponent();
            // This runs before anything else because it assigns _textResource, which the remove
            // confirmation reads later.
            SetupFormByCulture();

            _setting = setting;
            // Dragging the toolbar's move label moves this form, and the Move events that follow
            // save the new position.
            tsMoveLabel.HostingControl.MoveComponent = this;
            ApplySetting();
            // A Manual start position makes the form use the saved Location set next instead of a
            // default placement.
            StartPosition = FormStartPosition.Manual;
            Location = setting.WindowPosition;
            ClientSize = setting.WindowSize;
            Text = setting.Title;

            // Navigate only starts the load; scrolling, the script and the zoom wait for
            // webBrowser_DocumentCompleted.
            webBrowser.Navigate(setting.Url);
        }

        #region 呼び出し元から使われるメンバー
        /// <summary>
        /// 表示中のページのタイトル
        /// </summary>
        public string ActiveTitle
        {
            // While the page has no title, for example before the first load finishes, the
            // setting's stored title is used.
            get { return string.IsNullOrEmpty(webBrowser.DocumentTitle) ? _setting.Title : webBrowser.DocumentTitle; }
        }

        /// <summary>
        /// 表示中のページのURL
        /// </summary>
        public string ActiveUrl
        {
            // Url is null until the browser has a page, so the configured URL is returned instead.
            get { return webBrowser.Url == null ? _setting.Url : webBrowser.Url.ToString(); }
        }

        /// <summary>
        /// タイマーを止め、ウィンドウの位置と大きさをページ設定に残す
        /// </summary>
        public void DoTerminate()
        {
            reloadTimer.Stop();
            scrollDelayTimer.Stop();
            // Position and size are only copied into the setting here; DoTerminate itself does not
            // call SettingsController.Save.
            _setting.WindowPosition = Location;
            _setting.WindowSize = ClientSize;
        }

        /// <summary>
        /// 他のウィンドウより前面に表示する
        /// </summary>
        public void ShowTopMost()
        {
            // Setting TopMost to true briefly raises the window above others even when the setting
            // has it off; the last line restores the configured value.
            TopMost = true;
            Activate();
            BringToFront();
            TopMost = _setting.WindowTopMost;
        }

        /// <summary>
        /// スリープからの復帰時に、設定に従ってページを更新する
        /// </summary>
        public void DoResumeFromSleep()
        {
            if (_setting.ReloadOnResume)
            {
                webBrowser.Refresh();
            }
        }
        #endregion

        #region 設定の反映
        /// <summary>
        /// 枠線、最前面、スクロールバー、自動更新、ツールバーの値を設定に合わせる
        /// </summary>
        private void ApplySetting()
        {
            FormBorderStyle = _setting.VisibleBorderLine ? FormBorderStyle.FixedSingle : FormBorderStyle.None;
            TopMost = _setting.WindowTopMost;
            webBrowser.ScrollBarsEnabled = _setting.ScrollBarEnabled;

            // The timer is stopped first, so a changed or zero span never leaves the old interval
            // running; a span of 0 or less turns auto reload off. For example, 30 seconds gives an
            // Interval of 30000 ms.
            reloadTimer.Stop();
            if (_setting.AutoReloadSpanSeconds > 0)
            {
                reloadTimer.Interval = _setting.AutoReloadSpanSeconds * 1000;
                reloadTimer.Start();
            }

            // Setting these values can raise ValueChanged and CheckedChanged, but those handlers
            // return early when the value equals the setting, so nothing is saved.
            tsZoomInput.HostingControl.Value = _setting.Zoom;
            tsTopMost.HostingControl.Checked = _setting.WindowTopMost;
        }

        /// <summary>
        /// スクロール位置の調整、スクリプトの実行、表示倍率の設定の順に行う
        /// </summary>
        private void AdjustPage()
        {
            // This is reached only from DocumentCompleted or the delay timer that it starts, so a
            // page has finished loading.
            webBrowser.Document.Window.ScrollTo(_setting.ScrollTo.X, _setting.ScrollTo.Y);
            JavaScriptRunner.Execute(webBrowser.Document, _setting);
            // The title is shown again after the script runs, so it reflects any change the script
            // made to the document title.
            ShowTitle();
            webBrowser.Zoom(_setting.Zoom);
        }

        private void ShowTitle()
        {
            Text = ActiveTitle;
            tsTitle.HostingControl.Text = ActiveTitle;
        }
        #endregion

        #region ブラウザのイベント
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            tsBtnBack.HostingControl.Image = webBrowser.CanGoBack ? ImageResource.navi_back_enable : ImageResource.navi_back_disable;
            tsBtnForward.HostingControl.Image = webBrowser.CanGoForward ? ImageResource.navi_forward_enable : ImageResource.navi_forward_disable;
            ShowTitle();

            // A positive ScrollDelayMilliSec puts AdjustPage off by that many milliseconds; for
            // example, 1500 runs it once, 1.5 s later. A value of 0 or less runs it at once.
            if (_setting.ScrollDelayMilliSec > 0)
            {
                scrollDelayTimer.Interval = _setting.ScrollDelayMilliSec;
                scrollDelayTimer.Start();
            }
            else
            {
                AdjustPage();
            }
        }

        private void scrollDelayTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the work, so it fires only once per completed document.
            scrollDelayTimer.Stop();
            try
            {
                AdjustPage();
            }
            catch (Exception ex)
            {
                // タイマーの例外もアプリケーションのエラーハンドラに渡す
                Application.OnThreadException(ex);
            }
        }

        private void reloadTimer_Tick(object sender, EventArgs e)
        {
            webBrowser.Refresh();
        }

        private void webBrowser_MouseMove(object sender, MouseEventArgs e)
        {
            // In mouse-over mode, any movement over the page shows the toolbar, and the hide timer
            // then checks every 500 ms until the cursor has left.
            if (ApplicationSetting.IsMenuShowOnMouseOver)
            {
                toolStrip.Visible = true;
                menuHideTimer.Start();
            }
        }

        /// <summary>
        /// マウスがウィンドウの外に出たらツールバーを隠す
        /// </summary>
        private void menuHideTimer_Tick(object sender, EventArgs e)
        {
            // Bounds and Cursor.Position are both in screen coordinates for this top-level form,
            // so this tests whether the pointer is still over the window.
            if (!Bounds.Contains(Cursor.Position))
            {
                menuHideTimer.Stop();
                toolStrip.Visible = false;
            }
        }

        private void webBrowser_AltKeyDown(object sender, EventArgs e)
        {
            // Alt toggles the toolbar only when mouse-over mode is off, so the two modes never
            // both change its visibility.
            if (!ApplicationSetting.IsMenuShowOnMouseOver)
            {
                toolStrip.Visible = !toolStrip.Visible;
            }
        }
        #endregion

        #region ツールバーのイベント
        private void BrowsForm_Move(object sender, EventArgs e)
        {
            // 移動ラベルでのドラッグなどで位置が変わったら保存する
            if (Visible && _setting.WindowPosition != Location)
            {
                // The Visible check skips moves made before the form is shown, such as the
                // Location set in the constructor, so they do not trigger a save.
                _setting.WindowPosition = Location;
                SettingsController.Save(_setting.Id);
            }
        }

        private void tsBtnBack_Click(object sender, EventArgs e)
        {
            webBrowser.GoBack();
        }

        private void tsBtnForward_Click(object sender, EventArgs e)
        {
            webBrowser.GoForward();
        }

        private void tsZoomInput_ValueChanged(object sender, EventArgs e)
        {
            var zoom = tsZoomInput.HostingControl.Value;
            // An unchanged value returns here, which covers values pushed from ApplySetting, so
            // only user edits save and re-zoom.
            if (_setting.Zoom == zoom)
                return;

            _setting.Zoom = zoom;
            SettingsController.Save(_setting.Id);
            webBrowser.Zoom(zoom);
        }

        private void tsTopMost_CheckedChanged(object sender, EventArgs e)
        {
            var topMost = tsTopMost.HostingControl.Checked;
            if (_setting.WindowTopMost == topMost)
                return;

            _setting.WindowTopMost = topMost;
            TopMost = topMost;
            SettingsController.Save(_setting.Id);
        }

        private void tsBtnSetting_Click(object sender, EventArgs e)
        {
            using (var form = new BrowserSettingForm(_setting))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;

                // Values from form.ResultSetting are copied into the existing setting object only
                // on OK, so Cancel leaves the setting and the page untouched.
                _setting.CopyValue(form.ResultSetting);
            }
            SettingsController.Save(_setting.Id);
            // ApplySetting updates the border, top-most, scroll bars, reload timer and toolbar
            // values from the copied setting.
            ApplySetting();
            // 読み込み直して、スクロール位置・スクリプト・表示倍率を新しい設定で反映する
            webBrowser.Refresh();
        }

        private void tsBtnRemove_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(
                this,
                _textResource.GetTextById("Question.RemoveConfirm"),
                TextResourceManager.CommonDefine.GetTextById("Confirm"),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Cancel)
                return;

            // The window is dropped from BrowserWindowManager and saved with the extra true
            // argument for this Id before the timers stop and the form closes.
            BrowserWindowManager.RemoveWindow(_setting.Id);
            SettingsController.Save(_setting.Id, true);
            DoTerminate();
            Close();
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
            // Closing this way keeps the setting and only records position and size through
            // DoTerminate.
            DoTerminate();
            Close();
        }
        #endregion

        private void SetupFormByCulture()
        {
            // Text is looked up by control id in the "BrowsForm" group; icon buttons get a
            // tooltip, and labelled items get their Text.
            _textResource = TextResourceManager.GetDefineByFunction("BrowsForm");
            tsBtnBack.ToolTipText = _textResource.GetTextById("tsBtnBack");
            tsBtnForward.ToolTipText = _textResource.GetTextById("tsBtnForward");
            tsTopMost.HostingControl.Text = _textResource.GetTextById("tsTopMost");
            tsBtnSetting.HostingControl.Text = _textResource.GetTextById("tsBtnSetting");
            tsBtnRemove.HostingControl.Text = _textResource.GetTextById("tsBtnRemove");
            tsBtnClose.ToolTipText = _textResource.GetTextById("tsBtnClose");
        }
    }
}
