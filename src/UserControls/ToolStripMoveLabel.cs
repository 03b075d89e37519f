/*
 * Hosts a ComponentMovableLabel as an item the designer offers on ToolStrip and StatusStrip.
 * HostingControl returns it typed, or null if Control holds another type.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PriveTor.App.WebPageClipper.UserControls
{
    [ToolStripItemDesignerAvailability(
        ToolStripItemDesignerAvailability.ToolStrip |
        ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripMoveLabel : ToolStripControlHost
    {
        public ToolStripMoveLabel()
            : base(new ComponentMovableLabel())
        {
        }

        public ComponentMovableLabel HostingControl
        {
            get { return Control as ComponentMovableLabel; }
        }
    }
}
