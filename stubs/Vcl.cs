// Stand-in for the Borland VCL for .NET: the small units that the project uses (Windows,
// Messages, Classes, Types, Graphics and the units that it only initializes), handing the
// window system's work on to Windows Forms and drawing on to System.Drawing.
using System;
using System.Drawing;
using System.Windows.Forms;
using Borland.Vcl.Controls;
using Borland.Vcl.Messages;

namespace Borland.Vcl.Windows
{
    public class Unit
    {
        /// <summary>
        /// The control whose window has the handle hWnd, or null once that window is destroyed.
        /// </summary>
        internal static TWinControl FindControl(IntPtr hWnd)
        {
            return (Control.FromHandle(hWnd) as WindowFrame)?.Owner;
        }

        public static int GetWindowLong(IntPtr hWnd, int nIndex)
        {
            TWinControl control = FindControl(hWnd);
            return control != null && nIndex == -16 ? control.FStyle : 0;
        }

        /// <summary>
        /// Writes the style (-16) of the window and re-lays and repaints its frame at once;
        /// returns the previous value.
        /// </summary>
        public static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong)
        {
            TWinControl control = FindControl(hWnd);
            if (control == null || nIndex != -16)
                return 0;
            int old = control.FStyle;
            control.FStyle = dwNewLong;
            control.FControl.PerformLayout();
            control.FControl.Invalidate();
            return old;
        }

        public static int GetSystemMetrics(int nIndex)
        {
            switch (nIndex)
            {
                case 4: return SystemInformation.CaptionHeight;
                case 8: return SystemInformation.FixedFrameBorderSize.Height;
                default: return 0;
            }
        }

        /// <summary>
        /// Hands the message to the window's default processing, past the VCL dispatch.
        /// </summary>
        public static int CallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, int Msg, int wParam, int lParam)
        {
            TMessage message = new TMessage { Msg = Msg, WParam = wParam, LParam = lParam };
            object refObj = message;
            FindControl(hWnd).DefaultHandler(ref refObj);
            return message.Result;
        }

        public static bool ReleaseCapture()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
                ReleaseCapture(form);
            return true;
        }

        private static void ReleaseCapture(Control control)
        {
            control.Capture = false;
            foreach (Control child in control.Controls)
                ReleaseCapture(child);
        }
    }
}

namespace Borland.Vcl.Messages
{
    public class TMessage
    {
        public int Msg;
        public int WParam;
        public int LParam;
        public int Result;
    }

    public class Unit
    {
    }
}

namespace Borland.Vcl.Classes
{
    public delegate void TNotifyEvent(object Sender);

    /// <summary>
    /// ssShift, ssCtrl and ssAlt match the modifier bits of Windows Forms' Keys shifted by 16.
    /// </summary>
    [Flags]
    public enum TShiftState
    {
        ssShift = 1, ssCtrl = 2, ssAlt = 4, ssDouble = 64
    }

    public class Unit
    {
    }
}

namespace Borland.Vcl.Types
{
    /// <summary>
    /// Right and Bottom are exclusive, as in GDI.
    /// </summary>
    public struct TRect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    public class Unit
    {
    }
}

namespace Borland.Vcl.Graphics
{
    /// <summary>
    /// 0x00BBGGRR, or when negative a system colour with its index in the low byte.
    /// </summary>
    public enum TColor
    {
        clBlack = 0, clWhite = 0xFFFFFF, clBtnFace = -16777201
    }

    public enum TBrushStyle
    {
        bsSolid, bsClear
    }

    public enum TPenStyle
    {
        psSolid
    }

    public class TBrush
    {
        public TColor Color { get; set; } = TColor.clWhite;
        public TBrushStyle Style { get; set; }
    }

    public class TPen
    {
        public TColor Color { get; set; } = TColor.clBlack;
        public TPenStyle Style { get; set; }
    }

    /// <summary>
    /// Draws with the Graphics of the paint in progress, its origin at the client's top-left.
    /// </summary>
    public class TCanvas
    {
        internal System.Drawing.Graphics FGraphics;

        public TBrush Brush { get; } = new TBrush();
        public TPen Pen { get; } = new TPen();

        /// <summary>
        /// The system colours by their Windows index (15 button face, 16 button shadow, 20
        /// button highlight), which ColorTranslator does not convert under Mono.
        /// </summary>
        private static readonly KnownColor[] SystemColorsByIndex =
        {
            KnownColor.ScrollBar, KnownColor.Desktop, KnownColor.ActiveCaption, KnownColor.InactiveCaption,
            KnownColor.Menu, KnownColor.Window, KnownColor.WindowFrame, KnownColor.MenuText, KnownColor.WindowText,
            KnownColor.ActiveCaptionText, KnownColor.ActiveBorder, KnownColor.InactiveBorder, KnownColor.AppWorkspace,
            KnownColor.Highlight, KnownColor.HighlightText, KnownColor.Control, KnownColor.ControlDark,
            KnownColor.GrayText, KnownColor.ControlText, KnownColor.InactiveCaptionText, KnownColor.ControlLightLight,
            KnownColor.ControlDarkDark, KnownColor.ControlLight, KnownColor.InfoText, KnownColor.Info
        };

        internal static Color ToColor(TColor color)
        {
            int value = (int)color;
            return value < 0 ? Color.FromKnownColor(SystemColorsByIndex[value & 0xFF]) : ColorTranslator.FromWin32(value);
        }

        public void FillRect(Borland.Vcl.Types.TRect Rect)
        {
            using (SolidBrush brush = new SolidBrush(ToColor(Brush.Color)))
                FGraphics.FillRectangle(brush, Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
        }

        /// <summary>
        /// Outlines Rect with the pen and fills it with the brush unless the brush is bsClear.
        /// </summary>
        public void Rectangle(Borland.Vcl.Types.TRect Rect)
        {
            if (Brush.Style != TBrushStyle.bsClear)
                FillRect(Rect);
            using (System.Drawing.Pen pen = new System.Drawing.Pen(ToColor(Pen.Color)))
                FGraphics.DrawRectangle(pen, Rect.Left, Rect.Top, Rect.Right - Rect.Left - 1, Rect.Bottom - Rect.Top - 1);
        }
    }

    public class Unit
    {
    }
}

namespace Borland.Vcl.SysUtils
{
    public class Unit
    {
    }
}

namespace Borland.Vcl.Variants
{
    public class Unit
    {
    }
}

namespace Borland.Vcl.Dialogs
{
    public class Unit
    {
    }
}
