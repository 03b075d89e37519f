namespace PriveTor.App.WebPageClipper
{
    partial class BrowsForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowsForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsMoveLabel = new PriveTor.App.WebPageClipper.UserControls.ToolStripMoveLabel();
            this.tsBtnBack = new PriveTor.App.WebPageClipper.UserControls.ToolStripButton();
            this.tsBtnForward = new PriveTor.App.WebPageClipper.UserControls.ToolStripButton();
            this.tsZoomInput = new PriveTor.App.WebPageClipper.UserControls.ToolStripZoomInput();
            this.tsTopMost = new PriveTor.App.WebPageClipper.UserControls.ToolStripCheckBox();
            this.tsBtnSetting = new PriveTor.App.WebPageClipper.UserControls.ToolStripButton();
            this.tsBtnRemove = new PriveTor.App.WebPageClipper.UserControls.ToolStripButton();
            this.tsTitle = new PriveTor.App.WebPageClipper.UserControls.ToolStripTextLabel();
            this.tsBtnClose = new PriveTor.App.WebPageClipper.UserControls.ToolStripButton();
            this.webBrowser = new PriveTor.App.WebPageClipper.ExtendedControls.WebBrowserEx();
            this.reloadTimer = new System.Windows.Forms.Timer(this.components);
            this.scrollDelayTimer = new System.Windows.Forms.Timer(this.components);
            this.menuHideTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMoveLabel,
            this.tsBtnClose,
            this.tsBtnBack,
            this.tsBtnForward,
            this.tsZoomInput,
            this.tsTopMost,
            this.tsBtnSetting,
            this.tsBtnRemove,
            this.tsTitle});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(300, 29);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Visible = false;
            // 
            // tsMoveLabel
            // 
            this.tsMoveLabel.Name = "tsMoveLabel";
            this.tsMoveLabel.Size = new System.Drawing.Size(10, 26);
            // 
            // tsBtnBack
            // 
            this.tsBtnBack.HostingControl.Image = global::PriveTor.App.WebPageClipper.Properties.ImageResource.navi_back_disable;
            this.tsBtnBack.HostingControl.Click += new System.EventHandler(this.tsBtnBack_Click);
            this.tsBtnBack.Name = "tsBtnBack";
            this.tsBtnBack.Size = new System.Drawing.Size(23, 23);
            // 
            // tsBtnForward
            // 
            this.tsBtnForward.HostingControl.Image = global::PriveTor.App.WebPageClipper.Properties.ImageResource.navi_forward_disable;
            this.tsBtnForward.HostingControl.Click += new System.EventHandler(this.tsBtnForward_Click);
            this.tsBtnForward.Name = "tsBtnForward";
            this.tsBtnForward.Size = new System.Drawing.Size(23, 23);
            // 
            // tsZoomInput
            // 
            this.tsZoomInput.HostingControl.ValueChanged += new System.EventHandler(this.tsZoomInput_ValueChanged);
            this.tsZoomInput.Name = "tsZoomInput";
            this.tsZoomInput.Size = new System.Drawing.Size(60, 21);
            // 
            // tsTopMost
            // 
            this.tsTopMost.HostingControl.CheckedChanged += new System.EventHandler(this.tsTopMost_CheckedChanged);
            this.tsTopMost.Name = "tsTopMost";
            this.tsTopMost.Size = new System.Drawing.Size(65, 23);
            this.tsTopMost.Text = "最前面";
            // 
            // tsBtnSetting
            // 
            this.tsBtnSetting.HostingControl.Click += new System.EventHandler(this.tsBtnSetting_Click);
            this.tsBtnSetting.Name = "tsBtnSetting";
            this.tsBtnSetting.Size = new System.Drawing.Size(75, 23);
            this.tsBtnSetting.Text = "設定";
            // 
            // tsBtnRemove
            // 
            this.tsBtnRemove.HostingControl.Click += new System.EventHandler(this.tsBtnRemove_Click);
            this.tsBtnRemove.Name = "tsBtnRemove";
            this.tsBtnRemove.Size = new System.Drawing.Size(75, 23);
            this.tsBtnRemove.Text = "削除";
            // 
            // tsTitle
            // 
            this.tsTitle.Name = "tsTitle";
            this.tsTitle.Size = new System.Drawing.Size(120, 23);
            // 
            // tsBtnClose
            // 
            this.tsBtnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnClose.HostingControl.Image = global::PriveTor.App.WebPageClipper.Properties.Resources.close_button;
            this.tsBtnClose.HostingControl.Click += new System.EventHandler(this.tsBtnClose_Click);
            this.tsBtnClose.Name = "tsBtnClose";
            this.tsBtnClose.Size = new System.Drawing.Size(23, 23);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new System.Drawing.Size(300, 200);
            this.webBrowser.TabIndex = 1;
            this.webBrowser.AltKeyDown += new System.EventHandler(this.webBrowser_AltKeyDown);
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            this.webBrowser.MouseMove += new System.Windows.Forms.MouseEventHandler(this.webBrowser_MouseMove);
            // 
            // reloadTimer
            // 
            this.reloadTimer.Tick += new System.EventHandler(this.reloadTimer_Tick);
            // 
            // scrollDelayTimer
            // 
            this.scrollDelayTimer.Tick += new System.EventHandler(this.scrollDelayTimer_Tick);
            // 
            // menuHideTimer
            // 
            this.menuHideTimer.Interval = 500;
            this.menuHideTimer.Tick += new System.EventHandler(this.menuHideTimer_Tick);
            // 
            // BrowsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BrowsForm";
            this.ShowInTaskbar = false;
            this.Text = "BrowsForm";
            this.Move += new System.EventHandler(this.BrowsForm_Move);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private UserControls.ToolStripMoveLabel tsMoveLabel;
        private UserControls.ToolStripButton tsBtnBack;
        private UserControls.ToolStripButton tsBtnForward;
        private UserControls.ToolStripZoomInput tsZoomInput;
        private UserControls.ToolStripCheckBox tsTopMost;
        private UserControls.ToolStripButton tsBtnSetting;
        private UserControls.ToolStripButton tsBtnRemove;
        private UserControls.ToolStripTextLabel tsTitle;
        private UserControls.ToolStripButton tsBtnClose;
        private ExtendedControls.WebBrowserEx webBrowser;
        private System.Windows.Forms.Timer reloadTimer;
        private System.Windows.Forms.Timer scrollDelayTimer;
        private System.Windows.Forms.Timer menuHideTimer;
    }
}
