/*
 * A small blue drag handle that moves the Form assigned to MoveComponent. Mouse down records the
 * grab point inside the handle, and each move with the left button held shifts the form by the
 * cursor's offset from that point.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriveTor.App.WebPageClipper.UserControls
{
    public class ComponentMovableLabel : UserControl
    {
        private IContainer components = null;
        private PictureBox pictureBox1;

        public ComponentMovableLabel()
        {
            InitializeComponent();
        }

        public Form MoveComponent
        {
            get;
            set;
        }

        private Point mousePoint = new Point();

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Stored in the handle's own coordinates; since the handle moves with the form,
                // the cursor returns to this point after every shift.
                this.mousePoint = new Point(e.X, e.Y);
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // With no target form assigned, dragging does nothing.
            if (this.MoveComponent == null)
                return;

            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Grabbed at (4,10) with the mouse now at (9,8), the form moves 5 pixels right and
                // 2 up.
                this.MoveComponent.Left += e.X - this.mousePoint.X;
                this.MoveComponent.Top  += e.Y - this.mousePoint.Y;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.RoyalBlue;
            this.pictureBox1.Cursor = Cursors.SizeAll;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(10, 26);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // ComponentMovableLabel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Name = "ComponentMovableLabel";
            this.Size = new Size(10, 26);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
