/*
 * Event data for a pending mouse press: which button was pressed, plus a Cancel flag handlers set
 * to suppress it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PriveTor.App.WebPageClipper.ExtendedControls
{
    public class MouseClickingEventArgs : CancelEventArgs
    {
        public MouseButtons Button { get; private set; }

        public MouseClickingEventArgs(MouseButtons button)
        {
            this.Button = button;
        }
    }
}
