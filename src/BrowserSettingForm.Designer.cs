namespace PriveTor.App.WebPageClipper
{
    partial class BrowserSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox grpReloadSetting;
        private System.Windows.Forms.CheckBox chkTopMost;
        private System.Windows.Forms.CheckBox chkScrollBarVisible;
        private System.Windows.Forms.CheckBox chkBorderLineVisible;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdbNonReload;
        private System.Windows.Forms.RadioButton rdbReloadMin;
        private System.Windows.Forms.RadioButton rdbReload30Sec;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.NumericUpDown numReloadMin;
        private System.Windows.Forms.Label lblMSec;
        private System.Windows.Forms.NumericUpDown numScrollDelayMs;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.GroupBox grpWindow;
        private System.Windows.Forms.CheckBox chkScrollDelay;
        private System.Windows.Forms.CheckBox chkAutoStart;
        private System.Windows.Forms.Label lblZoomCaption;
        private UserControls.ZoomSelector zoomSelector;
        private System.Windows.Forms.GroupBox grpDispSetting;
        private System.Windows.Forms.GroupBox grpJsSetting;
        private System.Windows.Forms.Button btnShowJsManageForm;
        private System.Windows.Forms.Label lblJsFunc;
        private System.Windows.Forms.Label lblJsFile;
        private System.Windows.Forms.TextBox txtJsFunction;
        private System.Windows.Forms.TextBox txtJsFile;
        private System.Windows.Forms.Button btnJsClear;
        private System.Windows.Forms.GroupBox grpWhole;
        private System.Windows.Forms.CheckBox chkReloadOnResume;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserSettingForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grpReloadSetting = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdbNonReload = new System.Windows.Forms.RadioButton();
            this.rdbReloadMin = new System.Windows.Forms.RadioButton();
            this.rdbReload30Sec = new System.Windows.Forms.RadioButton();
            this.lblMin = new System.Windows.Forms.Label();
            this.numReloadMin = new System.Windows.Forms.NumericUpDown();
            this.chkTopMost = new System.Windows.Forms.CheckBox();
            this.chkScrollBarVisible = new System.Windows.Forms.CheckBox();
            this.chkBorderLineVisible = new System.Windows.Forms.CheckBox();
            this.lblMSec = new System.Windows.Forms.Label();
            this.numScrollDelayMs = new System.Windows.Forms.NumericUpDown();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.grpWhole = new System.Windows.Forms.GroupBox();
            this.chkReloadOnResume = new System.Windows.Forms.CheckBox();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.grpJsSetting = new System.Windows.Forms.GroupBox();
            this.btnJsClear = new System.Windows.Forms.Button();
            this.txtJsFunction = new System.Windows.Forms.TextBox();
            this.txtJsFile = new System.Windows.Forms.TextBox();
            this.lblJsFunc = new System.Windows.Forms.Label();
            this.lblJsFile = new System.Windows.Forms.Label();
            this.btnShowJsManageForm = new System.Windows.Forms.Button();
            this.grpDispSetting = new System.Windows.Forms.GroupBox();
            this.lblZoomCaption = new System.Windows.Forms.Label();
            this.chkScrollDelay = new System.Windows.Forms.CheckBox();
            this.zoomSelector = new PriveTor.App.WebPageClipper.UserControls.ZoomSelector();
            this.grpWindow = new System.Windows.Forms.GroupBox();
            this.grpReloadSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReloadMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollDelayMs)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.grpWhole.SuspendLayout();
            this.grpJsSetting.SuspendLayout();
            this.grpDispSetting.SuspendLayout();
            this.grpWindow.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(375, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(293, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "設定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grpReloadSetting
            // 
            this.grpReloadSetting.Controls.Add(this.label3);
            this.grpReloadSetting.Controls.Add(this.rdbNonReload);
            this.grpReloadSetting.Controls.Add(this.rdbReloadMin);
            this.grpReloadSetting.Controls.Add(this.rdbReload30Sec);
            this.grpReloadSetting.Controls.Add(this.lblMin);
            this.grpReloadSetting.Controls.Add(this.numReloadMin);
            this.grpReloadSetting.Location = new System.Drawing.Point(12, 205);
            this.grpReloadSetting.Name = "grpReloadSetting";
            this.grpReloadSetting.Size = new System.Drawing.Size(168, 101);
            this.grpReloadSetting.TabIndex = 3;
            this.grpReloadSetting.TabStop = false;
            this.grpReloadSetting.Text = "ページ自動更新間隔";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 14;
            // 
            // rdbNonReload
            // 
            this.rdbNonReload.AutoSize = true;
            this.rdbNonReload.Checked = true;
            this.rdbNonReload.Location = new System.Drawing.Point(13, 19);
            this.rdbNonReload.Name = "rdbNonReload";
            this.rdbNonReload.Size = new System.Drawing.Size(90, 16);
            this.rdbNonReload.TabIndex = 1;
            this.rdbNonReload.TabStop = true;
            this.rdbNonReload.Text = "自動更新なし";
            this.rdbNonReload.UseVisualStyleBackColor = true;
            // 
            // rdbReloadMin
            // 
            this.rdbReloadMin.AutoSize = true;
            this.rdbReloadMin.Location = new System.Drawing.Point(13, 70);
            this.rdbReloadMin.Name = "rdbReloadMin";
            this.rdbReloadMin.Size = new System.Drawing.Size(14, 13);
            this.rdbReloadMin.TabIndex = 3;
            this.rdbReloadMin.UseVisualStyleBackColor = true;
            this.rdbReloadMin.CheckedChanged += new System.EventHandler(this.rdbReloadMin_CheckedChanged);
            // 
            // rdbReload30Sec
            // 
            this.rdbReload30Sec.AutoSize = true;
            this.rdbReload30Sec.Location = new System.Drawing.Point(13, 44);
            this.rdbReload30Sec.Name = "rdbReload30Sec";
            this.rdbReload30Sec.Size = new System.Drawing.Size(47, 16);
            this.rdbReload30Sec.TabIndex = 2;
            this.rdbReload30Sec.Text = "30秒";
            this.rdbReload30Sec.UseVisualStyleBackColor = true;
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(76, 72);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(17, 12);
            this.lblMin.TabIndex = 10;
            this.lblMin.Text = "分";
            // 
            // numReloadMin
            // 
            this.numReloadMin.Enabled = false;
            this.numReloadMin.Location = new System.Drawing.Point(30, 67);
            this.numReloadMin.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numReloadMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numReloadMin.Name = "numReloadMin";
            this.numReloadMin.Size = new System.Drawing.Size(42, 19);
            this.numReloadMin.TabIndex = 4;
            this.numReloadMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numReloadMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkTopMost
            // 
            this.chkTopMost.AutoSize = true;
            this.chkTopMost.Location = new System.Drawing.Point(16, 21);
            this.chkTopMost.Name = "chkTopMost";
            this.chkTopMost.Size = new System.Drawing.Size(115, 16);
            this.chkTopMost.TabIndex = 7;
            this.chkTopMost.Text = "常に最前面へ表示";
            this.chkTopMost.UseVisualStyleBackColor = true;
            // 
            // chkScrollBarVisible
            // 
            this.chkScrollBarVisible.AutoSize = true;
            this.chkScrollBarVisible.Location = new System.Drawing.Point(16, 45);
            this.chkScrollBarVisible.Name = "chkScrollBarVisible";
            this.chkScrollBarVisible.Size = new System.Drawing.Size(123, 16);
            this.chkScrollBarVisible.TabIndex = 8;
            this.chkScrollBarVisible.Text = "スクロールバーを表示";
            this.chkScrollBarVisible.UseVisualStyleBackColor = true;
            // 
            // chkBorderLineVisible
            // 
            this.chkBorderLineVisible.AutoSize = true;
            this.chkBorderLineVisible.Location = new System.Drawing.Point(16, 70);
            this.chkBorderLineVisible.Name = "chkBorderLineVisible";
            this.chkBorderLineVisible.Size = new System.Drawing.Size(124, 16);
            this.chkBorderLineVisible.TabIndex = 9;
            this.chkBorderLineVisible.Text = "ウィンドウ枠線を表示";
            this.chkBorderLineVisible.UseVisualStyleBackColor = true;
            // 
            // lblMSec
            // 
            this.lblMSec.AutoSize = true;
            this.lblMSec.Location = new System.Drawing.Point(221, 60);
            this.lblMSec.Name = "lblMSec";
            this.lblMSec.Size = new System.Drawing.Size(31, 12);
            this.lblMSec.TabIndex = 12;
            this.lblMSec.Text = "ミリ秒";
            // 
            // numScrollDelayMs
            // 
            this.numScrollDelayMs.Enabled = false;
            this.numScrollDelayMs.Location = new System.Drawing.Point(165, 56);
            this.numScrollDelayMs.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numScrollDelayMs.Name = "numScrollDelayMs";
            this.numScrollDelayMs.Size = new System.Drawing.Size(53, 19);
            this.numScrollDelayMs.TabIndex = 3;
            this.numScrollDelayMs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnOk);
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 320);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(457, 32);
            this.pnlFooter.TabIndex = 13;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.grpWhole);
            this.pnlBody.Controls.Add(this.grpJsSetting);
            this.pnlBody.Controls.Add(this.grpDispSetting);
            this.pnlBody.Controls.Add(this.grpWindow);
            this.pnlBody.Controls.Add(this.grpReloadSetting);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(457, 320);
            this.pnlBody.TabIndex = 14;
            // 
            // grpWhole
            // 
            this.grpWhole.Controls.Add(this.chkReloadOnResume);
            this.grpWhole.Controls.Add(this.chkAutoStart);
            this.grpWhole.Location = new System.Drawing.Point(12, 12);
            this.grpWhole.Name = "grpWhole";
            this.grpWhole.Size = new System.Drawing.Size(433, 66);
            this.grpWhole.TabIndex = 5;
            this.grpWhole.TabStop = false;
            this.grpWhole.Text = "全般";
            // 
            // chkReloadOnResume
            // 
            this.chkReloadOnResume.AutoSize = true;
            this.chkReloadOnResume.Location = new System.Drawing.Point(23, 40);
            this.chkReloadOnResume.Name = "chkRefreshOnResume";
            this.chkReloadOnResume.Size = new System.Drawing.Size(239, 16);
            this.chkReloadOnResume.TabIndex = 1;
            this.chkReloadOnResume.Text = "スリープ/サスペンドからの復帰時にページ更新";
            this.chkReloadOnResume.UseVisualStyleBackColor = true;
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Location = new System.Drawing.Point(23, 18);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(186, 16);
            this.chkAutoStart.TabIndex = 0;
            this.chkAutoStart.Text = "アプリケーション起動時に自動表示";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            // 
            // grpJsSetting
            // 
            this.grpJsSetting.Controls.Add(this.btnJsClear);
            this.grpJsSetting.Controls.Add(this.txtJsFunction);
            this.grpJsSetting.Controls.Add(this.txtJsFile);
            this.grpJsSetting.Controls.Add(this.lblJsFunc);
            this.grpJsSetting.Controls.Add(this.lblJsFile);
            this.grpJsSetting.Controls.Add(this.btnShowJsManageForm);
            this.grpJsSetting.Location = new System.Drawing.Point(186, 205);
            this.grpJsSetting.Name = "grpJsSetting";
            this.grpJsSetting.Size = new System.Drawing.Size(259, 101);
            this.grpJsSetting.TabIndex = 4;
            this.grpJsSetting.TabStop = false;
            this.grpJsSetting.Text = "JavaScript（読込完了時に自動実行）";
            // 
            // btnJsClear
            // 
            this.btnJsClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJsClear.Location = new System.Drawing.Point(119, 18);
            this.btnJsClear.Name = "btnJsClear";
            this.btnJsClear.Size = new System.Drawing.Size(64, 23);
            this.btnJsClear.TabIndex = 1;
            this.btnJsClear.Text = "クリア";
            this.btnJsClear.UseVisualStyleBackColor = true;
            this.btnJsClear.Click += new System.EventHandler(this.btnJsClear_Click);
            // 
            // txtJsFunction
            // 
            this.txtJsFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJsFunction.Location = new System.Drawing.Point(53, 72);
            this.txtJsFunction.Name = "txtJsFunction";
            this.txtJsFunction.ReadOnly = true;
            this.txtJsFunction.Size = new System.Drawing.Size(200, 19);
            this.txtJsFunction.TabIndex = 4;
            // 
            // txtJsFile
            // 
            this.txtJsFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJsFile.Location = new System.Drawing.Point(51, 47);
            this.txtJsFile.Name = "txtJsFile";
            this.txtJsFile.ReadOnly = true;
            this.txtJsFile.Size = new System.Drawing.Size(202, 19);
            this.txtJsFile.TabIndex = 3;
            // 
            // lblJsFunc
            // 
            this.lblJsFunc.AutoSize = true;
            this.lblJsFunc.Location = new System.Drawing.Point(6, 75);
            this.lblJsFunc.Name = "lblJsFunc";
            this.lblJsFunc.Size = new System.Drawing.Size(29, 12);
            this.lblJsFunc.TabIndex = 24;
            this.lblJsFunc.Text = "関数";
            // 
            // lblJsFile
            // 
            this.lblJsFile.AutoSize = true;
            this.lblJsFile.Location = new System.Drawing.Point(6, 50);
            this.lblJsFile.Name = "lblJsFile";
            this.lblJsFile.Size = new System.Drawing.Size(39, 12);
            this.lblJsFile.TabIndex = 23;
            this.lblJsFile.Text = "ファイル";
            // 
            // btnShowJsManageForm
            // 
            this.btnShowJsManageForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowJsManageForm.Location = new System.Drawing.Point(189, 18);
            this.btnShowJsManageForm.Name = "btnShowJsManageForm";
            this.btnShowJsManageForm.Size = new System.Drawing.Size(64, 23);
            this.btnShowJsManageForm.TabIndex = 2;
            this.btnShowJsManageForm.Text = "参照";
            this.btnShowJsManageForm.UseVisualStyleBackColor = true;
            this.btnShowJsManageForm.Click += new System.EventHandler(this.btnShowJsManageForm_Click);
            // 
            // grpDispSetting
            // 
            this.grpDispSetting.Controls.Add(this.lblZoomCaption);
            this.grpDispSetting.Controls.Add(this.lblMSec);
            this.grpDispSetting.Controls.Add(this.numScrollDelayMs);
            this.grpDispSetting.Controls.Add(this.chkScrollDelay);
            this.grpDispSetting.Controls.Add(this.zoomSelector);
            this.grpDispSetting.Location = new System.Drawing.Point(186, 91);
            this.grpDispSetting.Name = "grpDispSetting";
            this.grpDispSetting.Size = new System.Drawing.Size(259, 100);
            this.grpDispSetting.TabIndex = 2;
            this.grpDispSetting.TabStop = false;
            this.grpDispSetting.Text = "表示調整";
            // 
            // lblZoomCaption
            // 
            this.lblZoomCaption.AutoSize = true;
            this.lblZoomCaption.Location = new System.Drawing.Point(19, 32);
            this.lblZoomCaption.Name = "lblZoomCaption";
            this.lblZoomCaption.Size = new System.Drawing.Size(83, 12);
            this.lblZoomCaption.TabIndex = 18;
            this.lblZoomCaption.Text = "ページ表示倍率";
            // 
            // chkScrollDelay
            // 
            this.chkScrollDelay.AutoSize = true;
            this.chkScrollDelay.Location = new System.Drawing.Point(21, 59);
            this.chkScrollDelay.Name = "chkScrollDelay";
            this.chkScrollDelay.Size = new System.Drawing.Size(142, 16);
            this.chkScrollDelay.TabIndex = 2;
            this.chkScrollDelay.Text = "スクロール位置調整遅延";
            this.chkScrollDelay.UseVisualStyleBackColor = true;
            this.chkScrollDelay.CheckedChanged += new System.EventHandler(this.chkScrollDelay_CheckedChanged);
            // 
            // zoomSelector
            // 
            this.zoomSelector.Location = new System.Drawing.Point(108, 25);
            this.zoomSelector.Name = "zoomSelector";
            this.zoomSelector.Size = new System.Drawing.Size(60, 21);
            this.zoomSelector.TabIndex = 1;
            this.zoomSelector.Value = 100;
            // 
            // grpWindow
            // 
            this.grpWindow.Controls.Add(this.chkBorderLineVisible);
            this.grpWindow.Controls.Add(this.chkTopMost);
            this.grpWindow.Controls.Add(this.chkScrollBarVisible);
            this.grpWindow.Location = new System.Drawing.Point(12, 91);
            this.grpWindow.Name = "grpWindow";
            this.grpWindow.Size = new System.Drawing.Size(168, 100);
            this.grpWindow.TabIndex = 1;
            this.grpWindow.TabStop = false;
            this.grpWindow.Text = "ウィンドウ";
            // 
            // BrowserSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(457, 352);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowserSettingForm";
            this.Text = "ページ詳細設定";
            this.grpReloadSetting.ResumeLayout(false);
            this.grpReloadSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReloadMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollDelayMs)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.grpWhole.ResumeLayout(false);
            this.grpWhole.PerformLayout();
            this.grpJsSetting.ResumeLayout(false);
            this.grpJsSetting.PerformLayout();
            this.grpDispSetting.ResumeLayout(false);
            this.grpDispSetting.PerformLayout();
            this.grpWindow.ResumeLayout(false);
            this.grpWindow.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
