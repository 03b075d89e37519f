/*
 * Edits a top/left integer pair in two numeric boxes, showing a title with a tooltip of title and
 * URL. Changed compares the current values against a baseline taken at construction and again
 * after each OK click.
 */
using System;
using System.Windows.Forms;

namespace PriveTor.App.WebPageClipper.UserControls
{
    public partial class PositionBox : Control
    {
        private const int MIN_VALUE = -99999;
        private const int MAX_VALUE = 99999;

        public event EventHandler<EventArgs> OkClick;

        private int _initialTopValue;
        private int _initialLeftValue;
        private string _url;
        private string _title;

        public int TopValue
        {
            get { return (int)numUpDownTop.Value; }
            private set { numUpDownTop.Value = value; }
        }

        public int LeftValue
        {
            get { return (int)numUpDownLeft.Value; }
            private set { numUpDownLeft.Value = value; }
        }

        public bool Changed
        {
            get { return numUpDownTop.Value != _initialTopValue || numUpDownLeft.Value != _initialLeftValue; }
        }

        public PositionBox(int topValue, int leftValue, string url, string title)
        {
            InitializeComponent();
            _initialTopValue = topValue;
            _initialLeftValue = leftValue;
            _url = url;
            _title = title;
            Init();
        }

        private void Init()
        {
            // The range must be widened before the values are assigned: NumericUpDown defaults to
            // 0–100 and throws for anything outside it, so a top of -50 would fail.
            this.numUpDownTop.Minimum = MIN_VALUE;
            this.numUpDownTop.Maximum = MAX_VALUE;
            this.numUpDownLeft.Minimum = MIN_VALUE;
            this.numUpDownLeft.Maximum = MAX_VALUE;
            this.TopValue = _initialTopValue;
            this.LeftValue = _initialLeftValue;
            this.lblInfo.Text = _title;
            var toolTip = new ToolTip { AutoPopDelay = 20000 };
            toolTip.SetToolTip(this.lblInfo, _title + " - " + _url);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OkClick is raised before the baseline is reset, so handlers still see Changed as
            // true after an edit. Afterwards Changed reads false until the next edit.
            if (OkClick != null) OkClick(this, EventArgs.Empty);
            _initialTopValue = (int)numUpDownTop.Value;
            _initialLeftValue = (int)numUpDownLeft.Value;
        }
    }
}
