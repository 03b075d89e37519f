/*
 * A PictureBox that draws a red selection frame directly onto its image and can copy the area
 * inside that frame to the clipboard. Setting Image keeps a clone as the unmarked original, and
 * UnSelect restores that clone to erase the frame.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PriveTor.App.WebPageClipper.ExtendedControls
{
    public class PictureBoxEx : PictureBox
    {
        #region [定数]
        const int RECT_LINE_EDGE_THICK = 2;
        #endregion

        Image _originalImage;

        public new Image Image 
        {
            get
            {
                return base.Image;
            }
            set
            {
                // DrawRect paints into base.Image itself, so this clone is the only unmarked copy
                // from which the frame can be removed.
                _originalImage = value == null ? null : (Image)value.Clone();
                base.Image = value;
            }
        }

        public Rectangle SelectedRectangle
        {
            get;
            private set;
        }


        public void SelectRectangle(Rectangle rect)
        {
            SelectedRectangle = rect;
            DrawRect(rect);
        }
        public void UnSelect()
        {
            SelectedRectangle = new Rectangle();
            DrawRect(null);
        }
        public void CopySelectedImageToClipboard()
        {
            // The frame is 2 pixels wide, so a selection must exceed 4 pixels in each dimension,
            // and the copy trims 2 from every side: a 10x10 selection at (5,5) copies 6x6 at
            // (7,7).
            if (SelectedRectangle.Width <= RECT_LINE_EDGE_THICK * 2 || SelectedRectangle.Height <= RECT_LINE_EDGE_THICK * 2)
                return;

            Bitmap src = new Bitmap(this.Image);

            var bmp = src.Clone(new Rectangle(
                SelectedRectangle.X + RECT_LINE_EDGE_THICK, SelectedRectangle.Y + RECT_LINE_EDGE_THICK,
                SelectedRectangle.Width - RECT_LINE_EDGE_THICK * 2, SelectedRectangle.Height - RECT_LINE_EDGE_THICK * 2),
                src.PixelFormat);
            src.Dispose();
            Clipboard.SetImage(bmp);
        }

        private void DrawRect(Rectangle? rect)
        {
            if (rect != null)
            {
                using (var g = Graphics.FromImage(this.Image))
                using (var p = new Pen(Color.Red, RECT_LINE_EDGE_THICK))
                    g.DrawRectangle(p, rect.Value);
            }
            else
            {
                // Assigning through the Image setter clones _originalImage again, so the next
                // frame is drawn on a fresh copy and the stored original stays unmarked.
                this.Image = _originalImage;
            }
            this.Refresh();
        }
    }
}
