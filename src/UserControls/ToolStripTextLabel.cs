/*
 * A tool strip item that hosts a plain Label with centered text and is offered in the designer for
 * tool strips and status strips. HostingControl exposes that label with its concrete type.
 */
using System.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace PriveTor.App.WebPageClipper.UserControls
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripTextLabel : ToolStripControlHost
    {
        public ToolStripTextLabel()
            : base(new Label() { TextAlign = ContentAlignment.MiddleCenter })
        {
        }

        public Label HostingControl
        {
            get
            {
                // The cast always holds because the constructor passes a Label to the base class.
                return (Label)base.Control;
            }
        }
    }
}
