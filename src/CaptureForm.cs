/*
 * Shows a web page in a browser control, turns the visible page into an image and lets the user
 * drag a rectangle on it, then saves that area as a new page setting and opens a clip window for
 * it. SetPreviewMode switches between two modes: browsing, with the browser, navigation buttons
 * and address bar, and preview, with the captured picture and the Register, Copy and Close
 * buttons. The picture is shown in place of the browser, so its coordinates line up with the page
 * as it was when captured. _dragStart is set on mouse down and read on every move while the left
 * button is held. Registering reads the selection, the current scroll offsets and the document,
 * saves the setting and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.ApplicationManage;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.Misc;
using PriveTor.App.WebPageClipper.Properties;

namespace PriveTor.App.WebPageClipper
{
    /// <summary>
    /// 取込画面。ページを表示して画像として取り込み、選択した範囲をクリップとして登録する。
    /// </summary>
    public partial class CaptureForm : Form
    {
        /// <summary>
        /// Set by SetupFormByCulture; DocumentCompleted and the register warning read it, so it
        /// must be loaded before the first page finishes.
        /// </summary>
        private TextResourceEntity _textResource;

        /// <summary>
        /// ドラッグ開始位置 (プレビュー画像上の座標)
        /// </summary>
        private Point _dragStart;

        public CaptureForm(string startUrl, bool showGuideMessage)
        {
            InitializeComponent();
            // Runs before the first Navigate, so _textResource is ready by the time
            // DocumentCompleted fires.
            SetupFormByCulture();

            pnlGuide.Visible = showGuideMessage;
            // The form always opens in browsing mode, and the back and forward buttons start
            // disabled because the history is still empty.
            SetPreviewMode(false);
            UpdateNavigationButtons();

            txtUrl.Text = startUrl;
            webBrowser.Navigate(startUrl);
        }

        #region ブラウザ操作
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            txtUrl.Text = webBrowser.Url.ToString();
            // For example, a page titled "News" gives the window title text followed by " - News".
            Text = _textResource.GetTextById("WindowTitle") + " - " + webBrowser.DocumentTitle;
            UpdateNavigationButtons();
        }

        private void UpdateNavigationButtons()
        {
            tsBtnBack.Enabled = webBrowser.CanGoBack;
            // The button's look comes from separate enabled and disabled images, so the image is
            // swapped along with Enabled.
            tsBtnBack.Image = webBrowser.CanGoBack ? Resources.navi_back_enable : Resources.navi_back_disable;
            tsBtnForward.Enabled = webBrowser.CanGoForward;
            tsBtnForward.Image = webBrowser.CanGoForward ? Resources.navi_forward_enable : Resources.navi_forward_disable;
        }

        private void tsBtnBack_Click(object sender, EventArgs e)
        {
            webBrowser.GoBack();
        }

        private void tsBtnForward_Click(object sender, EventArgs e)
        {
            webBrowser.GoForward();
        }

        private void tsBtnHome_Click(object sender, EventArgs e)
        {
            // Home goes to the configured start address, not to the startUrl given to the
            // constructor.
            txtUrl.Text = ApplicationSetting.CaptureStartUrl;
            webBrowser.Navigate(ApplicationSetting.CaptureStartUrl);
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            webBrowser.Navigate(txtUrl.Text);
        }

        private void txtUrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key from being passed on to the text box once it has been used
                // to navigate.
                e.SuppressKeyPress = true;
                webBrowser.Navigate(txtUrl.Text);
            }
        }

        private void btnCloseGuide_Click(object sender, EventArgs e)
        {
            pnlGuide.Visible = false;
        }
        #endregion

        #region 取込と範囲選択
        private void tsBtnCapture_Click(object sender, EventArgs e)
        {
            // 表示中のページを画像にして、ブラウザと同じ位置に重ねる
            picCapture.Image = webBrowser.GetCaptureImage();
            SetPreviewMode(true);
        }

        private void tsBtnClosePreview_Click(object sender, EventArgs e)
        {
            SetPreviewMode(false);
        }

        /// <summary>
        /// Each control belongs to exactly one mode: true hides the browser and its navigation and
        /// shows the picture with the Register, Copy, Close and guide items, and false does the
        /// reverse.
        /// </summary>
        private void SetPreviewMode(bool preview)
        {
            picCapture.Visible = preview;
            webBrowser.Visible = !preview;
            tsBtnBack.Visible = !preview;
            tsBtnForward.Visible = !preview;
            tsBtnHome.Visible = !preview;
            pnlAddress.Enabled = !preview;
            tsBtnCapture.Visible = !preview;
            tsBtnRegist.Visible = preview;
            tsBtnCopy.Visible = preview;
            tsBtnClosePreview.Visible = preview;
            tsLblSelectGuide.Visible = preview;
        }

        private void picCapture_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a selection, so a right-click leaves the current
            // rectangle in place.
            if (e.Button != MouseButtons.Left)
                return;

            // 新しいドラッグは前の選択を置き換える
            picCapture.UnSelect();
            _dragStart = e.Location;
        }

        private void picCapture_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // The old rectangle is cleared first, so only the one for the current mouse position
            // remains.
            picCapture.UnSelect();
            // The rectangle is normalized so that dragging up or left still gives a positive size;
            // for example, a start at (100,80) and the mouse at (40,120) give
            // Rectangle(40,80,60,40).
            picCapture.SelectRectangle(new Rectangle(
                Math.Min(_dragStart.X, e.X), Math.Min(_dragStart.Y, e.Y),
                Math.Abs(e.X - _dragStart.X), Math.Abs(e.Y - _dragStart.Y)));
        }

        private void tsBtnCopy_Click(object sender, EventArgs e)
        {
            picCapture.CopySelectedImageToClipboard();
        }

        /// <summary>
        /// 選択範囲をページ設定として登録し、クリップウィンドウを開く
        /// </summary>
        private void tsBtnRegist_Click(object sender, EventArgs e)
        {
            var rect = picCapture.SelectedRectangle;
            // A click without a drag, or no selection at all, gives a width or height of 0; the
            // user is warned and the form stays open.
            if (rect.Width < 1 || rect.Height < 1)
            {
                MessageBox.Show(this, _textResource.GetTextById("Error.NotSelected"),
                    TextResourceManager.CommonDefine.GetTextById("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 選択範囲の左上がページ内のどこにあたるかは、現在のスクロール位置に足して求める
            var root = webBrowser.Document.GetElementsByTagName("HTML")[0];
            var body = webBrowser.Document.Body;

            var setting = SettingsController.CreateNewPageSettingInstance();
            setting.Url = webBrowser.Url.ToString();
            setting.Title = webBrowser.DocumentTitle;
            // The selection's top-left corner in screen coordinates, so the clip window can open
            // over the same spot.
            setting.WindowPosition = picCapture.PointToScreen(rect.Location);
            setting.WindowSize = rect.Size;
            // Both the root element's and the body's offsets are added, so the scroll counts
            // whichever of the two reports it. For example, a selection at (10,20) on a page
            // scrolled down by 300 gives ScrollTo (10,320).
            setting.ScrollTo = new Point(
                rect.X + root.ScrollLeft + body.ScrollLeft,
                rect.Y + root.ScrollTop + body.ScrollTop);
            // Every new setting starts at zoom 100.
            setting.Zoom = 100;

            // The setting is saved under its Id before it is handed to the window manager, and the
            // capture form closes at once.
            SettingsController.Save(setting.Id);
            BrowserWindowManager.AddNewFormState(setting, true);
            Close();
        }
        #endregion

        /// <summary>
        /// All visible texts come from the "CaptureForm" text set, looked up by ID, and the window
        /// title is set again after each page load.
        /// </summary>
        private void SetupFormByCulture()
        {
            _textResource = TextResourceManager.GetDefineByFunction("CaptureForm");
            Text = _textResource.GetTextById("WindowTitle");
            lblGuide.Text = _textResource.GetTextById("GuideMessage");
            tsBtnBack.ToolTipText = _textResource.GetTextById("tsBtnBack");
            tsBtnForward.ToolTipText = _textResource.GetTextById("tsBtnForward");
            tsBtnHome.ToolTipText = _textResource.GetTextById("tsBtnHome");
            btnGo.Text = _textResource.GetTextById("btnGo");
            tsBtnCapture.Text = _textResource.GetTextById("tsBtnCapture");
            tsBtnRegist.Text = _textResource.GetTextById("tsBtnRegist");
            tsBtnCopy.Text = _textResource.GetTextById("tsBtnCopy");
            tsBtnClosePreview.Text = _textResource.GetTextById("tsBtnClosePreview");
            tsLblSelectGuide.Text = _textResource.GetTextById("tsLblSelectGuide");
        }
    }
}
