namespace PriveTor.App.WebPageClipper
{
    partial class StartUpForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartUpForm));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsItemNewCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.tsItemTopMostWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsItemControlWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsItemShowHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsItemVersionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsItemAppSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsItemSetPosWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "WebPageClipper";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsItemNewCapture,
            this.tsItemTopMostWindows,
            this.tsItemControlWindows,
            this.tsItemSetPosWindows,
            this.toolStripSeparator1,
            this.tsItemHelp,
            this.toolStripSeparator2,
            this.tsItemAppSetting,
            this.toolStripSeparator4,
            this.tsItemExit});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(227, 198);
            // 
            // tsItemNewCapture
            // 
            this.tsItemNewCapture.Name = "tsItemNewCapture";
            this.tsItemNewCapture.Size = new System.Drawing.Size(226, 22);
            this.tsItemNewCapture.Text = "新しいキャプチャ";
            this.tsItemNewCapture.Click += new System.EventHandler(this.tsItemNewCapture_Click);
            // 
            // tsItemTopMostWindows
            // 
            this.tsItemTopMostWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5});
            this.tsItemTopMostWindows.Name = "tsItemTopMostWindows";
            this.tsItemTopMostWindows.Size = new System.Drawing.Size(226, 22);
            this.tsItemTopMostWindows.Text = "ウィンドウ最前面化";
            this.tsItemTopMostWindows.DropDownOpening += new System.EventHandler(this.tsItemTopMostWindows_DropDownOpening);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(149, 6);
            // 
            // tsItemControlWindows
            // 
            this.tsItemControlWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3});
            this.tsItemControlWindows.Name = "tsItemControlWindows";
            this.tsItemControlWindows.Size = new System.Drawing.Size(226, 22);
            this.tsItemControlWindows.Text = "ウィンドウ有効/無効化";
            this.tsItemControlWindows.DropDownOpening += new System.EventHandler(this.tsItemControlWindows_DropDownOpening);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(223, 6);
            // 
            // tsItemHelp
            // 
            this.tsItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsItemShowHelp,
            this.tsItemVersionInfo});
            this.tsItemHelp.Name = "tsItemHelp";
            this.tsItemHelp.Size = new System.Drawing.Size(226, 22);
            this.tsItemHelp.Text = "ヘルプ(&H)";
            // 
            // tsItemShowHelp
            // 
            this.tsItemShowHelp.Name = "tsItemShowHelp";
            this.tsItemShowHelp.Size = new System.Drawing.Size(190, 22);
            this.tsItemShowHelp.Text = "ヘルプの表示";
            this.tsItemShowHelp.Click += new System.EventHandler(this.tsItemShowHelp_Click);
            // 
            // tsItemVersionInfo
            // 
            this.tsItemVersionInfo.Name = "tsItemVersionInfo";
            this.tsItemVersionInfo.Size = new System.Drawing.Size(190, 22);
            this.tsItemVersionInfo.Text = "バージョン情報...(&A)";
            this.tsItemVersionInfo.Click += new System.EventHandler(this.tsItemVersionInfo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(223, 6);
            // 
            // tsItemAppSetting
            // 
            this.tsItemAppSetting.Name = "tsItemAppSetting";
            this.tsItemAppSetting.Size = new System.Drawing.Size(226, 22);
            this.tsItemAppSetting.Text = "アプリケーション設定...(&S)";
            this.tsItemAppSetting.Click += new System.EventHandler(this.tsItemAppSetting_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(223, 6);
            // 
            // tsItemExit
            // 
            this.tsItemExit.Name = "tsItemExit";
            this.tsItemExit.Size = new System.Drawing.Size(226, 22);
            this.tsItemExit.Text = "終了(&X)";
            this.tsItemExit.Click += new System.EventHandler(this.tsItemExit_Click);
            // 
            // tsItemSetPosWindows
            // 
            this.tsItemSetPosWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6});
            this.tsItemSetPosWindows.Name = "tsItemSetPosWindows";
            this.tsItemSetPosWindows.Size = new System.Drawing.Size(226, 22);
            this.tsItemSetPosWindows.Text = "ウィンドウ位置調整";
            this.tsItemSetPosWindows.DropDownOpening += new System.EventHandler(this.tsItemSetPosWindows_DropDownOpening);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(149, 6);
            // 
            // StartUpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StartUpForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "StartUpForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.StartUpForm_Load);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem tsItemExit;
        private System.Windows.Forms.ToolStripMenuItem tsItemNewCapture;
        private System.Windows.Forms.ToolStripMenuItem tsItemControlWindows;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsItemHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsItemVersionInfo;
        private System.Windows.Forms.ToolStripMenuItem tsItemShowHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsItemAppSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsItemTopMostWindows;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ToolStripMenuItem tsItemSetPosWindows;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    }
}
