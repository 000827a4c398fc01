/*
 * A borderless panel that paints only a thin outline and four small black grip squares. It sets
 * transparent and resize-related style bits when its window is created. A mouse press releases
 * capture and sends message 274 with 61458 to the panel itself. Sizeable toggles style bit 262144
 * on the live window, and CreateParams applies the same bit whenever the window is created again.
 * Message 16 raises a single OnClose handler. Unlike the caption panel, it has no Rolled property.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using BELNOTEC.Utilities.FloatTransparentPanel;

namespace BELNOTEC.Utilities.FloatTransparentPanel
{
	public partial class TFloatTransparentPanel : Borland.Vcl.ExtCtrls.TPanel
	{
		internal Borland.Vcl.Classes.TNotifyEvent F_OnClose;
		internal int F_Height;
		internal bool F_Sizeable;
		internal bool F_CanRoll;

		/// <summary>
		/// Intentionally empty: this panel has no rolled state.
		/// </summary>
		protected internal void F_Set_Rolled(bool Value)
		{
		}

		protected internal void F_Set_Sizeable(bool Value)
		{
			if (F_Sizeable != Value)
			{
				int v;
				// Adds or removes 262144 in the style read from index -16. F_Sizeable is set
				// first, so a later CreateParams call agrees with the live window.
				v = Borland.Vcl.Windows.Unit.GetWindowLong(Handle, -16);
				F_Sizeable = Value;
				if (F_Sizeable)
					v = v + 262144;
				else
					v = v - 262144;
				Borland.Vcl.Windows.Unit.SetWindowLong(Handle, -16, v);
			}
		}

		protected internal override void CreateParams(ref Borland.Vcl.Controls.TCreateParams Params)
		{
			base.CreateParams(ref Params);
			// Sets 524288 but not 12582912, which the caption panel adds.
			Params.Style = Params.Style | 524288;
			if (F_Sizeable)
				Params.Style = Params.Style | 262144;
			// Extended bit 32 is set alongside 128.
			Params.ExStyle = Params.ExStyle | 32;
			Params.ExStyle = Params.ExStyle | 128;
		}

		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			// Message 7 goes straight to DefWndProc right after the window is created.
			Borland.Vcl.Windows.Unit.CallWindowProc(DefWndProc, Handle, 7, 0, 0);
		}

		protected internal override void Paint()
		{
			TRect v;
			// The clear brush leaves the inside of the outline unfilled. The outline is inset 3
			// pixels and drawn with whatever pen style is current; the pen is set solid only for
			// the squares.
			Canvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsClear;
			Canvas.Pen.Color = TColor.clBlack;
			v.Left = 3;
			v.Top = 3;
			v.Right = base.Width - 3;
			v.Bottom = base.Height - 3;
			Canvas.Rectangle(v);
			Canvas.Pen.Style = Borland.Vcl.Graphics.TPenStyle.psSolid;
			Canvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
			Canvas.Brush.Color = TColor.clBlack;
			// Example with Width 100 and Height 60: the top square spans x 44–50 and y 0–6, and
			// the bottom square spans y 54–60. The left square spans x 0–6 and y 24–30, and the
			// right square spans x 94–100. Each square ends at the midpoint rather than centring
			// on it.
			v.Left = base.Width / 2 - 6;
			v.Top = 0;
			v.Right = v.Left + 6;
			v.Bottom = v.Top + 6;
			Canvas.Rectangle(v);
			v.Left = base.Width / 2 - 6;
			v.Top = base.Height - 6;
			v.Right = v.Left + 6;
			v.Bottom = v.Top + 6;
			Canvas.Rectangle(v);
			v.Left = 0;
			v.Top = base.Height / 2 - 6;
			v.Right = v.Left + 6;
			v.Bottom = v.Top + 6;
			Canvas.Rectangle(v);
			v.Left = base.Width - 6;
			v.Top = base.Height / 2 - 6;
			v.Right = v.Left + 6;
			v.Bottom = v.Top + 6;
			Canvas.Rectangle(v);
		}

		protected internal override void MouseDown(Borland.Vcl.Controls.TMouseButton Button, Borland.Vcl.Classes.TShiftState Shift, int X, int Y)
		{
			base.MouseDown(Button, Shift, X, Y);
			// Capture is released before Perform, so the press no longer holds the mouse when
			// message 274 is handled synchronously.
			Borland.Vcl.Windows.Unit.ReleaseCapture();
			Perform(274, 61458, 0);
		}

		[MessageMethod(16)]
		public virtual void WMCLOSEHandler(ref Borland.Vcl.Messages.TMessage Message)
		{
			// Only the handler runs; the message is not passed on.
			if (F_OnClose != null)
				F_OnClose(this);
		}

		protected internal override void Loaded()
		{
			base.Loaded();
		}

		public TFloatTransparentPanel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Adds style bit 1 and clears bit 64, whereas the other floating controls add both.
			ControlStyle = (ControlStyle | (Borland.Vcl.Controls.TControlStyle)1) & (Borland.Vcl.Controls.TControlStyle)~64;
			F_OnClose = null;
			Height = Width;
			BorderStyle = Borland.Vcl.Forms.TBorderStyle.bsNone;
			BevelInner = Borland.Vcl.Controls.TBevelCut.bvNone;
			BevelOuter = Borland.Vcl.Controls.TBevelCut.bvLowered;
			F_Sizeable = true;
			F_CanRoll = true;
			// Records the initial square height.
			F_Height = Height;
			TabStop = true;
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}

		[Browsable(true)]
		public bool CanRoll
		{
			get
			{
				return F_CanRoll;
			}

			set
			{
				F_CanRoll = value;
			}
		}

		[Browsable(true)]
		public bool Sizeable
		{
			get
			{
				return F_Sizeable;
			}

			set
			{
				F_Set_Sizeable(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.Classes.TNotifyEvent get_OnClose()
		{
			return F_OnClose;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClose(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			F_OnClose = Value;
		}

		public event Borland.Vcl.Classes.TNotifyEvent OnClose
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnClose(value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Clears the handler only when the delegate passed in is the one currently stored.
				if ((object)get_OnClose() == (object)value)
					set_OnClose(null);
			}
		}

		static TFloatTransparentPanel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
