/*
 * Places a standard CheckBox on a ToolStrip or StatusStrip by handing a new CheckBox to
 * ToolStripControlHost. HostingControl returns that same instance for callers to use.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PriveTor.App.WebPageClipper.UserControls {

    /// <summary>
    /// ツールバーに独自コントロールを適用するためのコントロール
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripCheckBox : ToolStripControlHost {

        public ToolStripCheckBox() : base(new CheckBox()) {
        }

        public CheckBox HostingControl {
            get {
                return this.Control as CheckBox;
            }
        }
    }
}
