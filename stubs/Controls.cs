// Stand-in for the Borland VCL for .NET (Borland.Vcl.Controls): controls whose windows are
// Windows Forms controls. A windowed control's window is a frame that draws and handles what
// its style asks for (sizing frame, caption bar, close box) around the client, the Windows
// Forms control that does the work.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;

namespace Borland.Vcl.Controls
{
    [Flags]
    public enum TControlStyle
    {
    }

    public enum TBevelCut
    {
        bvNone, bvLowered, bvRaised
    }

    public enum TMouseButton
    {
        mbLeft, mbRight, mbMiddle
    }

    /// <summary>
    /// Holds only Style and ExStyle, unlike the VCL record, which also carries the caption,
    /// position, size, parent window and window class.
    /// </summary>
    public struct TCreateParams
    {
        public int Style;
        public int ExStyle;
    }

    public class TCaptionAttribute : Attribute
    {
    }

    public class Unit
    {
    }

    public class TControl : System.ComponentModel.Component
    {
        /// <summary>
        /// The control's window, and the part of it that holds the content and the children.
        /// </summary>
        internal Control FControl;
        internal Control FClient;
        private TColor FColor;
        private TWinControl FParent;
        protected internal bool Disposed_;

        /// <summary>
        /// AOwner is ignored, so the control is not added to its owner's components or freed with
        /// it, unlike the VCL.
        /// </summary>
        protected TControl(System.ComponentModel.Component AOwner, Control control, Control client)
        {
            FControl = control;
            FClient = client ?? control;
        }

        public TControlStyle ControlStyle { get; set; }

        public int Left { get { return FControl.Left; } set { FControl.Left = value; } }
        public int Top { get { return FControl.Top; } set { FControl.Top = value; } }
        public int Width { get { return FControl.Width; } set { FControl.Width = value; } }
        public int Height { get { return FControl.Height; } set { FControl.Height = value; } }

        public string Caption { get { return FControl.Text; } set { FControl.Text = value; } }

        protected bool stored_Caption()
        {
            return true;
        }

        public TColor Color
        {
            get { return FColor; }
            set
            {
                FColor = value;
                FClient.BackColor = TCanvas.ToColor(value);
            }
        }

        public TWinControl Parent
        {
            get { return FParent; }
            set
            {
                FParent = value;
                // A null Parent throws here, unlike the VCL, where setting Parent to nil takes the
                // control off its parent.
                FControl.Parent = value.FClient;
            }
        }

        protected internal virtual void Loaded()
        {
        }

        /// <summary>
        /// Empty in this stub, unlike the VCL, whose MouseDown calls the OnMouseDown handler.
        /// </summary>
        protected internal virtual void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
        }

        /// <summary>
        /// Empty in this stub, unlike the VCL, whose DblClick calls the OnDblClick handler.
        /// </summary>
        protected internal virtual void DblClick()
        {
        }

        public virtual void Destroy()
        {
            FControl.Dispose();
        }

