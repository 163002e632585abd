/*
 * Turns controls and COM objects into images. DrawToImage passes a control's window handle to
 * Utilities.CaptureWindow, which copies that window's pixels from the screen. GetImage instead
 * asks a COM object that implements IViewObject to paint itself into a caller-supplied Image,
 * using a GDI device context borrowed from that image.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace DorlaTo.CommonCon.NLerningTool
{
    public static class ControlExtensions
    {
        /// <summary>
        /// The control needs a window handle; reading Handle creates one if it does not exist yet,
        /// and the caller owns the returned Image.
        /// </summary>
        public static Image DrawToImage(this Control control)
        {
            return Utilities.CaptureWindow(control.Handle);
        }
    }

    internal class NativeMethods
    {

        /// <summary>
        /// The destination is cleared first, so any area the object leaves unpainted shows
        /// backgroundColor. The bounds cover the whole image, so a 300x200 image gives 0,0,300,200.
        /// If obj does not implement IViewObject, the as-cast yields null and the Draw call throws.
        /// </summary>
        public static void GetImage(object obj, Image destination, Color backgroundColor)
        {
            using (Graphics destGraphics = Graphics.FromImage(destination))
            {
                IntPtr GraphicsHDC = IntPtr.Zero;
                NativeMethods.RECT rect = new NativeMethods.RECT
                {
                    Left = 0,
                    Top = 0,
                    Right = destination.Width,
                    Bottom = destination.Height
                };

                destGraphics.Clear(backgroundColor);

                try
                {
                    GraphicsHDC = destGraphics.GetHdc();

                    (obj as NativeMethods.IViewObject).Draw((uint)1, -1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, GraphicsHDC, ref rect, IntPtr.Zero, IntPtr.Zero, (uint)0);
                }
                finally
                {
                    // The device context is released only if GetHdc succeeded; while it is held,
                    // the Graphics object cannot be drawn on.
                    if (GraphicsHDC != IntPtr.Zero)
                    {
                        destGraphics.ReleaseHdc(GraphicsHDC);
                    }
                }
            }
        }

        /// <summary>
        /// ComImport with this Guid makes a cast of a COM object to this interface query the object
        /// for it.
        /// </summary>
        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0000010D-0000-0000-C000-000000000046")]
        private interface IViewObject
        {
            void Draw([MarshalAs(UnmanagedType.U4)] uint dwAspect, int lindex, IntPtr pvAspect, [In] IntPtr ptd, IntPtr hdcTargetDev, IntPtr hdcDraw, [MarshalAs(UnmanagedType.Struct)] ref NativeMethods.RECT lprcBounds, [In] IntPtr lprcWBounds, IntPtr pfnContinue, [MarshalAs(UnmanagedType.U4)] uint dwContinue);
        }

        /// <summary>
        /// Four sequential ints match the Win32 RECT layout, so the struct can be passed by
        /// reference to Draw.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }

}
