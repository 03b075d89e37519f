/*
 * Wraps a standard WinForms Button as an item the designer offers on ToolStrip and StatusStrip.
 * HostingControl returns that button typed as Button.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PriveTor.App.WebPageClipper.UserControls
{
    [ToolStripItemDesignerAvailability(
        ToolStripItemDesignerAvailability.ToolStrip |
        ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripButton : ToolStripControlHost
    {
        public ToolStripButton()
            : base(new Button())
        {
        }

        public Button HostingControl
        {
            get { return Control as Button; }
        }
    }
}
