using System.Windows.Forms;

namespace PriveTor.App.WebPageClipper.UserControls
{
    partial class PositionBox
    {
        private System.ComponentModel.IContainer components;

        private FlowLayoutPanel flowLayoutPanel1;
        private NumericUpDown numUpDownTop;
        private NumericUpDown numUpDownLeft;
        private Label lblInfo;
        private Button btnOk;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.numUpDownTop = new System.Windows.Forms.NumericUpDown();
            this.numUpDownLeft = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.numUpDownTop);
            this.flowLayoutPanel1.Controls.Add(this.numUpDownLeft);
            this.flowLayoutPanel1.Controls.Add(this.btnOk);
            this.flowLayoutPanel1.Controls.Add(this.lblInfo);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(246, 30);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // numUpDownTop
            // 
            this.numUpDownTop.Location = new System.Drawing.Point(3, 3);
            this.numUpDownTop.Name = "numUpDownTop";
            this.numUpDownTop.Size = new System.Drawing.Size(48, 19);
            this.numUpDownTop.TabIndex = 0;
            this.numUpDownTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numUpDownLeft
            // 
            this.numUpDownLeft.Location = new System.Drawing.Point(57, 3);
            this.numUpDownLeft.Name = "numUpDownLeft";
            this.numUpDownLeft.Size = new System.Drawing.Size(48, 19);
            this.numUpDownLeft.TabIndex = 1;
            this.numUpDownLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(111, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(35, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.Location = new System.Drawing.Point(152, 6);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(91, 22);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "label1";
            // 
            // PositionBox
            // 
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "PositionBox";
            this.Size = new System.Drawing.Size(246, 30);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
