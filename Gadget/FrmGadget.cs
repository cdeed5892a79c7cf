/*
 * A borderless window that does not appear in the taskbar, draws its background image with
 * per-pixel transparency, and can be dragged with the mouse. SetBits scales the background image
 * to the form's size and checks that it has an alpha channel. It then sends the image to the
 * screen through UpdateLayeredWindow with a constant opacity. The mouse handlers share oldPoint
 * and mouseDown: a press records the grab point, a move shifts the form while the flag is set, and
 * a release clears the flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DesktopCalendar
{
    public class FrmGadget : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Client coordinates of the grab point. During a drag the form follows the cursor, so the
        /// cursor stays at this client point.
        /// </summary>
        private Point oldPoint=new Point(0,0);
        private bool mouseDown = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmGadget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 225);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGadget";
            this.ShowInTaskbar = false;
            this.Text = "FrmGadget";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmGadget_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmGadget_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmGadget_MouseMove);
            this.ResumeLayout(false);

        }

        public FrmGadget()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Styles are applied once the window handle exists, before the base call raises
        /// HandleCreated.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            InitializeStyles();
            base.OnHandleCreated(e);
        }

        private void InitializeStyles()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.UpdateStyles();
        }

        public void SetBits(byte alpha)
        {
            // Without a background image the method does nothing.
            if (!(this.BackgroundImage == null))
            {
                Bitmap bmp = new Bitmap(this.BackgroundImage,this.Width,this.Height);
                // Formats without an alpha channel are rejected, and the scaled copy is disposed
                // before the exception is thrown.
                if (!Image.IsCanonicalPixelFormat(bmp.PixelFormat) || !Image.IsAlphaPixelFormat(bmp.PixelFormat))
                {
                    bmp.Dispose();
                    throw new ApplicationException("图片必须是32位带Alhpa通道的图片。");
                }
                IntPtr oldBits = IntPtr.Zero;
                IntPtr screenDC = Win32.GetDC(IntPtr.Zero);
                IntPtr hBitmap = IntPtr.Zero;
                IntPtr memDc = Win32.CreateCompatibleDC(screenDC);

                try
                {
                    Win32.Point topLoc = new Win32.Point(this.Left, this.Top);
                    Win32.Size bitMapSize = new Win32.Size(this.Width, this.Height);
                    Win32.BLENDFUNCTION blendFunc = new Win32.BLENDFUNCTION();
                    Win32.Point srcLoc = new Win32.Point(0, 0);

                    // The GDI bitmap handle created here is not managed, so the finally block
                    // frees it with DeleteObject.
                    hBitmap = bmp.GetHbitmap(Color.FromArgb(0));
                    oldBits = Win32.SelectObject(memDc, hBitmap);

                    blendFunc.BlendOp = Win32.AC_SRC_OVER;
                    // This byte, from 0 to 255, scales the opacity of the whole image on top of
                    // each pixel's alpha, so 255 keeps the image's own alpha unchanged.
                    blendFunc.SourceConstantAlpha = alpha;
                    blendFunc.AlphaFormat = Win32.AC_SRC_ALPHA;
                    blendFunc.BlendFlags = 0;

                    // The window is placed at the form's current position, and the whole bitmap is
                    // copied from source point (0,0).
                    Win32.UpdateLayeredWindow(this.Handle, screenDC, ref topLoc, ref bitMapSize, memDc, ref srcLoc, 0, ref blendFunc, Win32.ULW_ALPHA);

                }
                finally
                {
                    if (hBitmap != IntPtr.Zero)
                    {
                        // The DC's original object is selected back before the bitmap is deleted,
                        // so the bitmap is no longer selected when it is deleted.
                        Win32.SelectObject(memDc, oldBits);
                        Win32.DeleteObject(hBitmap);
                    }
                    Win32.ReleaseDC(IntPtr.Zero, screenDC);
                    Win32.DeleteDC(memDc);
                    bmp.Dispose();
                }

            }
        }

        private void FrmGadget_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseDown = false;
        }

        private void FrmGadget_MouseDown(object sender, MouseEventArgs e)
        {
            this.oldPoint = e.Location;
            this.mouseDown = true;
        }

        private void FrmGadget_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                // If the grab was at (10,10) and the cursor now reports (15,8), the form moves 5
                // right and 2 up, which puts the cursor back at (10,10) in client coordinates.
                this.Left +=e.X-this.oldPoint.X ;
                this.Top +=e.Y-this.oldPoint.Y;
            }
        }
    }
}
