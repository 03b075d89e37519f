/*
 * A dialog telling the user that a newer version exists. The constructor builds the controls,
 * replaces their texts with entries from the language resources, then shows the version string and
 * comment from the given VersionInfo. The link opens the download page in the default browser. OK
 * closes the dialog, and when the opt-out box is checked it first turns off version checking and
 * saves the settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.Misc;

namespace PriveTor.App.WebPageClipper
{
    public class LatestVersionNotifyForm : Form
    {
        #region [プライベートメンバー]
        /// <summary>
        /// 言語リソース
        /// </summary>
        TextResourceEntity _textResource;
        #endregion

        private IContainer components = null;
        private Button btnOk;
        private Label lblLatestVersion;
        private Label lblNotifyNewVersion;
        private Label lblNewVersionCaption;
        private GroupBox grpNewVersionInfo;
        private LinkLabel linkLabelGotoDownloadPage;
        private CheckBox chkDontNotify;
        private TextBox txtComment;

        public LatestVersionNotifyForm(VersionInfo latestVersionInfo)
        {
            InitializeComponent();

            SetupFormByCulture();

            this.lblLatestVersion.Text = latestVersionInfo.Version;
            // Bare line feeds in the comment become the platform newline so the multiline TextBox
            // breaks lines correctly.
            this.txtComment.Text = latestVersionInfo.Comment.Replace("\n",Environment.NewLine);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a URL passes it to the shell, which opens it in the default
            // browser.
            System.Diagnostics.Process.Start(@"http://downloads.example/webpageclipper/wpc_top.html");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The opt-out is saved at once through SettingsController.Save, so it survives a
            // restart.
            if (this.chkDontNotify.Checked)
            {
                ApplicationSetting.IsCheckLatestVersion = false;
                SettingsController.Save();
            }
            Close();
        }

        private void SetupFormByCulture()
        {
            // Must run after InitializeComponent because it overwrites the designer's default
            // texts. Each control's text is looked up by an id equal to its name, and the title is
            // the product name followed by the localized suffix.
            this._textResource = TextResourceManager.GetDefineByFunction("LatestVersionNotifyForm");
            this.Text = Application.ProductName + " " + _textResource.GetTextById("WindowTitle");
            this.lblNotifyNewVersion.Text = _textResource.GetTextById("lblNotifyNewVersion");
            this.linkLabelGotoDownloadPage.Text = _textResource.GetTextById("linkLabelGotoDownloadPage");
            this.grpNewVersionInfo.Text = _textResource.GetTextById("grpNewVersionInfo");
            this.lblNewVersionCaption.Text = _textResource.GetTextById("lblNewVersionCaption");
            this.chkDontNotify.Text = _textResource.GetTextById("chkDontNotify");
            this.btnOk.Text = _textResource.GetTextById("btnOk");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Japanese texts set here are only defaults; SetupFormByCulture replaces them right
        /// after this method returns.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LatestVersionNotifyForm));
            this.btnOk = new Button();
            this.lblLatestVersion = new Label();
            this.lblNotifyNewVersion = new Label();
            this.lblNewVersionCaption = new Label();
            this.grpNewVersionInfo = new GroupBox();
            this.txtComment = new TextBox();
            this.linkLabelGotoDownloadPage = new LinkLabel();
            this.chkDontNotify = new CheckBox();
            this.grpNewVersionInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(241, 189);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // lblLatestVersion
            // 
            this.lblLatestVersion.AutoSize = true;
            this.lblLatestVersion.Location = new Point(73, 20);
            this.lblLatestVersion.Name = "lblLatestVersion";
            this.lblLatestVersion.Size = new Size(35, 12);
            this.lblLatestVersion.TabIndex = 1;
            this.lblLatestVersion.Text = "label1";
            // 
            // lblNotifyNewVersion
            // 
            this.lblNotifyNewVersion.AutoSize = true;
            this.lblNotifyNewVersion.Location = new Point(12, 9);
            this.lblNotifyNewVersion.Name = "lblNotifyNewVersion";
            this.lblNotifyNewVersion.Size = new Size(243, 12);
            this.lblNotifyNewVersion.TabIndex = 2;
            this.lblNotifyNewVersion.Text = "WebPageClipperの新しいバージョンが存在します。";
            // 
            // lblNewVersionCaption
            // 
            this.lblNewVersionCaption.AutoSize = true;
            this.lblNewVersionCaption.Location = new Point(11, 20);
            this.lblNewVersionCaption.Name = "lblNewVersionCaption";
            this.lblNewVersionCaption.Size = new Size(56, 12);
            this.lblNewVersionCaption.TabIndex = 3;
            this.lblNewVersionCaption.Text = "バージョン：";
            // 
            // grpNewVersionInfo
            // 
            this.grpNewVersionInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpNewVersionInfo.Controls.Add(this.txtComment);
            this.grpNewVersionInfo.Controls.Add(this.lblNewVersionCaption);
            this.grpNewVersionInfo.Controls.Add(this.lblLatestVersion);
            this.grpNewVersionInfo.Location = new Point(14, 55);
            this.grpNewVersionInfo.Name = "grpNewVersionInfo";
            this.grpNewVersionInfo.Size = new Size(302, 128);
            this.grpNewVersionInfo.TabIndex = 4;
            this.grpNewVersionInfo.TabStop = false;
            this.grpNewVersionInfo.Text = "新バージョン情報";
            // 
            // txtComment
            // 
            this.txtComment.BackColor = Color.White;
            this.txtComment.Location = new Point(13, 38);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ReadOnly = true;
            this.txtComment.ScrollBars = ScrollBars.Both;
            this.txtComment.Size = new Size(276, 77);
            this.txtComment.TabIndex = 4;
            // 
            // linkLabelGotoDownloadPage
            // 
            this.linkLabelGotoDownloadPage.AutoSize = true;
            this.linkLabelGotoDownloadPage.Location = new Point(12, 30);
            this.linkLabelGotoDownloadPage.Name = "linkLabelGotoDownloadPage";
            this.linkLabelGotoDownloadPage.Size = new Size(123, 12);
            this.linkLabelGotoDownloadPage.TabIndex = 5;
            this.linkLabelGotoDownloadPage.TabStop = true;
            this.linkLabelGotoDownloadPage.Text = "ダウンロードページを表示";
            this.linkLabelGotoDownloadPage.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // chkDontNotify
            // 
            this.chkDontNotify.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkDontNotify.AutoSize = true;
            this.chkDontNotify.Location = new Point(14, 193);
            this.chkDontNotify.Name = "chkDontNotify";
            this.chkDontNotify.Size = new Size(111, 16);
            this.chkDontNotify.TabIndex = 6;
            this.chkDontNotify.Text = "今後は通知しない";
            this.chkDontNotify.UseVisualStyleBackColor = true;
            // 
            // LatestVersionNotifyForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(328, 217);
            this.Controls.Add(this.chkDontNotify);
            this.Controls.Add(this.linkLabelGotoDownloadPage);
            this.Controls.Add(this.grpNewVersionInfo);
            this.Controls.Add(this.lblNotifyNewVersion);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LatestVersionNotifyForm";
            this.Text = "WebPageClipper 更新通知";
            this.grpNewVersionInfo.ResumeLayout(false);
            this.grpNewVersionInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
