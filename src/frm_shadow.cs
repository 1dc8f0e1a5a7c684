/*
 * Borderless layered window that shows the bg_start_shadow resource with per-pixel transparency.
 * CreateParams adds the layered extended style, and the constructor then pushes the bitmap to the
 * window through SetBits, which uses UpdateLayeredWindow instead of normal painting.
 */
using System;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme.Libraries;
using System.Drawing;

namespace Dallera.Product.GalteTiaTheme
{
    public class frm_shadow:Form
    {
        /// <summary>
        /// Window style bits that CreateParams assigns as a whole, replacing whatever style the
        /// base form computed.
        /// </summary>
        private const int WS_CLIPCHILDREN = 0x2000000;
        private const int WS_MINIMIZEBOX = 0x20000;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_SYSMENU = 0x80000;
        private const int CS_DBLCLKS = 0x8;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "frm_shadow";
        }

        /// <summary>
        /// SetBits reads Handle and Left/Top, so calling it here forces the handle to be created
        /// with the CreateParams below and places the image at the form's current position.
        /// </summary>
        public frm_shadow()
        {
            InitializeComponent();
            this.WindowState = FormWindowState.Normal;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "蓝鲸主题制作工具";
            SetBits((Bitmap)Consts.rmManager.GetObject("bg_start_shadow"));
        }
        /// <summary>
        /// Turns on double buffering and user painting once the handle exists; UpdateStyles applies
        /// the new flags to the live window.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {   //重载，防止闪烁
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.UpdateStyles();//强制执行绘图

            base.OnHandleCreated(e);
        }
        protected override CreateParams CreateParams
        {   //使用层叠窗口需重载
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_MAXIMIZEBOX | WS_SYSMENU;
                cp.ExStyle |= 0x80000; // WS_EX_LAYERED
                // Only double-click notification remains in the class style.
                cp.ClassStyle = CS_DBLCLKS;
                return cp;
            }
        }
        #region "SetBits"
        /// <summary> 
        /// 使用带Alhpha通道的位图来更新窗口 
        /// </summary> 
        /// <param name="bitmap">带Alhpha通道的位图</param>   
        public void SetBits(Bitmap bitmap)
        {
            // Only canonical pixel formats with alpha, such as 32bpp ARGB, pass; anything else
            // throws before any GDI handle is taken.
            if (!Bitmap.IsCanonicalPixelFormat(bitmap.PixelFormat) ||
                !Bitmap.IsAlphaPixelFormat(bitmap.PixelFormat))
            {
                throw new ApplicationException("图片必须是32位带Alhpa通道的图片。");
            }
            IntPtr oldBits = IntPtr.Zero;
            // The screen DC and the compatible memory DC are both released in the finally block,
            // even if the update throws.
            IntPtr screenDC = WinAPI.GetDC(IntPtr.Zero);
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr memDc = WinAPI.CreateCompatibleDC(screenDC);
            try
            {
                WinAPI.Point topLoc = new WinAPI.Point(Left, Top);
                WinAPI.Size bitMapSize = new WinAPI.Size(bitmap.Width, bitmap.Height);
                WinAPI.BLENDFUNCTION blendFunc = new WinAPI.BLENDFUNCTION();
                WinAPI.Point srcLoc = new WinAPI.Point(0, 0);
                // GetHbitmap with a fully transparent background keeps the alpha channel; the
                // memory DC's previous object is saved so it can be selected back later.
                hBitmap = bitmap.GetHbitmap(Color.FromArgb(0)); oldBits = WinAPI.SelectObject(memDc, hBitmap); blendFunc.BlendOp = WinAPI.AC_SRC_OVER;
                // A value of 255 adds no extra fading, so each pixel's own alpha sets its opacity
                // through AC_SRC_ALPHA and ULW_ALPHA.
                blendFunc.SourceConstantAlpha = 255;
                blendFunc.AlphaFormat = WinAPI.AC_SRC_ALPHA;
                blendFunc.BlendFlags = 0;
                WinAPI.UpdateLayeredWindow(Handle, screenDC, ref topLoc, ref bitMapSize, memDc, ref srcLoc, 0, ref blendFunc, WinAPI.ULW_ALPHA);
            }
            finally
            {
                // The bitmap is deselected before DeleteObject because GDI cannot delete a bitmap
                // still selected into a DC; this runs only if GetHbitmap succeeded.
                if (hBitmap != IntPtr.Zero)
                {
                    WinAPI.SelectObject(memDc, oldBits);
                    WinAPI.DeleteObject(hBitmap);
                }
                WinAPI.ReleaseDC(IntPtr.Zero, screenDC);
                WinAPI.DeleteDC(memDc);
            }
        }
        #endregion
    }
}
