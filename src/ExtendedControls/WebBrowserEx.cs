/*
 * Extends the WinForms web browser with events it does not raise on its own: mouse moves over the
 * page, left and right button presses that handlers can cancel, and Alt or F10 system key presses.
 * Mouse moves come from the loaded HTML document and are re-raised in document client coordinates.
 * Presses are read from parent-notify window messages before the browser handles them. It also
 * sets optical zoom through the underlying ActiveX browser and captures the control's current
 * rendering as a bitmap.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using SHDocVw;

using PriveTor.App.WebPageClipper.Constants;

namespace PriveTor.App.WebPageClipper.ExtendedControls
{
    public class WebBrowserEx : WebBrowser
    {
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool PrintWindow(IntPtr hwnd, IntPtr hDC, uint nFlags);

        [Browsable(true)]
        public event EventHandler<MouseClickingEventArgs> MouseClicking;
        [Browsable(true)]
        public event MouseEventHandler MouseMove;
        [Browsable(true)]
        public event EventHandler AltKeyDown;

        public WebBrowserEx()
        {
            // The mouse-move handler needs a loaded document, so it is attached once loading
            // completes; a page with frames completes several times, so it is taken off first.
            DocumentCompleted += (o, e) =>
            {
                Document.MouseMove -= new HtmlElementEventHandler(InternalMouseMove);
                Document.MouseMove += new HtmlElementEventHandler(InternalMouseMove);
            };
        }

        void InternalMouseMove(object sender, HtmlElementEventArgs e)
        {
            if (MouseMove != null)
            {
                // Click count and wheel delta are passed as 0; X and Y are relative to the
                // document's client area, not the screen.
                var mea = new MouseEventArgs(e.MouseButtonsPressed, 0, e.ClientMousePosition.X, e.ClientMousePosition.Y, 0);
                MouseMove(this, mea);
            }
        }

        public void Zoom(int zoom)
        {
            // ExecWB takes by-ref VARIANT arguments, so the percentage is boxed, and Type.Missing
            // marks that no output is wanted.
            object vIn = zoom;
            object vOut = Type.Missing;
            ((IWebBrowser2)this.ActiveXInstance).ExecWB(
                OLECMDID.OLECMDID_OPTICAL_ZOOM,
                OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT,
                ref vIn,
                ref vOut
            );
        }

        /// <summary>
        /// The bitmap takes the control's current Width and Height; the caller owns the returned
        /// Bitmap and should dispose it.
        /// </summary>
        public Bitmap GetCaptureImage()
        {
            var bmp = new Bitmap(this.Width, this.Height);
            var grp = Graphics.FromImage(bmp);
            IntPtr bmpDC = grp.GetHdc();
            PrintWindow(this.Handle, bmpDC, 0);
            // While the HDC is held, the Graphics is locked, so it must be released before the
            // Graphics is disposed or the bitmap is used.
            grp.ReleaseHdc(bmpDC);
            grp.Dispose();
            return bmp;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //AltキーやF10キーは、メニューバー表示のため拾えないので無理やり拾う。
            if (msg.Msg == Messages.WM_SYSKEYDOWN)
            {
                // The key is only swallowed when someone listens; with no subscriber it goes to
                // the base for normal handling.
                if (AltKeyDown != null)
                {
                    AltKeyDown(this, EventArgs.Empty);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Messages.WM_PARENTNOTIFY)
            {
                // WParam is compared whole against the button-down message values; any other
                // parent notification falls through unchanged.
                if (m.WParam.ToInt32() == Messages.WM_LBUTTONDOWN)
                {
                    if (MouseClicking != null)
                    {
                        var mce = new MouseClickingEventArgs(MouseButtons.Left);
                        MouseClicking(this, mce);
                        // Returning without calling base.WndProc keeps the browser from processing
                        // this notification.
                        if (mce.Cancel) return;
                    }
                }
                else if (m.WParam.ToInt32() == Messages.WM_RBUTTONDOWN)
                {
                    if (MouseClicking != null)
                    {
                        var mce = new MouseClickingEventArgs(MouseButtons.Right);
                        MouseClicking(this, mce);
                        if (mce.Cancel) return;
                    }
                }
            }

            base.WndProc(ref m);
        }
    }
}
