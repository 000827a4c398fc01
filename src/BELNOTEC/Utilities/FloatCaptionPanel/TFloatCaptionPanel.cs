/*
 * A panel that paints its own bevel frame and can collapse ("roll up") to a short height and
 * expand back. A roll is started by setting Rolled, by calling RollUp or RollDown directly, or by
 * message 163 when WParam is 2. F_Height carries the height from the moment of rolling up to the
 * moment of rolling down. Sizeable adds or removes style bit 262144 on the live window, and
 * CreateParams applies the same bit whenever the window is created again. Message 16 raises the
 * single OnClose handler.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using BELNOTEC.Utilities.FloatCaptionPanel;

namespace BELNOTEC.Utilities.FloatCaptionPanel
{
	public partial class TFloatCaptionPanel : Borland.Vcl.ExtCtrls.TPanel
	{
		/// <summary>
		/// Holds at most one handler: adding through OnClose replaces any earlier handler, and
		/// removing clears it only when the same delegate is passed.
		/// </summary>
		internal Borland.Vcl.Classes.TNotifyEvent F_OnClose;
		internal bool F_Rolled;
		/// <summary>
		/// Height to restore on RollDown; the constructor and each RollUp overwrite it.
		/// </summary>
		internal int F_Height;
		internal bool F_Sizeable;
		internal bool F_CanRoll;

		/// <summary>
		/// Acts only on a change of state. F_Rolled itself is set inside RollUp or RollDown, so
		/// while CanRoll is false, setting Rolled leaves the flag as it was.
		/// </summary>
		protected internal void F_Set_Rolled(bool Value)
		{
			if (F_Rolled != Value)
				if (Value)
					RollUp();
				else
					RollDown();
		}

		protected internal void F_Set_Sizeable(bool Value)
		{
			if (F_Sizeable != Value)
			{
				int v;
				v = Borland.Vcl.Windows.Unit.GetWindowLong(Handle, -16);
				// The flag is updated before the style is written back, so any later CreateParams
				// call sees the same choice as the live window.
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
			Params.Style = Params.Style | 524288 | 12582912;
			// Same bit that F_Set_Sizeable adds or removes, so a recreated window keeps the
			// current Sizeable setting.
			if (F_Sizeable)
				Params.Style = Params.Style | 262144;
			Params.ExStyle = Params.ExStyle | 128;
		}

		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			// Once the window exists, message 7 is sent straight to DefWndProc with zero
			// parameters, so this control's own message methods never see it.
			Borland.Vcl.Windows.Unit.CallWindowProc(DefWndProc, Handle, 7, 0, 0);
		}

		protected internal override void Paint()
		{
			CaptionPanelColors v = default(CaptionPanelColors);
			TRect Rect;
			// Rect is passed by ref to each Frame3D call so each step can narrow the area left for
			// the next. The order is outer bevel, then a border in the panel colour, then the
			// inner bevel, and finally a fill of what remains.
			Rect = GetClientRect();
			if (BevelOuter != Borland.Vcl.Controls.TBevelCut.bvNone)
			{
				SetCaptionBevelColors(ref v, BevelOuter);
				Borland.Vcl.ExtCtrls.Unit.Frame3D(Canvas, ref Rect, v.TopColor, v.BottomColor, BevelWidth);
			}
			Borland.Vcl.ExtCtrls.Unit.Frame3D(Canvas, ref Rect, base.Color, base.Color, BorderWidth);
			if (BevelInner != Borland.Vcl.Controls.TBevelCut.bvNone)
			{
				SetCaptionBevelColors(ref v, BevelInner);
				Borland.Vcl.ExtCtrls.Unit.Frame3D(Canvas, ref Rect, v.TopColor, v.BottomColor, BevelWidth);
			}
			Canvas.Brush.Color = base.Color;
			Canvas.FillRect(Rect);
		}

		protected internal override void MouseDown(Borland.Vcl.Controls.TMouseButton Button, Borland.Vcl.Classes.TShiftState Shift, int X, int Y)
		{
			base.MouseDown(Button, Shift, X, Y);
		}

		[MessageMethod(163)]
		public virtual void WMNCLBUTTONDBLCLKHandler(ref Borland.Vcl.Messages.TMessage Message)
		{
			// Any other WParam is ignored, and the message is not passed on to a default handler.
			if (Message.WParam == 2)
				if (F_Rolled)
					RollDown();
				else
					RollUp();
		}

		[MessageMethod(16)]
		public virtual void WMCLOSEHandler(ref Borland.Vcl.Messages.TMessage Message)
		{
			// The message goes no further than the handler.
			if (F_OnClose != null)
				F_OnClose(this);
		}

		protected internal override void Loaded()
		{
			base.Loaded();
		}

		public TFloatCaptionPanel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			ControlStyle = ControlStyle | (Borland.Vcl.Controls.TControlStyle)65;
			F_OnClose = null;
			// Makes the panel square. F_Height below then records that size, so a RollDown before
			// any RollUp restores it.
			Height = Width;
			BorderStyle = Borland.Vcl.Forms.TBorderStyle.bsNone;
			BevelInner = Borland.Vcl.Controls.TBevelCut.bvNone;
			BevelOuter = Borland.Vcl.Controls.TBevelCut.bvLowered;
			F_Rolled = false;
			F_Sizeable = true;
			F_CanRoll = true;
			F_Height = Height;
			TabStop = true;
		}

		public override void Destroy()
		{
			// Guard so that repeated Destroy calls reach base.Destroy only once.
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}

		public void RollUp()
		{
			if (F_CanRoll)
			{
				// Example: a sizeable panel 200 high saves 200 and drops to the height of system
				// metric 4; a non-sizeable one also gets metric 8 added. RollDown later sets the
				// height back to 200.
				F_Height = Height;
				Height = Borland.Vcl.Windows.Unit.GetSystemMetrics(4);
				if (!F_Sizeable)
					Height = Height + Borland.Vcl.Windows.Unit.GetSystemMetrics(8);
				F_Rolled = true;
			}
		}

		public void RollDown()
		{
			// With CanRoll false this does nothing. If CanRoll is switched off while the panel is
			// rolled, the panel stays short and Rolled stays true.
			if (F_CanRoll)
			{
				Height = F_Height;
				F_Rolled = false;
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
		public bool Rolled
		{
			get
			{
				return F_Rolled;
			}

			set
			{
				F_Set_Rolled(value);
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
				if ((object)get_OnClose() == (object)value)
					set_OnClose(null);
			}
		}

		static TFloatCaptionPanel()
		{
			// Forces the static initializer of Unit to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		private static void SetCaptionBevelColors(ref CaptionPanelColors v, Borland.Vcl.Controls.TBevelCut Bevel)
		{
			// bvLowered swaps the two colours. The callers never pass bvNone.
			v.TopColor = (TColor)(-16777196);
			if (Bevel == Borland.Vcl.Controls.TBevelCut.bvLowered)
				v.TopColor = (TColor)(-16777200);
			v.BottomColor = (TColor)(-16777200);
			if (Bevel == Borland.Vcl.Controls.TBevelCut.bvLowered)
				v.BottomColor = (TColor)(-16777196);
		}
	}
}