        /// <summary>
        /// Sends the message to the method marked [MessageMethod(Msg)], else to DefaultHandler.
        /// </summary>
        public int Perform(int Msg, int WParam, int LParam)
        {
            TMessage message = new TMessage { Msg = Msg, WParam = WParam, LParam = LParam };
            MethodInfo handler = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.GetCustomAttributes(typeof(MessageMethodAttribute), true).Any(a => ((MessageMethodAttribute)a).Msg == Msg));
            object refObj = message;
            if (handler != null)
                handler.Invoke(this, new object[] { message });
            else
                DefaultHandler(ref refObj);
            return message.Result;
        }

        /// <summary>
        /// The window system's default for what the project relies on: SC_MOVE moves the control
        /// with the pointer, WM_CLOSE destroys its window.
        /// </summary>
        public virtual void DefaultHandler(ref object Message)
        {
            TMessage message = (TMessage)Message;
            // Every other message is ignored, where Windows' default window procedure would act on
            // many of them.
            if (message.Msg == 274 && (message.WParam & 0xFFF0) == 61456)
                (FControl as WindowFrame)?.Track(WindowFrame.HitMove);
            else if (message.Msg == 16)
                FControl.Dispose();
        }
    }

    public class TWinControl : TControl
    {
        internal bool FWndCreated;
        internal int FStyle;
        internal int FExStyle;
        protected IntPtr DefWndProc;

        protected TWinControl(System.ComponentModel.Component AOwner, Control client)
            : base(AOwner, (Control)(client as Form) ?? new WindowFrame(), client)
        {
            (FControl as WindowFrame)?.Attach(this);
        }

        public IntPtr Handle
        {
            get
            {
                if (!FWndCreated)
                    CreateWnd();
                return FControl.Handle;
            }
        }

        public bool TabStop { get { return FClient.TabStop; } set { FClient.TabStop = value; } }

        /// <summary>
        /// Leaves the style at zero, unlike the VCL, whose CreateParams fills in the default window
        /// style, so an override here starts from an empty style.
        /// </summary>
        protected internal virtual void CreateParams(ref TCreateParams Params)
        {
        }

        /// <summary>
        /// Makes the window with the style that CreateParams returns.
        /// </summary>
        protected internal virtual void CreateWnd()
        {
            FWndCreated = true;
            TCreateParams Params = new TCreateParams();
            CreateParams(ref Params);
            FStyle = Params.Style;
            FExStyle = Params.ExStyle;
            if ((FExStyle & 32) != 0)
                FControl.BackColor = FClient.BackColor = System.Drawing.Color.Transparent;
            FControl.PerformLayout();
        }

        public TRect GetClientRect()
        {
            return new TRect { Right = FClient.Width, Bottom = FClient.Height };
        }
    }

    /// <summary>
    /// The window of a windowed control: the non-client parts around its one child, the client.
    /// </summary>
    internal class WindowFrame : Control
    {
        internal const int HitMove = 16, HitClose = 32;
        internal TWinControl Owner;
        private int FTracking;
        private Point FStartMouse;
        private Rectangle FStartBounds;

        public WindowFrame()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        internal void Attach(TWinControl owner)
        {
            Owner = owner;
            Controls.Add(owner.FClient);
        }

        private int Border
        {
            get { return (Owner.FStyle & 262144) != 0 ? SystemInformation.FrameBorderSize.Width : 0; }
        }

        private Rectangle CaptionRect
        {
            get
            {
                int height = (Owner.FStyle & 12582912) != 12582912 ? 0
                    : (Owner.FExStyle & 128) != 0 ? SystemInformation.ToolWindowCaptionHeight : SystemInformation.CaptionHeight;
                return new Rectangle(Border, Border, Math.Max(0, Width - 2 * Border), height);
            }
        }

        private Rectangle CloseRect
        {
            get
            {
                Rectangle caption = CaptionRect;
                int size = caption.Height - 4;
                return (Owner.FStyle & 524288) == 0 || size <= 0 ? Rectangle.Empty
                    : new Rectangle(caption.Right - size - 2, caption.Top + 2, size, size);
            }
        }

        /// <summary>
        /// HitClose, HitMove for the caption bar, or the sizing frame's edges as bits (1 left, 2 top,
        /// 4 right, 8 bottom); 0 elsewhere.
        /// </summary>
        private int HitTest(Point p)
        {
            if (CloseRect.Contains(p))
                return HitClose;
            int border = Border, edges = 0;
            if (p.X < border) edges |= 1;
            if (p.Y < border) edges |= 2;
            if (p.X >= Width - border) edges |= 4;
            if (p.Y >= Height - border) edges |= 8;
            return edges != 0 ? edges : CaptionRect.Contains(p) ? HitMove : 0;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            Rectangle caption = CaptionRect;
            Controls[0].SetBounds(caption.Left, caption.Bottom, caption.Width, Math.Max(0, Height - caption.Bottom - Border));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!Owner.FWndCreated)
                Owner.CreateWnd();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Border > 0)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Raised);
            Rectangle caption = CaptionRect;
            if (caption.Height == 0)
                return;
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
            Font font = (Owner.FExStyle & 128) != 0 ? SystemFonts.SmallCaptionFont : SystemFonts.CaptionFont;
            TextRenderer.DrawText(e.Graphics, Text, font, caption, SystemColors.ActiveCaptionText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            if (!CloseRect.IsEmpty)
                ControlPaint.DrawCaptionButton(e.Graphics, CloseRect, CaptionButton.Close, ButtonState.Normal);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int hit = HitTest(e.Location);
            if (hit == HitMove && e.Clicks == 2)
                Owner.Perform(163, 2, 0);
            else if (hit != HitClose)
                Track(hit);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (HitTest(e.Location) == HitClose)
                Owner.Perform(16, 0, 0);
        }

        /// <summary>
        /// Moves (HitMove) or resizes (edge bits) the control with the pointer until the button is
        /// released.
        /// </summary>
        internal void Track(int hit)
        {
            FTracking = hit;
            FStartMouse = MousePosition;
            FStartBounds = Bounds;
            Capture = hit != 0;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseButtons == MouseButtons.None)
                FTracking = 0;
            if (FTracking == 0)
                return;
            int dx = MousePosition.X - FStartMouse.X, dy = MousePosition.Y - FStartMouse.Y;
            Rectangle r = FStartBounds;
            if (FTracking == HitMove)
                r.Offset(dx, dy);
            if ((FTracking & 1) != 0) { r.X += dx; r.Width -= dx; }
            if ((FTracking & 2) != 0) { r.Y += dy; r.Height -= dy; }
            if ((FTracking & 4) != 0) r.Width += dx;
            if ((FTracking & 8) != 0) r.Height += dy;
            Bounds = r;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            FTracking = 0;
            Capture = false;
        }
    }
}
