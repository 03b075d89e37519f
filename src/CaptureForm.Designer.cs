namespace PriveTor.App.WebPageClipper
{
    partial class CaptureForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnBack = new System.Windows.Forms.ToolStripButton();
            this.tsBtnForward = new System.Windows.Forms.ToolStripButton();
            this.tsBtnHome = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCapture = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRegist = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCopy = new System.Windows.Forms.ToolStripButton();
            this.tsBtnClosePreview = new System.Windows.Forms.ToolStripButton();
            this.tsLblSelectGuide = new System.Windows.Forms.ToolStripLabel();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.pnlGuide = new System.Windows.Forms.Panel();
            this.lblGuide = new System.Windows.Forms.Label();
            this.btnCloseGuide = new System.Windows.Forms.Button();
            this.webBrowser = new PriveTor.App.WebPageClipper.ExtendedControls.WebBrowserEx();
            this.picCapture = new PriveTor.App.WebPageClipper.ExtendedControls.PictureBoxEx();
            this.toolStrip.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.pnlGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCapture)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnBack,
            this.tsBtnForward,
            this.tsBtnHome,
            this.tsBtnCapture,
            this.tsBtnRegist,
            this.tsBtnCopy,
            this.tsBtnClosePreview,
            this.tsLblSelectGuide});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(784, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // tsBtnBack
            // 
            this.tsBtnBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnBack.Name = "tsBtnBack";
            this.tsBtnBack.Size = new System.Drawing.Size(23, 22);
            this.tsBtnBack.Text = "戻る";
            this.tsBtnBack.Click += new System.EventHandler(this.tsBtnBack_Click);
            // 
            // tsBtnForward
            // 
            this.tsBtnForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnForward.Name = "tsBtnForward";
            this.tsBtnForward.Size = new System.Drawing.Size(23, 22);
            this.tsBtnForward.Text = "進む";
            this.tsBtnForward.Click += new System.EventHandler(this.tsBtnForward_Click);
            // 
            // tsBtnHome
            // 
            this.tsBtnHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnHome.Image = global::PriveTor.App.WebPageClipper.Properties.Resources.home;
            this.tsBtnHome.Name = "tsBtnHome";
            this.tsBtnHome.Size = new System.Drawing.Size(23, 22);
            this.tsBtnHome.Text = "ホーム";
            this.tsBtnHome.Click += new System.EventHandler(this.tsBtnHome_Click);
            // 
            // tsBtnCapture
            // 
            this.tsBtnCapture.Image = global::PriveTor.App.WebPageClipper.Properties.Resources.camera;
            this.tsBtnCapture.Name = "tsBtnCapture";
            this.tsBtnCapture.Size = new System.Drawing.Size(75, 22);
            this.tsBtnCapture.Text = "キャプチャ";
            this.tsBtnCapture.Click += new System.EventHandler(this.tsBtnCapture_Click);
            // 
            // tsBtnRegist
            // 
            this.tsBtnRegist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnRegist.Name = "tsBtnRegist";
            this.tsBtnRegist.Size = new System.Drawing.Size(35, 22);
            this.tsBtnRegist.Text = "登録";
            this.tsBtnRegist.Click += new System.EventHandler(this.tsBtnRegist_Click);
            // 
            // tsBtnCopy
            // 
            this.tsBtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnCopy.Name = "tsBtnCopy";
            this.tsBtnCopy.Size = new System.Drawing.Size(45, 22);
            this.tsBtnCopy.Text = "コピー";
            this.tsBtnCopy.Click += new System.EventHandler(this.tsBtnCopy_Click);
            // 
            // tsBtnClosePreview
            // 
            this.tsBtnClosePreview.Image = global::PriveTor.App.WebPageClipper.Properties.Resources.ClosePreviewHS;
            this.tsBtnClosePreview.Name = "tsBtnClosePreview";
            this.tsBtnClosePreview.Size = new System.Drawing.Size(120, 22);
            this.tsBtnClosePreview.Text = "プレビューを閉じる";
            this.tsBtnClosePreview.Click += new System.EventHandler(this.tsBtnClosePreview_Click);
            // 
            // tsLblSelectGuide
            // 
            this.tsLblSelectGuide.Name = "tsLblSelectGuide";
            this.tsLblSelectGuide.Size = new System.Drawing.Size(200, 22);
            this.tsLblSelectGuide.Text = "マウスのドラッグで範囲を選択してください";
            // 
            // pnlAddress
            // 
            this.pnlAddress.Controls.Add(this.txtUrl);
            this.pnlAddress.Controls.Add(this.btnGo);
            this.pnlAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddress.Location = new System.Drawing.Point(0, 25);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(784, 23);
            this.pnlAddress.TabIndex = 1;
            // 
            // txtUrl
            // 
            this.txtUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUrl.Location = new System.Drawing.Point(0, 0);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(734, 19);
            this.txtUrl.TabIndex = 0;
            this.txtUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUrl_KeyDown);
            // 
            // btnGo
            // 
            this.btnGo.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGo.Location = new System.Drawing.Point(734, 0);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(50, 23);
            this.btnGo.TabIndex = 1;
            this.btnGo.Text = "移動";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // pnlGuide
            // 
            this.pnlGuide.BackColor = System.Drawing.Color.LightYellow;
            this.pnlGuide.Controls.Add(this.lblGuide);
            this.pnlGuide.Controls.Add(this.btnCloseGuide);
            this.pnlGuide.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGuide.Location = new System.Drawing.Point(0, 48);
            this.pnlGuide.Name = "pnlGuide";
            this.pnlGuide.Size = new System.Drawing.Size(784, 60);
            this.pnlGuide.TabIndex = 2;
            // 
            // lblGuide
            // 
            this.lblGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuide.Location = new System.Drawing.Point(0, 0);
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.Padding = new System.Windows.Forms.Padding(6);
            this.lblGuide.Size = new System.Drawing.Size(760, 60);
            this.lblGuide.TabIndex = 0;
            this.lblGuide.Text = "ガイド";
            // 
            // btnCloseGuide
            // 
            this.btnCloseGuide.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCloseGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseGuide.Image = global::PriveTor.App.WebPageClipper.Properties.Resources.close_button;
            this.btnCloseGuide.Location = new System.Drawing.Point(760, 0);
            this.btnCloseGuide.Name = "btnCloseGuide";
            this.btnCloseGuide.Size = new System.Drawing.Size(24, 60);
            this.btnCloseGuide.TabIndex = 1;
            this.btnCloseGuide.UseVisualStyleBackColor = true;
            this.btnCloseGuide.Click += new System.EventHandler(this.btnCloseGuide_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 108);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new System.Drawing.Size(784, 453);
            this.webBrowser.TabIndex = 3;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // picCapture
            // 
            this.picCapture.Cursor = System.Windows.Forms.Cursors.Cross;
            this.picCapture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCapture.Location = new System.Drawing.Point(0, 108);
            this.picCapture.Name = "picCapture";
            this.picCapture.Size = new System.Drawing.Size(784, 453);
            this.picCapture.TabIndex = 4;
            this.picCapture.TabStop = false;
            this.picCapture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCapture_MouseDown);
            this.picCapture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picCapture_MouseMove);
            // 
            // CaptureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.picCapture);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.pnlGuide);
            this.Controls.Add(this.pnlAddress);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CaptureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "キャプチャ";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            this.pnlGuide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCapture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtnBack;
        private System.Windows.Forms.ToolStripButton tsBtnForward;
        private System.Windows.Forms.ToolStripButton tsBtnHome;
        private System.Windows.Forms.ToolStripButton tsBtnCapture;
        private System.Windows.Forms.ToolStripButton tsBtnRegist;
        private System.Windows.Forms.ToolStripButton tsBtnCopy;
        private System.Windows.Forms.ToolStripButton tsBtnClosePreview;
        private System.Windows.Forms.ToolStripLabel tsLblSelectGuide;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Panel pnlGuide;
        private System.Windows.Forms.Label lblGuide;
        private System.Windows.Forms.Button btnCloseGuide;
        private ExtendedControls.WebBrowserEx webBrowser;
        private ExtendedControls.PictureBoxEx picCapture;
    }
}
