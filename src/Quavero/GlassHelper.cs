/*
 * Windows interop helpers that extend the Desktop Window Manager glass frame into a WPF window and
 * control which non-client parts the theme draws. Both public methods work on the window's native
 * handle, so they need a window whose handle already exists, such as in OnSourceInitialized.
 * ExtendGlassFrame returns false and changes nothing before Windows Vista or when desktop
 * composition is off.
 */
using System;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Quavero
{
    public class GlassHelper
    {
        /// <summary>
        /// Attribute identifiers for DwmSetWindowAttribute.
        /// </summary>
        public const UInt32 DWMWA_NCRENDERING_ENABLED = 1;
        public const UInt32 DWMWA_NCRENDERING_POLICY = 2;
        public const UInt32 DWMWA_TRANSITIONS_FORCEDISABLED = 3;
        public const UInt32 DWMWA_ALLOW_NCPAINT = 4;
        public const UInt32 DWMWA_CAPTION_BUTTON_BOUNDS = 5;
        public const UInt32 DWMWA_NONCLIENT_RTL_LAYOUT = 6;
        public const UInt32 DWMWA_FORCE_ICONIC_REPRESENTATION = 7;
        public const UInt32 DWMWA_FLIP3D_POLICY = 8;
        public const UInt32 DWMWA_EXTENDED_FRAME_BOUNDS = 9;
        public const UInt32 DWMWA_LAST = 10;

        // For SetWindowThemeAttribute

        public const UInt32 WTNCA_NODRAWCAPTION = 0x00000001;
        public const UInt32 WTNCA_NODRAWICON = 0x00000002;
        public const UInt32 WTNCA_NOSYSMENU = 0x00000004;
        public const UInt32 WTNCA_NOMIRRORHELP = 0x00000008;

        /// <summary>
        /// PreserveSig = false turns a failing HRESULT into a thrown exception. For
        /// DwmIsCompositionEnabled, it also makes the BOOL out-parameter the return value.
        /// </summary>
        [DllImport("dwmapi.dll", PreserveSig = false)]
        static extern void DwmExtendFrameIntoClientArea(IntPtr hwnd, ref MARGINS margins);

        [DllImport("dwmapi.dll", PreserveSig = false)]
        static extern void DwmSetWindowAttribute
        (
            IntPtr hwnd,
            UInt32 dwAttribute,
            IntPtr pvAttribute,
            IntPtr cbAttribute
        );

        [DllImport("dwmapi.dll", PreserveSig = false)]
        static extern Boolean DwmIsCompositionEnabled();

        [DllImport("UxTheme.dll", PreserveSig = false)]
        static extern void SetWindowThemeAttribute(
            IntPtr hwnd,
            WINDOWTHEMEATTRIBUTETYPE eAttribute,
            ref WTA_OPTIONS pvAttribute,
            UInt32 cbAttribute);

        public static bool ExtendGlassFrame(Window window, Thickness margin)
        {
            // Major version 6 is Windows Vista, the first version with DWM. Older systems return
            // false.
            if (Environment.OSVersion.Version.Major < 6)
                return false;

            if (!DwmIsCompositionEnabled())
                return false;

            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            // A zero handle means the native window has not been created yet.
            if (hwnd == IntPtr.Zero)
                throw new InvalidOperationException("The Window must be shown before extending glass.");

            // Set the background to transparent from both the WPF and Win32 perspectives
            window.Background = Brushes.Transparent;
            // The window must be transparent both in WPF and in the underlying HWND render target,
            // or the glass stays hidden behind the background.
            HwndSource.FromHwnd(hwnd).CompositionTarget.BackgroundColor = Colors.Transparent;

            // Fractional Thickness values are truncated, e.g. 2.7 becomes 2.
            MARGINS margins = new MARGINS(margin);
            DwmExtendFrameIntoClientArea(hwnd, ref margins);
            return true;
        }

        public static void SetWindowThemeAttribute(Window window, bool showCaption, bool showIcon)
        {
            bool isGlassEnabled = DwmIsCompositionEnabled();

            IntPtr hwnd = new WindowInteropHelper(window).Handle;

            // With glass off the flags stay 0, so the caption and icon are still drawn.
            WTA_OPTIONS options = new WTA_OPTIONS { dwMask = WTNCA_NODRAWCAPTION | WTNCA_NODRAWICON };

            // dwMask names the two flags this call controls, and each flag set in dwFlags hides
            // that element. For example, showCaption false with showIcon true gives dwFlags 1.
            if (isGlassEnabled)
            {
                if (!showCaption)
                {
                    options.dwFlags |= WTNCA_NODRAWCAPTION;
                }
                if (!showIcon)
                {
                    options.dwFlags |= WTNCA_NODRAWICON;
                }
            }

            // The size argument is the managed struct size: 8 bytes for two uints.
            SetWindowThemeAttribute(hwnd, WINDOWTHEMEATTRIBUTETYPE.WTA_NONCLIENT, ref options, (uint)Marshal.SizeOf(typeof(WTA_OPTIONS)));
        }

        /// <summary>
        /// Field order matches the native MARGINS layout: left, right, top and bottom widths.
        /// </summary>
        struct MARGINS
        {
            public int Left, Right, Top, Bottom;

            public MARGINS(Thickness t)
            {
                this.Left = (int)t.Left;
                this.Right = (int)t.Right;
                this.Top = (int)t.Top;
                this.Bottom = (int)t.Bottom;
            }
        }

        /// <summary>
        /// Flags come first and the mask second, as the native WTA_OPTIONS layout expects.
        /// </summary>
        struct WTA_OPTIONS
        {
            public uint dwFlags;
            public uint dwMask;
        }

        enum WINDOWTHEMEATTRIBUTETYPE : uint
        {
            /// <summary>
            /// Only the non-client attribute type is used, matching the WTA_OPTIONS payload.
            /// </summary>
            WTA_NONCLIENT = 1
        }
    }
}
