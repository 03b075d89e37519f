/*
 * A zoom percentage input limited to 10–999 and starting at 100. Changes to the inner box,
 * including programmatic ones, are re-raised as ValueChanged with this control as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriveTor.App.WebPageClipper.UserControls
{
    public partial class ZoomSelector : UserControl
    {
        [Browsable(true)]
        public event EventHandler ValueChanged;

        public ZoomSelector()
        {
            InitializeComponent();
        }

        public int Value
        {
            get { return (int)this.txtZoom.Value; }
            set
            {
                // The value is clamped instead of throwing: 5 stores 10 and 1500 stores 999.
                if (value < this.txtZoom.Minimum) value = (int)this.txtZoom.Minimum;
                else if (value > this.txtZoom.Maximum) value = (int)this.txtZoom.Maximum;
                this.txtZoom.Value = value;
            }
        }

        private void txtZoom_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }
    }
}
