/*
 * Dialog that edits one page's settings. The constructor copies the given PageSetting into the
 * controls, and the checkbox and radio handlers enable the number boxes. On a confirmed OK, the
 * control values are written onto a copy of that setting, which is exposed as ResultSetting, and
 * the dialog closes with OK. The JavaScript button opens a sub-dialog that picks a script file and
 * function. Captions come from a text resource instead of the designer strings.
 */
using System;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.Misc;

namespace PriveTor.App.WebPageClipper
{
    public partial class BrowserSettingForm : Form
    {
        private TextResourceEntity _textResource = null;

        public PageSetting ResultSetting { get; private set; }
        private PageSetting _setting = null;

        public BrowserSettingForm(PageSetting setting)
        {
            InitializeComponent();
            // Must run before the title line below, because it assigns _textResource, which is
            // read there and in btnOk_Click.
            SetupFormByCulture();

            // The dialog defaults to Cancel, so closing it any way other than a confirmed OK
            // reports Cancel and leaves ResultSetting null.
            DialogResult = DialogResult.Cancel;
            Text = _textResource.GetTextById("Setting") + " - " + setting.Url;
            numReloadMin.Enabled   = false;
            numScrollDelayMs.Enabled   = false;
            chkAutoStart.Checked = setting.AutoStart;
            chkReloadOnResume.Checked = setting.ReloadOnResume;
            chkTopMost.Checked = setting.WindowTopMost;
            chkScrollBarVisible.Checked = setting.ScrollBarEnabled;
            chkBorderLineVisible.Checked = setting.VisibleBorderLine;
            zoomSelector.Value = setting.Zoom;
            txtJsFile.Text = setting.JavaScriptFile;
            txtJsFunction.Text = setting.JavaScriptFunction;
            // Seconds map to radio buttons: 0 means no reload, 30 is the 30-second option, and any
            // other value goes to the minute box.
            if (setting.AutoReloadSpanSeconds == 0) {
                rdbNonReload.Checked = true;
            } else if (setting.AutoReloadSpanSeconds == 30) {
                rdbReload30Sec.Checked = true;
            } else {
                rdbReloadMin.Checked = true;
                // Integer division gives whole minutes. For example, 150 becomes 2 and 45 becomes
                // 1. Values whose result exceeds the box's 999 maximum make the Value setter
                // throw.
                numReloadMin.Value = setting.AutoReloadSpanSeconds < 60 ? 1 : setting.AutoReloadSpanSeconds / 60;
            }
            // A delay of 0 means the delay is switched off. The number box accepts 0 to 9999, and
            // values outside that range throw.
            chkScrollDelay.Checked = setting.ScrollDelayMilliSec != 0;
            numScrollDelayMs.Value = setting.ScrollDelayMilliSec;

            // btnOk_Click builds the result from CreateCopy of this object, not by editing it
            // directly.
            _setting = setting;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            btnCancel.Focus();
        }

        private void rdbReloadMin_CheckedChanged(object sender, EventArgs e)
        {
            // This fires on both check and uncheck, so picking another radio button disables the
            // minute box again.
            numReloadMin.Enabled = rdbReloadMin.Checked;
        }

