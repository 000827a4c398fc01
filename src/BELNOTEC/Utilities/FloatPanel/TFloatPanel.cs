/*
 * A TPanel that acts as a small floating window. CreateParams adds extra window styles, a mouse
 * press on the body is turned into a message that the control sends to itself, and a double-click
 * on the client area, or a non-client double-click with WParam 2, toggles a rolled state. RollUp
 * keeps the current Height in F_Height and shrinks the panel to a system-metric height; RollDown
 * restores it, and both do nothing while CanRoll is false. Sizeable flips a style bit on the live
 * window, and OnClose is raised from the message 16 handler.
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
using BELNOTEC.Utilities.FloatPanel;

namespace BELNOTEC.Utilities.FloatPanel
{
	public partial class TFloatPanel : Borland.Vcl.ExtCtrls.TPanel
	{
		/// <summary>
		/// Single handler slot behind OnClose; null means no handler.
		/// </summary>
		internal Borland.Vcl.Classes.TNotifyEvent F_OnClose;
		internal bool F_Rolled;
		/// <summary>
		/// Height that RollDown restores; the constructor seeds it, so a RollDown before any RollUp
		/// keeps the starting height.
		/// </summary>
		internal int F_Height;
		internal bool F_Sizeable;
		internal bool F_CanRoll;

		/// <summary>
		/// Acts only on a change, so setting Rolled to its current value never overwrites F_Height
		/// with the rolled height.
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
				// Reads the style value of the existing window, so the change applies without
				// re-creating the window.
				v = Borland.Vcl.Windows.Unit.GetWindowLong(Handle, -16);
				F_Sizeable = Value;
				// 262144 is the same flag that CreateParams ORs in when F_Sizeable is true, so the
				// live window and any later re-created window agree.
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
			// 524288 and ExStyle 128 are always added; 262144 is added only when Sizeable is on.
			Params.Style = Params.Style | 524288;
			if (F_Sizeable)
				Params.Style = Params.Style | 262144;
			Params.ExStyle = Params.ExStyle | 128;
		}

		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			// Sends message 7 straight to DefWndProc with the new Handle, bypassing this control's
			// own message handlers.
			Borland.Vcl.Windows.Unit.CallWindowProc(DefWndProc, Handle, 7, 0, 0);
		}

		protected internal override void Paint()
		{
			// One colour pair serves both bevels; SetBevelColors overwrites both fields on each
			// call.
			PanelColors v = default(PanelColors);
			TRect Rect;
			Rect = GetClientRect();
			if (BevelOuter != Borland.Vcl.Controls.TBevelCut.bvNone)
			{
				SetBevelColors(ref v, BevelOuter);
				// Each Frame3D call draws inward and shrinks Rect, so the order is outer bevel, a
				// border in the panel colour, inner bevel, and then the remaining interior is
				// filled.
				Borland.Vcl.ExtCtrls.Unit.Frame3D(Canvas, ref Rect, v.TopColor, v.BottomColor, BevelWidth);
			}
			Borland.Vcl.ExtCtrls.Unit.Frame3D(Canvas, ref Rect, base.Color, base.Color, BorderWidth);
			if (BevelInner != Borland.Vcl.Controls.TBevelCut.bvNone)
			{
				SetBevelColors(ref v, BevelInner);
				Borland.Vcl.ExtCtrls.Unit.Frame3D(Canvas, ref Rect, v.TopColor, v.BottomColor, BevelWidth);
			}
			Canvas.Brush.Color = base.Color;
			Canvas.FillRect(Rect);
		}

		protected internal override void DblClick()
		{
			// When CanRoll is false, both branches leave the panel unchanged.
			if (F_Rolled)
				RollDown();
			else
				RollUp();
		}

		protected internal override void MouseDown(Borland.Vcl.Controls.TMouseButton Button, Borland.Vcl.Classes.TShiftState Shift, int X, int Y)
		{
			base.MouseDown(Button, Shift, X, Y);
			// Releases mouse capture before sending message 274 with 61458 through Perform, which
			// goes to this control's own window procedure.
			Borland.Vcl.Windows.Unit.ReleaseCapture();
			Perform(274, 61458, 0);
		}

		[MessageMethod(163)]
		public virtual void WMNCLBUTTONDBLCLKHandler(ref Borland.Vcl.Messages.TMessage Message)
		{
			// Only WParam 2 toggles; other values are ignored and not passed on.
			if (Message.WParam == 2)
				if (F_Rolled)
					RollDown();
				else
					RollUp();
		}

		[MessageMethod(16)]
		public virtual void WMCLOSEHandler(ref Borland.Vcl.Messages.TMessage Message)
		{
			// Raises OnClose with this panel as sender; no base handling runs here.
			if (F_OnClose != null)
				F_OnClose(this);
		}

		protected internal override void Loaded()
		{
			base.Loaded();
		}

		public TFloatPanel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// ORs the style bits of value 65 into the inherited ControlStyle.
			ControlStyle = ControlStyle | (Borland.Vcl.Controls.TControlStyle)65;
			F_OnClose = null;
			// Starts square, using the Width set by the base constructor.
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

		/// <summary>
		/// The Disposed_ flag makes a second Destroy call skip base.Destroy.
		/// </summary>
		public override void Destroy()
		{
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
				F_Height = Height;
				// The rolled height is GetSystemMetrics(4), and GetSystemMetrics(8) is added when
				// Sizeable is off; for example, return values of 20 and 3 give 23 pixels.
				Height = Borland.Vcl.Windows.Unit.GetSystemMetrics(4);
				if (!F_Sizeable)
					Height = Height + Borland.Vcl.Windows.Unit.GetSystemMetrics(8);
				F_Rolled = true;
			}
		}

		public void RollDown()
		{
			if (F_CanRoll)
			{
				Height = F_Height;
				F_Rolled = false;
			}
		}

		/// <summary>
		/// Only gates RollUp and RollDown; changing it does not change the current height or
		/// F_Rolled.
		/// </summary>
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

		/// <summary>
		/// Synchronized takes a lock on this instance, the same lock the event accessors use;
		/// re-entering it from add and remove is allowed.
		/// </summary>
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

		/// <summary>
		/// Holds one handler at a time: add replaces any stored one, and remove clears the slot
		/// only when the same delegate reference is passed.
		/// </summary>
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

		static TFloatPanel()
		{
			// Forces this namespace's Unit class constructor, which loads the listed Borland units
			// before the first panel is made.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		private static void SetBevelColors(ref PanelColors v, Borland.Vcl.Controls.TBevelCut Bevel)
		{
			// bvLowered gets top -16777200 and bottom -16777196, and every other cut gets the
			// reverse, so raised and lowered bevels mirror each other.
			v.TopColor = (TColor)(-16777196);
			if (Bevel == Borland.Vcl.Controls.TBevelCut.bvLowered)
				v.TopColor = (TColor)(-16777200);
			v.BottomColor = (TColor)(-16777200);
			if (Bevel == Borland.Vcl.Controls.TBevelCut.bvLowered)
				v.BottomColor = (TColor)(-16777196);
		}
	}

	public class Unit
	{
		static Unit()
		{
			// Runs each listed unit's class constructor in this order, then calls the empty
			// Initialize.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Messages.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Forms.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Controls.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.ExtCtrls.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Types.Unit).TypeHandle);
			Initialize();
		}

		public static void Initialize()
		{
		}
	}
}
