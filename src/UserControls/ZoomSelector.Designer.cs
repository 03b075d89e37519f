using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriveTor.App.WebPageClipper.UserControls
{
    partial class ZoomSelector
    {
        private IContainer components;

        private NumericUpDown txtZoom;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtZoom = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // txtZoom
            // 
            this.txtZoom.Location = new System.Drawing.Point(0, 2);
            this.txtZoom.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtZoom.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtZoom.Name = "txtZoom";
            this.txtZoom.Size = new System.Drawing.Size(42, 19);
            this.txtZoom.TabIndex = 1;
            this.txtZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZoom.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtZoom.ValueChanged += new System.EventHandler(this.txtZoom_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(42, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "%";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ZoomSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtZoom);
            this.Name = "ZoomSelector";
            this.Size = new System.Drawing.Size(70, 21);
            ((System.ComponentModel.ISupportInitialize)(this.txtZoom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
