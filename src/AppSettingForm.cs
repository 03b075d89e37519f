/*
 * Shows a modal settings dialog that copies ApplicationSetting into its controls and, on OK,
 * writes them back and saves through SettingsController. The constructor sets localized captions
 * and fills the language list and the browser-emulation list. The emulation list is cut down by
 * the major version read from the machine-wide registry. On show, the per-user emulation value is
 * read back, selected in the list and remembered in _currentBrowserVer. A hidden WebBrowser writes
 * its user agent into a page, and a background task copies that text into a text box. OK compares
 * the remembered value with the new choice to decide whether to write or delete the registry
 * value, and which restart notice to show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.Misc;
using IWshRuntimeLibrary;

namespace PriveTor.App.WebPageClipper
{
#pragma warning disable RECS0026
    public class AppSettingForm : Form
    {
        /// <summary>
        /// Disposed in Dispose only when non-null; InitializeComponent does not assign it.
        /// </summary>
        private IContainer components;
        private Label lblCaptureStartUrl;
        private TextBox txtCaptureStartUrl;
        private Button btnCancel;
        private Button btnOk;
        private GroupBox grpMenuDblClickAct;
        private RadioButton rdbDblClickStartNewCapture;
        private RadioButton rdbDblClickAllFormToFront;
        private CheckBox chkIsMenuShowOnMouseOver;
        private Button btnRegistStartup;
        private Label lblDescriptionMenuOpen;
        private Button btnOpenSettingDir;
        private Label lblDescriptionSettingDirOpen;
        private Panel pnlFooter;
        private Panel panel1;
        private GroupBox grpApprication;
        private CheckBox chkCheckLatestVersion;
        private GroupBox grpClipWindow;
        private GroupBox grpCapture;
        private GroupBox grpSupport;
        private Label lblLanguage;
        private ComboBox cmbLanguage;
        private Label lblBrowerVer;
        private ComboBox cmbBrowerVer;
        /// <summary>
        /// Hidden 30×20 browser. Initialize runs a script in it that writes navigator.userAgent
        /// into its document, and OnShown reads that document back.
        /// </summary>
        private WebBrowser browser;
        private Panel panel2;
        private Label lblUaCurrent;
        private Label lblUa;
        /// <summary>
        /// Read-only box that shows the user agent with UA_PREFIX removed; it stays empty if the
        /// background read finds nothing.
        /// </summary>
        private TextBox txtUa;

        /// <summary>
        /// Set in SetupFormByCulture and used later by the startup button handler and by
        /// btnOk_Click for message texts, so it must be assigned before either handler runs.
        /// </summary>
        private TextResourceEntity _textResource;
        /// <summary>
        /// The emulation value OnShown found in the registry, or -1 when there was none or it
        /// matched no list entry. Since -1 is also the "(default)" entry, keeping default with no
        /// registry value counts as no change in btnOk_Click.
        /// </summary>
        private int _currentBrowserVer = -1;

        #region "コンストラクタ"

        public AppSettingForm()
        {
            // Must come first so the controls exist before SetupFormByCulture sets their captions.
            this.InitializeComponent();
            this.SetupFormByCulture();

            // Items are tuples, and these member names point at the tuple properties: the list
            // shows Item2 while the code reads Item1 from SelectedItem.
            this.cmbLanguage.ValueMember = "Item1";
            this.cmbLanguage.DisplayMember = "Item2";
            this.cmbLanguage.Items.Clear();
            this.cmbLanguage.Items.Add(new Tuple<string, string>("ja-JP", "日本語"));
            this.cmbLanguage.Items.Add(new Tuple<string, string>("en-US", "English"));

            int ieVer;
            // Any exception while reading falls back to 11 so that every entry is listed. A
            // missing key or an unparsable value instead comes back as 0, which leaves only
            // "(default)" and IE7.
            try
            {
                ieVer = this.GetIEVersion();
            }
            catch
            {
                ieVer = 11;
            }

            this.cmbBrowerVer.ValueMember = "Item1";
            this.cmbBrowerVer.DisplayMember = "Item2";
            this.cmbBrowerVer.Items.Clear();
            // Choosing -1 makes btnOk_Click delete the registry value instead of writing a number.
            this.cmbBrowerVer.Items.Add(new Tuple<int, string>(-1, "(default)"));
            // Entries are added newest first and cumulatively. For example, ieVer 10 skips the
            // IE11 pair and adds the IE10, IE9 and IE8 pairs and then IE7, giving eight items in
            // all.
            if (ieVer >= 11)
            {
                this.cmbBrowerVer.Items.Add(new Tuple<int, string>(11001, "IE11 edge mode"));
                this.cmbBrowerVer.Items.Add(new Tuple<int, string>(11000, "IE11"));
            }
            if (ieVer >= 10)
            {
                this.cmbBrowerVer.Items.Add(new Tuple<int, string>(10001, "IE10 Standards mode"));
                this.cmbBrowerVer.Items.Add(new Tuple<int, string>(10000, "IE10"));
            }
            if (ieVer >= 9)
            {
                this.cmbBrowerVer.Items.Add(new Tuple<int, string>(9999, "IE9 Standards mode"));
                this.cmbBrowerVer.Items.Add(new Tuple<int, string>(9000, "IE9"));
            }
            if (ieVer >= 8)
            {
                this.cmbBrowerVer.Items.Add(new Tuple<int, string>(8888, "IE8 Standards mode"));
                this.cmbBrowerVer.Items.Add(new Tuple<int, string>(8000, "IE8"));
            }
            // Listed whatever version was read.
            this.cmbBrowerVer.Items.Add(new Tuple<int, string>(7000, "IE7"));
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Fills the controls from ApplicationSetting during Load, before OnShown adjusts the
            // browser-version choice.
            this.Initialize();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Cleared first so the box shows nothing unless the background read below succeeds.
            this.txtUa.Text = string.Empty;
            // Null when the key or the value is absent. The value is adopted only if some item's
            // Item1 equals it; an unlisted number leaves the combo on index 0 from Initialize and
            // _currentBrowserVer at -1.
            var value = this.GetRegValue();
            if (value != null)
            {
                // The list values are distinct, so at most one item can match.
                var cmbTuple =
                    this.cmbBrowerVer.Items.OfType<Tuple<int, string>>().Where(i => i.Item1 == value.Value).
                        SingleOrDefault();
                if (cmbTuple != null)
                {
                    this.cmbBrowerVer.SelectedItem = cmbTuple;
                    this._currentBrowserVer = value.Value;
                }
            }
            // Puts initial focus on Cancel rather than on the first tab stop.
            this.btnCancel.Focus();

            // UserAgent チェック
            Task.Factory.StartNew(
                () =>
                {
                    Thread.Sleep(1000); // 初回起動時の表示遅延対処

                    // Any exception inside is swallowed, leaving the user-agent box empty.
                    try
                    {
                        // The document and its elements are read, and the text box is set, through
                        // Invoke because controls must be accessed on the UI thread, while this
                        // lambda runs on a thread-pool thread.
                        this.browser.Invoke(new Action(() =>
                        {
                            // Takes the first element whose text starts with UA_PREFIX, which is
                            // the text the Initialize script wrote, and drops the prefix; for
                            // example "UA:abc" is shown as "abc".
                            foreach (HtmlElement element in this.browser.Document.All)
                            {
                                if (element.InnerText.StartsWith(UA_PREFIX))
                                {
                                    this.txtUa.Text = element.InnerText.Substring(UA_PREFIX.Length);
                                    break;
                                }
                            }
                        }));
                    }
                    catch
                    {
                        ;
                    }
                });
        }

        #region "private method"

        /// <summary>
        /// The browser-version combo is reset to its first entry here; OnShown, which runs after
        /// Load, moves it to the stored value.
        /// </summary>
        private void Initialize()
        {
            // 言語
            var cmbTuple =
                this.cmbLanguage.Items.OfType<Tuple<string, string>>().Where(
                    i => i.Item1 == ApplicationSetting.Language).SingleOrDefault();
            // An unknown saved language falls back to English; Single relies on the en-US entry
            // added in the constructor.
            if (cmbTuple != null)
            {
                this.cmbLanguage.SelectedItem = cmbTuple;
            }
            else
            {
                //言語わからない場合はとりあえず英語
                this.cmbLanguage.SelectedItem =
                    this.cmbLanguage.Items.OfType<Tuple<string, string>>().Where(i => i.Item1 == "en-US").Single();
            }

            this.chkCheckLatestVersion.Checked = ApplicationSetting.IsCheckLatestVersion;
            this.txtCaptureStartUrl.Text = ApplicationSetting.CaptureStartUrl;
            this.chkIsMenuShowOnMouseOver.Checked = ApplicationSetting.IsMenuShowOnMouseOver;
            // Any value other than AllToFront checks the new-capture button, so one of the two
            // buttons is always checked.
            if (ApplicationSetting.DoubleClickAction == TrayAction.AllToFront)
            {
                this.rdbDblClickAllFormToFront.Checked = true;
            }
            else
            {
                this.rdbDblClickStartNewCapture.Checked = true;
            }

            this.cmbBrowerVer.SelectedIndex = 0;

            // A blank page is loaded first so that a document exists. The javascript: URL then
            // writes UA_PREFIX followed by navigator.userAgent; with "UA:" the URL becomes
            // javascript:document.write('UA:' + navigator.userAgent);;
            this.browser.Navigate("about:blank");
            var uaScr = string.Format("document.write('{0}' + navigator.userAgent);", UA_PREFIX);
            this.browser.Url = new Uri("javascript:" + uaScr + ";");
        }

        /// <summary>
        /// Any failure while creating the shortcut is reported with a warning box instead of being
        /// propagated.
        /// </summary>
        private void btnRegistStartup_Click(object sender, EventArgs e)
        {
            try
            {
                // ショートカット登録
                this.CreateStartupShortcut();
                MessageBox.Show
                    (this, this._textResource.GetTextById("Info.RegistScucessStartUp"),
                     Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // ユーザお知らせ
                MessageBox.Show
                    (this, this._textResource.GetTextById("Info.RegistFailStartUp"),
                     Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnOpenSettingDir_Click(object sender, EventArgs e)
        {
            // The directory path is passed to the shell, which opens it in the file browser.
            System.Diagnostics.Process.Start(SettingsController.SettingDir);
        }

        /// <summary>
        /// The casts below expect a selection in both combos, which Initialize always sets.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // 言語
            var tuple = (Tuple<string, string>)this.cmbLanguage.SelectedItem;
            var afterLanguages = tuple.Item1;

            // ブラウザバージョン
            var beforeBrowserVer = this._currentBrowserVer;
            var brwTuple = (Tuple<int, string>)this.cmbBrowerVer.SelectedItem;
            var afterBrowserVer = brwTuple.Item1;

            // Both change flags are computed before ApplicationSetting.Language is overwritten;
            // comparing afterwards would always report no language change.
            var isChangedLanguage = ApplicationSetting.Language != afterLanguages;
            var isChangedBrowserVer = beforeBrowserVer != afterBrowserVer;

            ApplicationSetting.Language = afterLanguages;
            ApplicationSetting.IsCheckLatestVersion = this.chkCheckLatestVersion.Checked;
            ApplicationSetting.CaptureStartUrl = this.txtCaptureStartUrl.Text;
            ApplicationSetting.IsMenuShowOnMouseOver = this.chkIsMenuShowOnMouseOver.Checked;
            // If neither button were checked, the previous DoubleClickAction would be kept.
            if (this.rdbDblClickAllFormToFront.Checked)
            {
                ApplicationSetting.DoubleClickAction = TrayAction.AllToFront;
            }
            else if (this.rdbDblClickStartNewCapture.Checked)
            {
                ApplicationSetting.DoubleClickAction = TrayAction.StartNewCapture;
            }

            // The registry is touched only when the choice differs from what OnShown found. For
            // example, found 11000 and chose "(default)" calls DeleteRegKey; found nothing (-1)
            // and chose 9000 calls SetRegValue(9000).
            if (isChangedBrowserVer)
            {
                if (afterBrowserVer < 0)
                {
                    this.DeleteRegKey();
                }
                else
                {
                    this.SetRegValue(afterBrowserVer);
                }
            }

            // 設定書き込み
            SettingsController.Save();

            // This notice is fixed text in both languages instead of coming from _textResource. It
            // takes precedence over the browser-version notice, so at most one message appears.
            if (isChangedLanguage)
            {
                // アプリケーションの再起動が必要
                MessageBox.Show(this, "変更を有効にするにはアプリケーションを再起動してください。\r\napplication restart is required.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (isChangedBrowserVer)
            {
                MessageBox.Show(this, this._textResource.GetTextById("Info.AppRestartRequierd"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Set before Close so the ShowDialog caller receives OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // This button is also the form's CancelButton, so pressing Escape reaches this handler
            // too.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// スタートアップショートカット
        ///  ※参照COMの追加「Windows Script Host Object Model」が必要
        /// </summary>
        private void CreateStartupShortcut()
        {
            // The shortcut is named after the executable's file name; for example,
            // C:\Apps\Clip.exe gives Clip.lnk in the current user's Startup folder.
            var linkPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".lnk");
            WshShell myShell = null;
            IWshShortcut myShortcut = null;

            try
            {
                var t = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")); //=> WScript.Shell
                // The shell object is created late-bound from the CLSID and then cast to the
                // interop type so the IWshRuntimeLibrary members can be called.
                myShell = (WshShell)Activator.CreateInstance(t);
                myShortcut = (IWshShortcut)myShell.CreateShortcut(linkPath);
                myShortcut.TargetPath = Application.ExecutablePath;
                myShortcut.Save();
            }
            finally
            {
                // メモリ解放
                try
                {
                    // Runs whether or not creation or Save failed. Errors while releasing are
                    // ignored so that any earlier exception still reaches btnRegistStartup_Click.
                    if (myShell != null)
                    {
                        Marshal.ReleaseComObject(myShell);
                    }
                    if (myShortcut != null)
                    {
                        Marshal.ReleaseComObject(myShortcut);
                    }
                }
                catch
                {}
            }
        }

        /// <summary>
        /// IEバージョンの取得
        /// </summary>
        private int GetIEVersion()
        {
            // Prefers svcVersion over Version and returns the number before the first dot; for
            // example "10.0.1" gives 10. A missing key, a missing value or a non-numeric first
            // part gives 0.
            const string KEY_NAME = @"SOFTWARE\Microsoft\Internet Explorer";

            using (var key = Registry.LocalMachine.OpenSubKey(KEY_NAME, false))
            {
                if (key == null) { return 0; }

                var ieVersion = key.GetValue("svcVersion") ?? key.GetValue("Version");
                key.Close();

                if (ieVersion == null) { return 0; }

                var nums = ieVersion.ToString().Split('.');

                if (nums.Length <= 0) { return 0; }

                int result;
                if (int.TryParse(nums[0], out result))
                {
                    return result;
                }

                return 0;
            }
          }

        /// <summary>
        /// ブラウザバージョンチェック
        /// </summary>
#pragma warning disable RECS0147
        private int? GetRegValue()
        {
            // Reads this executable's entry under the per-user emulation key. It returns null when
            // the key is missing or the value is absent, since a null object cast to int? stays
            // null.
            using (var key = Registry.CurrentUser.OpenSubKey(REG_FEATURE_BROWSER_EMULATION_SUB_KEY, false))
            {
                if (key == null) { return null; }

                var currentBrowserVerVal = key.GetValue(REG_FEATURE_BROWSER_EMULATION_KEY);
                key.Close();
                return (int?)currentBrowserVerVal;
            }
        }
#pragma warning restore RECS0147

        private void SetRegValue(int value)
        {
            // CreateSubKey opens the key for writing and creates it when it is absent; passing an
            // int stores the value as a DWORD.
            using (var key = Registry.CurrentUser.CreateSubKey(REG_FEATURE_BROWSER_EMULATION_SUB_KEY))
            {
                key.SetValue(REG_FEATURE_BROWSER_EMULATION_KEY, value);
                key.Close();
            }
        }

        private void DeleteRegKey()
        {
            // Removes only this executable's value and leaves the key itself in place; returns
            // quietly when the key does not exist.
            using (var key = Registry.CurrentUser.OpenSubKey(REG_FEATURE_BROWSER_EMULATION_SUB_KEY, true))
            {
                if (key == null) { return; }

                key.DeleteValue(REG_FEATURE_BROWSER_EMULATION_KEY);
                key.Close();
            }
        }

        /// <summary>
        /// Replaces the designer's Japanese captions with texts from the "AppSettingForm" resource
        /// set; lblUa and the combo items keep their fixed text.
        /// </summary>
        private void SetupFormByCulture()
        {
            // テキストリソースの取得
            this._textResource = TextResourceManager.GetDefineByFunction("AppSettingForm");
            this.Text = Application.ProductName + " " + this._textResource.GetTextById("WindowTitle");

            // コントロールの設定
            this.grpApprication.Text = this._textResource.GetTextById("grpApprication");
            this.chkCheckLatestVersion.Text = this._textResource.GetTextById("chkCheckLatestVersion");
            this.lblLanguage.Text = this._textResource.GetTextById("lblLanguage");
            this.lblBrowerVer.Text = this._textResource.GetTextById("lblBrowerVer");

            this.lblUaCurrent.Text = this._textResource.GetTextById("lblUaCurrent");

            this.btnRegistStartup.Text = this._textResource.GetTextById("btnRegistStartup");
            this.btnOpenSettingDir.Text = this._textResource.GetTextById("btnOpenSettingDir");
            this.lblDescriptionSettingDirOpen.Text = this._textResource.GetTextById("lblDescriptionSettingDirOpen");

            this.grpCapture.Text = this._textResource.GetTextById("grpCapture");
            this.lblCaptureStartUrl.Text = this._textResource.GetTextById("lblCaptureStartUrl");
            this.grpClipWindow.Text = this._textResource.GetTextById("grpClipWindow");
            this.chkIsMenuShowOnMouseOver.Text = this._textResource.GetTextById("chkIsMenuShowOnMouseOver");
            this.lblDescriptionMenuOpen.Text = this._textResource.GetTextById("lblDescriptionMenuOpen");
            this.grpMenuDblClickAct.Text = this._textResource.GetTextById("grpMenuDblClickAct");
            this.rdbDblClickAllFormToFront.Text = this._textResource.GetTextById("rdbDblClickAllFormToFront");
            this.rdbDblClickStartNewCapture.Text = this._textResource.GetTextById("rdbDblClickStartNewCapture");

            this.grpSupport.Text = this._textResource.GetTextById("grpSupport");
            this.btnCancel.Text = this._textResource.GetTextById("btnCancel");
            this.btnOk.Text = this._textResource.GetTextById("btnOk");
        }

        #endregion

        #region "Windows フォーム デザイナ"

        /// <summary>
        /// The gray top panel holds the user-agent display and the hidden browser, panel1 holds the
        /// setting groups, and the footer holds OK and Cancel. panel1 is docked Fill and added
        /// first; because docking is applied in reverse order of addition, the Top and Bottom
        /// panels claim their space before panel1 fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AppSettingForm));
            this.lblCaptureStartUrl = new Label();
            this.txtCaptureStartUrl = new TextBox();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.grpMenuDblClickAct = new GroupBox();
            this.rdbDblClickAllFormToFront = new RadioButton();
            this.rdbDblClickStartNewCapture = new RadioButton();
            this.chkIsMenuShowOnMouseOver = new CheckBox();
            this.btnRegistStartup = new Button();
            this.lblDescriptionMenuOpen = new Label();
            this.btnOpenSettingDir = new Button();
            this.lblDescriptionSettingDirOpen = new Label();
            this.pnlFooter = new Panel();
            this.panel1 = new Panel();
            this.grpSupport = new GroupBox();
            this.grpApprication = new GroupBox();
            this.lblBrowerVer = new Label();
            this.cmbBrowerVer = new ComboBox();
            this.lblLanguage = new Label();
            this.cmbLanguage = new ComboBox();
            this.chkCheckLatestVersion = new CheckBox();
            this.grpClipWindow = new GroupBox();
            this.grpCapture = new GroupBox();
            this.browser = new WebBrowser();
            this.panel2 = new Panel();
            this.lblUaCurrent = new Label();
            this.lblUa = new Label();
            this.txtUa = new TextBox();
            this.grpMenuDblClickAct.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpSupport.SuspendLayout();
            this.grpApprication.SuspendLayout();
            this.grpClipWindow.SuspendLayout();
            this.grpCapture.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // lblCaptureStartUrl
            //
            this.lblCaptureStartUrl.AutoSize = true;
            this.lblCaptureStartUrl.Location = new Point(6, 23);
            this.lblCaptureStartUrl.Name = "lblCaptureStartUrl";
            this.lblCaptureStartUrl.Size = new Size(125, 12);
            this.lblCaptureStartUrl.TabIndex = 0;
            this.lblCaptureStartUrl.Text = "キャプチャ開始ページURL";
            //
            // txtCaptureStartUrl
            //
            this.txtCaptureStartUrl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtCaptureStartUrl.Location = new Point(137, 18);
            this.txtCaptureStartUrl.Name = "txtCaptureStartUrl";
            this.txtCaptureStartUrl.Size = new Size(291, 19);
            this.txtCaptureStartUrl.TabIndex = 1;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(375, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnOk
            //
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(294, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "設定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            //
            // grpMenuDblClickAct
            //
            this.grpMenuDblClickAct.Controls.Add(this.rdbDblClickAllFormToFront);
            this.grpMenuDblClickAct.Controls.Add(this.rdbDblClickStartNewCapture);
            this.grpMenuDblClickAct.Location = new Point(8, 217);
            this.grpMenuDblClickAct.Name = "grpMenuDblClickAct";
            this.grpMenuDblClickAct.Size = new Size(437, 70);
            this.grpMenuDblClickAct.TabIndex = 3;
            this.grpMenuDblClickAct.TabStop = false;
            this.grpMenuDblClickAct.Text = "メニューアイコン ダブルクリックアクション";
            //
            // rdbDblClickAllFormToFront
            //
            this.rdbDblClickAllFormToFront.AutoSize = true;
            this.rdbDblClickAllFormToFront.Location = new Point(12, 44);
            this.rdbDblClickAllFormToFront.Name = "rdbDblClickAllFormToFront";
            this.rdbDblClickAllFormToFront.Size = new Size(152, 16);
            this.rdbDblClickAllFormToFront.TabIndex = 2;
            this.rdbDblClickAllFormToFront.TabStop = true;
            this.rdbDblClickAllFormToFront.Text = "すべての画面を前面に表示";
            this.rdbDblClickAllFormToFront.UseVisualStyleBackColor = true;
            //
            // rdbDblClickStartNewCapture
            //
            this.rdbDblClickStartNewCapture.AutoSize = true;
            this.rdbDblClickStartNewCapture.Location = new Point(12, 22);
            this.rdbDblClickStartNewCapture.Name = "rdbDblClickStartNewCapture";
            this.rdbDblClickStartNewCapture.Size = new Size(118, 16);
            this.rdbDblClickStartNewCapture.TabIndex = 1;
            this.rdbDblClickStartNewCapture.TabStop = true;
            this.rdbDblClickStartNewCapture.Text = "キャプチャ画面を開く";
            this.rdbDblClickStartNewCapture.UseVisualStyleBackColor = true;
            //
            // chkIsMenuShowOnMouseOver
            //
            this.chkIsMenuShowOnMouseOver.AutoSize = true;
            this.chkIsMenuShowOnMouseOver.Location = new Point(25, 18);
            this.chkIsMenuShowOnMouseOver.Name = "chkIsMenuShowOnMouseOver";
            this.chkIsMenuShowOnMouseOver.Size = new Size(188, 16);
            this.chkIsMenuShowOnMouseOver.TabIndex = 7;
            this.chkIsMenuShowOnMouseOver.Text = "マウスオーバーでメニューバーを表示";
            this.chkIsMenuShowOnMouseOver.UseVisualStyleBackColor = true;
            //
            // btnRegistStartup
            //
            this.btnRegistStartup.Location = new Point(8, 16);
            this.btnRegistStartup.Name = "btnRegistStartup";
            this.btnRegistStartup.Size = new Size(128, 23);
            this.btnRegistStartup.TabIndex = 8;
            this.btnRegistStartup.Text = "スタートアップに登録";
            this.btnRegistStartup.UseVisualStyleBackColor = true;
            this.btnRegistStartup.Click += new EventHandler(this.btnRegistStartup_Click);
            //
            // lblDescriptionMenuOpen
            //
            this.lblDescriptionMenuOpen.AutoSize = true;
            this.lblDescriptionMenuOpen.Location = new Point(23, 37);
            this.lblDescriptionMenuOpen.Name = "lblDescriptionMenuOpen";
            this.lblDescriptionMenuOpen.Size = new Size(283, 12);
            this.lblDescriptionMenuOpen.TabIndex = 9;
            this.lblDescriptionMenuOpen.Text = "(この機能が無効の場合は、Altキーでメニュー開閉できます)";
            //
            // btnOpenSettingDir
            //
            this.btnOpenSettingDir.Location = new Point(151, 16);
            this.btnOpenSettingDir.Name = "btnOpenSettingDir";
            this.btnOpenSettingDir.Size = new Size(156, 23);
            this.btnOpenSettingDir.TabIndex = 10;
            this.btnOpenSettingDir.Text = "設定ファイルフォルダを開く";
            this.btnOpenSettingDir.UseVisualStyleBackColor = true;
            this.btnOpenSettingDir.Click += new EventHandler(this.btnOpenSettingDir_Click);
            //
            // lblDescriptionSettingDirOpen
            //
            this.lblDescriptionSettingDirOpen.AutoSize = true;
            this.lblDescriptionSettingDirOpen.Location = new Point(153, 42);
            this.lblDescriptionSettingDirOpen.Name = "lblDescriptionSettingDirOpen";
            this.lblDescriptionSettingDirOpen.Size = new Size(273, 12);
            this.lblDescriptionSettingDirOpen.TabIndex = 11;
            this.lblDescriptionSettingDirOpen.Text = "※設定ファイルを手動バックアップする際に参照してください";
            //
            // pnlFooter
            //
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Controls.Add(this.btnOk);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 420);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(457, 32);
            this.pnlFooter.TabIndex = 5;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.grpSupport);
            this.panel1.Controls.Add(this.grpApprication);
            this.panel1.Controls.Add(this.grpClipWindow);
            this.panel1.Controls.Add(this.grpCapture);
            this.panel1.Controls.Add(this.grpMenuDblClickAct);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(457, 364);
            this.panel1.TabIndex = 15;
            //
            // grpSupport
            //
            this.grpSupport.Controls.Add(this.btnRegistStartup);
            this.grpSupport.Controls.Add(this.lblDescriptionSettingDirOpen);
            this.grpSupport.Controls.Add(this.btnOpenSettingDir);
            this.grpSupport.Location = new Point(8, 295);
            this.grpSupport.Name = "grpSupport";
            this.grpSupport.Size = new Size(437, 63);
            this.grpSupport.TabIndex = 4;
            this.grpSupport.TabStop = false;
            this.grpSupport.Text = "補助";
            //
            // grpApprication
            //
            this.grpApprication.Controls.Add(this.lblBrowerVer);
            this.grpApprication.Controls.Add(this.cmbBrowerVer);
            this.grpApprication.Controls.Add(this.lblLanguage);
            this.grpApprication.Controls.Add(this.cmbLanguage);
            this.grpApprication.Controls.Add(this.chkCheckLatestVersion);
            this.grpApprication.Location = new Point(8, 13);
            this.grpApprication.Name = "grpApprication";
            this.grpApprication.Size = new Size(438, 81);
            this.grpApprication.TabIndex = 0;
            this.grpApprication.TabStop = false;
            this.grpApprication.Text = "アプリケーション";
            //
            // lblBrowerVer
            //
            this.lblBrowerVer.AutoSize = true;
            this.lblBrowerVer.Location = new Point(4, 56);
            this.lblBrowerVer.Name = "lblBrowerVer";
            this.lblBrowerVer.Size = new Size(86, 12);
            this.lblBrowerVer.TabIndex = 16;
            this.lblBrowerVer.Text = "ブラウザバージョン";
            //
            // cmbBrowerVer
            //
            this.cmbBrowerVer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBrowerVer.FormattingEnabled = true;
            this.cmbBrowerVer.Location = new Point(96, 51);
            this.cmbBrowerVer.Name = "cmbBrowerVer";
            this.cmbBrowerVer.Size = new Size(127, 20);
            this.cmbBrowerVer.TabIndex = 1;
            //
            // lblLanguage
            //
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new Point(57, 25);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new Size(29, 12);
            this.lblLanguage.TabIndex = 14;
            this.lblLanguage.Text = "言語";
            //
            // cmbLanguage
            //
            this.cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new Point(96, 21);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new Size(127, 20);
            this.cmbLanguage.TabIndex = 0;
            //
            // chkCheckLatestVersion
            //
            this.chkCheckLatestVersion.AutoSize = true;
            this.chkCheckLatestVersion.Location = new Point(254, 25);
            this.chkCheckLatestVersion.Name = "chkCheckLatestVersion";
            this.chkCheckLatestVersion.Size = new Size(178, 16);
            this.chkCheckLatestVersion.TabIndex = 2;
            this.chkCheckLatestVersion.Text = "新しいバージョンを自動的に確認";
            this.chkCheckLatestVersion.UseVisualStyleBackColor = true;
            //
            // grpClipWindow
            //
            this.grpClipWindow.Controls.Add(this.chkIsMenuShowOnMouseOver);
            this.grpClipWindow.Controls.Add(this.lblDescriptionMenuOpen);
            this.grpClipWindow.Location = new Point(8, 153);
            this.grpClipWindow.Name = "grpClipWindow";
            this.grpClipWindow.Size = new Size(437, 57);
            this.grpClipWindow.TabIndex = 2;
            this.grpClipWindow.TabStop = false;
            this.grpClipWindow.Text = "クリップウィンドウ";
            //
            // grpCapture
            //
            this.grpCapture.Controls.Add(this.txtCaptureStartUrl);
            this.grpCapture.Controls.Add(this.lblCaptureStartUrl);
            this.grpCapture.Location = new Point(8, 101);
            this.grpCapture.Name = "grpCapture";
            this.grpCapture.Size = new Size(438, 46);
            this.grpCapture.TabIndex = 1;
            this.grpCapture.TabStop = false;
            this.grpCapture.Text = "キャプチャ画面";
            //
            // browser
            //
            this.browser.Location = new Point(8, 33);
            this.browser.MinimumSize = new Size(20, 20);
            this.browser.Name = "browser";
            this.browser.Size = new Size(30, 20);
            this.browser.TabIndex = 17;
            this.browser.TabStop = false;
            this.browser.Visible = false;
            //
            // panel2
            //
            this.panel2.BackColor = Color.LightGray;
            this.panel2.Controls.Add(this.browser);
            this.panel2.Controls.Add(this.lblUaCurrent);
            this.panel2.Controls.Add(this.lblUa);
            this.panel2.Controls.Add(this.txtUa);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(457, 56);
            this.panel2.TabIndex = 16;
            //
            // lblUaCurrent
            //
            this.lblUaCurrent.AutoSize = true;
            this.lblUaCurrent.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblUaCurrent.Location = new Point(6, 6);
            this.lblUaCurrent.Name = "lblUaCurrent";
            this.lblUaCurrent.Size = new Size(39, 12);
            this.lblUaCurrent.TabIndex = 23;
            this.lblUaCurrent.Text = "現在の";
            //
            // lblUa
            //
            this.lblUa.AutoSize = true;
            this.lblUa.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblUa.Location = new Point(13, 21);
            this.lblUa.Name = "lblUa";
            this.lblUa.Size = new Size(59, 12);
            this.lblUa.TabIndex = 21;
            this.lblUa.Text = "UserAgent";
            //
            // txtUa
            //
            this.txtUa.BackColor = SystemColors.Control;
            this.txtUa.Font = new Font("MS UI Gothic", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txtUa.Location = new Point(79, 3);
            this.txtUa.Multiline = true;
            this.txtUa.Name = "txtUa";
            this.txtUa.ReadOnly = true;
            this.txtUa.ScrollBars = ScrollBars.Vertical;
            this.txtUa.Size = new Size(366, 48);
            this.txtUa.TabIndex = 22;
            this.txtUa.TabStop = false;
            //
            // AppSettingForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(457, 452);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppSettingForm";
            this.Text = "WebPageClipper 設定";
            this.grpMenuDblClickAct.ResumeLayout(false);
            this.grpMenuDblClickAct.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpSupport.ResumeLayout(false);
            this.grpSupport.PerformLayout();
            this.grpApprication.ResumeLayout(false);
            this.grpApprication.PerformLayout();
            this.grpClipWindow.ResumeLayout(false);
            this.grpClipWindow.PerformLayout();
            this.grpCapture.ResumeLayout(false);
            this.grpCapture.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region "定数"

        // IE9/10 設定レジストリの記載場所
        // http://msdn.microsoft.com/ja-jp/library/ee330730.aspx

        private const string REG_FEATURE_BROWSER_EMULATION_SUB_KEY =
            @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";

        /// <summary>
        /// Registry value name for the emulation setting. It is a fixed string, while the startup
        /// shortcut takes its name from the running executable's actual file name.
        /// </summary>
        private const string REG_FEATURE_BROWSER_EMULATION_KEY = "WebPageClipper.exe";

        /// <summary>
        /// Written before the user agent by the script in Initialize, then searched for and removed
        /// in OnShown; both sides use this constant, so changing it here keeps them in step.
        /// </summary>
        private const string UA_PREFIX = @"UA:";

        #endregion
    }
#pragma warning restore RECS0026
}
