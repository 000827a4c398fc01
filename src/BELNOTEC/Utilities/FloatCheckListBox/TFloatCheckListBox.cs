/*
 * A check list box that can roll up to a short height and back, with a Sizeable switch and a
 * single OnClose handler. It uses the same roll and style scheme as the floating list box. RollUp
 * saves the height in F_Height and RollDown restores it. Style bit 262144 is set in CreateParams
 * from F_Sizeable and toggled on the live window by the Sizeable setter. After OnClose is raised,
 * message 16 is still passed on to DefaultHandler.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.CheckLst;
using Borland.Vcl.Controls;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using BELNOTEC.Utilities.FloatCheckListBox;

namespace BELNOTEC.Utilities.FloatCheckListBox
{
	public partial class TFloatCheckListBox : Borland.Vcl.CheckLst.TCheckListBox
	{
		internal bool F_Rolled;
		internal int F_Height;
		internal Borland.Vcl.Classes.TNotifyEvent F_OnClose;
		internal bool F_Sizeable;
		internal bool F_CanRoll;

		/// <summary>
		/// Changes state only through RollUp or RollDown, so with CanRoll false nothing changes.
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
				// Reads the style value at index -16, adds or removes 262144 according to the new
				// flag, then writes the value back.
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
			// Same style bits as the floating list box; 262144 must agree with F_Sizeable.
			Params.Style = Params.Style | 524288 | 12582912;
			if (F_Sizeable)
				Params.Style = Params.Style | 262144;
			Params.ExStyle = Params.ExStyle | 128;
		}

		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			// Message 7 goes straight to DefWndProc, bypassing this control's message methods.
			Borland.Vcl.Windows.Unit.CallWindowProc(DefWndProc, Handle, 7, 0, 0);
		}

		[MessageMethod(163)]
		public virtual void WMNCLBUTTONDBLCLKHandler(ref Borland.Vcl.Messages.TMessage Message)
		{
			// Only WParam 2 toggles the roll state.
			if (Message.WParam == 2)
				if (F_Rolled)
					RollDown();
				else
					RollUp();
		}

		[MessageMethod(16)]
		public virtual void WMCLOSEHandler(ref Borland.Vcl.Messages.TMessage Message)
		{
			if (F_OnClose != null)
				F_OnClose(this);
			// DefaultHandler takes an object by ref, so the struct is boxed and copied back
			// afterwards. This lets any change the default handling makes to Message reach the
			// caller.
			object refObj = Message;
			DefaultHandler(ref refObj);
			Message = (Borland.Vcl.Messages.TMessage)refObj;
		}

		public TFloatCheckListBox(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			F_OnClose = null;
			F_Rolled = false;
			// Records the construction-time height so a RollDown before any RollUp restores it.
			F_Height = Height;
			F_Sizeable = true;
			F_CanRoll = true;
			ControlStyle = ControlStyle | (Borland.Vcl.Controls.TControlStyle)65;
		}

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
				// Saves the current height, then shrinks the box to system metric 4, plus metric 8
				// when the box is not sizeable.
				F_Height = Height;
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

		[return: TCaption]
		public string get_Caption()
		{
			return base.Caption;
		}

		public void set_Caption([TCaption][In] string Value)
		{
			base.Caption = Value;
		}

		public bool stored_Caption()
		{
			return base.stored_Caption();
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
				// Clears the handler only when value is the delegate currently stored; any other
				// delegate leaves it in place.
				if ((object)get_OnClose() == (object)value)
					set_OnClose(null);
			}
		}

		static TFloatCheckListBox()
		{
			// Runs the static initializer of Unit before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