        private void chkScrollDelay_CheckedChanged(object sender, EventArgs e)
        {
            numScrollDelayMs.Enabled = chkScrollDelay .Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Button2 (Cancel) is the default, so pressing Enter at the prompt does not save.
            var result = MessageBox.Show(
                this,
                _textResource.GetTextById("Question.SettingConfirm"),
                TextResourceManager.CommonDefine.GetTextById("Confirm"),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Cancel) {
                return;
            }

            var newSetting = _setting.CreateCopy();
            newSetting.AutoStart = chkAutoStart.Checked;
            newSetting.ReloadOnResume = chkReloadOnResume.Checked;
            newSetting.WindowTopMost = chkTopMost.Checked;
            newSetting.ScrollBarEnabled = chkScrollBarVisible.Checked;
            newSetting.VisibleBorderLine = chkBorderLineVisible.Checked;
            newSetting.Zoom = zoomSelector.Value;
            newSetting.JavaScriptFile = txtJsFile.Text;
            newSetting.JavaScriptFunction = txtJsFunction.Text;

            if (rdbNonReload.Checked) {
                newSetting.AutoReloadSpanSeconds = 0;
            } else if (rdbReload30Sec.Checked) {
                newSetting.AutoReloadSpanSeconds = 30;
            } else {
                // Whole minutes become seconds, for example 3 gives 180. This mirrors the division
                // in the constructor.
                newSetting.AutoReloadSpanSeconds = (int)numReloadMin.Value * 60;
            }
            if (chkScrollDelay.Checked) {
                newSetting.ScrollDelayMilliSec = (int)numScrollDelayMs.Value;
            } else {
                // Writing 0 when unchecked matches the constructor's rule that 0 means no delay.
                newSetting.ScrollDelayMilliSec = 0;
            }

            ResultSetting = newSetting;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnShowJsManageForm_Click(object sender, EventArgs e)
        {
            // The current file and function seed the sub-dialog. The using block disposes it after
            // its selection is read.
            using (var form = new JavaScriptManageForm(txtJsFile.Text, txtJsFunction.Text))
            {
                var result = form.ShowDialog(this);
                // A cancelled selection leaves both text boxes unchanged. Any other result
                // overwrites them.
                if (result == DialogResult.Cancel) {
                    return;
                }
                txtJsFile.Text = form.SelectedFile;
                txtJsFunction.Text = form.SelectedFunction;
            }
        }

        private void btnJsClear_Click(object sender, EventArgs e)
        {
            // Empty strings are saved as the script file and function when OK is confirmed.
            txtJsFile.Text = string.Empty;
            txtJsFunction.Text = string.Empty;
        }

        /// <summary>
        /// Replaces the designer captions with texts looked up by control name in the
        /// "BrowserSettingForm" resource set.
        /// </summary>
        private void SetupFormByCulture()
        {
            _textResource = TextResourceManager.GetDefineByFunction("BrowserSettingForm");

            grpWhole.Text = _textResource.GetTextById("grpWhole");
            chkAutoStart.Text = _textResource.GetTextById("chkAutoStart");
            chkReloadOnResume.Text = _textResource.GetTextById("chkReloadOnResume");
            grpWindow.Text = _textResource.GetTextById("grpWindow");
            chkTopMost.Text = _textResource.GetTextById("chkTopMost");
            chkScrollBarVisible.Text = _textResource.GetTextById("chkScrollBarVisible");
            chkBorderLineVisible.Text = _textResource.GetTextById("chkBorderLineVisible");
            grpDispSetting.Text = _textResource.GetTextById("grpDispSetting");
            lblZoomCaption.Text = _textResource.GetTextById("lblZoomCaption");
            chkScrollDelay.Text = _textResource.GetTextById("chkScrollDelay");
            lblMSec.Text = _textResource.GetTextById("lblMSec");
            grpReloadSetting.Text = _textResource.GetTextById("grpReloadSetting");
            rdbNonReload.Text = _textResource.GetTextById("rdbNonReload");
            rdbReload30Sec.Text = _textResource.GetTextById("rdbReload30Sec");
            lblMin.Text = _textResource.GetTextById("lblMin");
            grpJsSetting.Text = _textResource.GetTextById("grpJsSetting");
            btnJsClear.Text = _textResource.GetTextById("btnJsClear");
            btnShowJsManageForm.Text = _textResource.GetTextById("btnShowJsManageForm");
            lblJsFile.Text = _textResource.GetTextById("lblJsFile");
            lblJsFunc.Text = _textResource.GetTextById("lblJsFunc");
            btnCancel.Text = _textResource.GetTextById("btnCancel");
            btnOk.Text = _textResource.GetTextById("btnOk");
        }
    }
}
