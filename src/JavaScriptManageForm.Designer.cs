namespace PriveTor.App.WebPageClipper
{
    partial class JavaScriptManageForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JavaScriptManageForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.lblFileList = new System.Windows.Forms.Label();
            this.lstJsFiles = new System.Windows.Forms.ListBox();
            this.txtScriptPreview = new System.Windows.Forms.TextBox();
            this.lblPreview = new System.Windows.Forms.Label();
            this.btnOpenDir = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.txtTargetDir = new System.Windows.Forms.TextBox();
            this.cmbFunctions = new System.Windows.Forms.ComboBox();
            this.lblFunctionList = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDescriptionList = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Location = new System.Drawing.Point(13, 298);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "決定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblFileList
            // 
            this.lblFileList.AutoSize = true;
            this.lblFileList.Location = new System.Drawing.Point(12, 51);
            this.lblFileList.Name = "lblFileList";
            this.lblFileList.Size = new System.Drawing.Size(87, 12);
            this.lblFileList.TabIndex = 2;
            this.lblFileList.Text = "管理ファイル一覧";
            // 
            // lstJsFiles
            // 
            this.lstJsFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstJsFiles.DisplayMember = "Value";
            this.lstJsFiles.FormattingEnabled = true;
            this.lstJsFiles.ItemHeight = 12;
            this.lstJsFiles.Location = new System.Drawing.Point(12, 107);
            this.lstJsFiles.Name = "lstJsFiles";
            this.lstJsFiles.Size = new System.Drawing.Size(280, 124);
            this.lstJsFiles.TabIndex = 3;
            this.lstJsFiles.ValueMember = "Key";
            this.lstJsFiles.SelectedIndexChanged += new System.EventHandler(this.lstJsFiles_SelectedIndexChanged);
            // 
            // txtScriptPreview
            // 
            this.txtScriptPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScriptPreview.Location = new System.Drawing.Point(323, 26);
            this.txtScriptPreview.Multiline = true;
            this.txtScriptPreview.Name = "txtScriptPreview";
            this.txtScriptPreview.ReadOnly = true;
            this.txtScriptPreview.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtScriptPreview.Size = new System.Drawing.Size(327, 277);
            this.txtScriptPreview.TabIndex = 7;
            this.txtScriptPreview.WordWrap = false;
            // 
            // lblPreview
            // 
            this.lblPreview.AutoSize = true;
            this.lblPreview.Location = new System.Drawing.Point(321, 9);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(49, 12);
            this.lblPreview.TabIndex = 5;
            this.lblPreview.Text = "プレビュー";
            // 
            // btnOpenDir
            // 
            this.btnOpenDir.Location = new System.Drawing.Point(243, 80);
            this.btnOpenDir.Name = "btnOpenDir";
            this.btnOpenDir.Size = new System.Drawing.Size(49, 23);
            this.btnOpenDir.TabIndex = 2;
            this.btnOpenDir.Text = "参照";
            this.btnOpenDir.UseVisualStyleBackColor = true;
            this.btnOpenDir.Click += new System.EventHandler(this.btnOpenDir_Click);
            // 
            // btnReload
            // 
            this.btnReload.Location = new System.Drawing.Point(12, 12);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(75, 23);
            this.btnReload.TabIndex = 0;
            this.btnReload.Text = "再読み込み";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // txtTargetDir
            // 
            this.txtTargetDir.Location = new System.Drawing.Point(12, 81);
            this.txtTargetDir.Name = "txtTargetDir";
            this.txtTargetDir.ReadOnly = true;
            this.txtTargetDir.Size = new System.Drawing.Size(225, 19);
            this.txtTargetDir.TabIndex = 1;
            // 
            // cmbFunctions
            // 
            this.cmbFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbFunctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunctions.FormattingEnabled = true;
            this.cmbFunctions.Location = new System.Drawing.Point(14, 271);
            this.cmbFunctions.Name = "cmbFunctions";
            this.cmbFunctions.Size = new System.Drawing.Size(240, 20);
            this.cmbFunctions.TabIndex = 4;
            // 
            // lblFunctionList
            // 
            this.lblFunctionList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFunctionList.AutoSize = true;
            this.lblFunctionList.Location = new System.Drawing.Point(12, 256);
            this.lblFunctionList.Name = "lblFunctionList";
            this.lblFunctionList.Size = new System.Drawing.Size(242, 12);
            this.lblFunctionList.TabIndex = 11;
            this.lblFunctionList.Text = "関数一覧 (引数なしfunctionのみが列挙されます)";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(96, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDescriptionList
            // 
            this.lblDescriptionList.AutoSize = true;
            this.lblDescriptionList.Location = new System.Drawing.Point(25, 66);
            this.lblDescriptionList.Name = "lblDescriptionList";
            this.lblDescriptionList.Size = new System.Drawing.Size(275, 12);
            this.lblDescriptionList.TabIndex = 13;
            this.lblDescriptionList.Text = "(下記のフォルダに格納されている *.jsファイル が対象です)";
            // 
            // JavaScriptManageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(662, 336);
            this.Controls.Add(this.lblDescriptionList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblFunctionList);
            this.Controls.Add(this.cmbFunctions);
            this.Controls.Add(this.txtTargetDir);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnOpenDir);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.txtScriptPreview);
            this.Controls.Add(this.lstJsFiles);
            this.Controls.Add(this.lblFileList);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(537, 302);
            this.Name = "JavaScriptManageForm";
            this.Text = "WebPageClipper JavaScript選択";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblFileList;
        private System.Windows.Forms.ListBox lstJsFiles;
        private System.Windows.Forms.TextBox txtScriptPreview;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.Button btnOpenDir;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.TextBox txtTargetDir;
        private System.Windows.Forms.ComboBox cmbFunctions;
        private System.Windows.Forms.Label lblFunctionList;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDescriptionList;
    }
}
