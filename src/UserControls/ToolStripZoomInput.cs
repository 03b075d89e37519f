/*
 * Wraps a ZoomSelector so it can sit on a ToolStrip or StatusStrip. HostingControl returns the
 * instance created in the constructor.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PriveTor.App.WebPageClipper.UserControls
{
    [ToolStripItemDesignerAvailabilityAttribute(ToolStripItemDesignerAvailability.StatusStrip | ToolStripItemDesignerAvailability.ToolStrip)]
    public class ToolStripZoomInput : ToolStripControlHost
    {
        public ToolStripZoomInput()
            : base(new ZoomSelector())
        {
        }

        public ZoomSelector HostingControl
        {
            get
            {
                return (ZoomSelector)this.Control;
            }
        }
    }
}
