/*
 * Hosts a PositionBox on a tool strip and turns its OK click into a PositionValueChanged event.
 * The event carries the Id given at construction plus the box's top and left values, so one
 * handler can tell several boxes apart.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PriveTor.App.WebPageClipper.UserControls
{
    /// <summary>
    /// ツールバーに独自コントロールを適用するためのコントロール
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripPositionBox : ToolStripControlHost
    {
        public event EventHandler<PositionValueChangedEventArgs> PositionValueChanged;

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="top"></param>
        /// <param name="left"></param>
        /// <param name="url"></param>
        /// <param name="title"></param>
        public ToolStripPositionBox(int id, int top, int left, string url, string title) : base(new PositionBox(top, left, url, title))
        {
            this.Id = id;
            // Subscribed once per instance in the constructor. Every OK click from the hosted box
            // goes through PositionBox_OkClick.
            this.PositionBoxControl.OkClick += new EventHandler<EventArgs>(PositionBox_OkClick);
        }

        void PositionBox_OkClick(object sender, EventArgs e)
        {
            // Nothing is raised when there are no subscribers or when the box reports no change,
            // so an OK click without edits is silent.
            if (this.PositionValueChanged != null && this.PositionBoxControl.Changed)
            {
                this.PositionValueChanged(this, 
                    new PositionValueChangedEventArgs(
                        this.Id, this.PositionBoxControl.TopValue, this.PositionBoxControl.LeftValue));
            }
        }

        public PositionBox PositionBoxControl
        {
            get
            {
                return this.Control as PositionBox;
            }
        }

    }

    /// <summary>
    /// Immutable after construction. It carries the Id and the new top and left values that were
    /// read at the moment of the click.
    /// </summary>
    public class PositionValueChangedEventArgs : EventArgs
    {
        public int Id { get; private set; }

        public int NewTop { get; private set; }

        public int NewLeft { get; private set; }

        public PositionValueChangedEventArgs(int id,int newTop,int newLeft)
        {
            this.Id = id;
            this.NewTop = newTop;
            this.NewLeft = newLeft;
        }
    }
}
