/*
 * A list box that can roll up to a short height and back, can turn a resize style bit on or off,
 * and raises one OnClose handler. RollUp stores the current height in F_Height and RollDown writes
 * it back. Both do nothing while CanRoll is false. A double-click message with WParam 2 toggles
 * between the two states. CreateParams and the Sizeable setter both act on bit 262144, so the flag
 * and the window style stay in step across recreation.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using Borland.Vcl.StdCtrls;
using BELNOTEC.Utilities.FloatListBox;

namespace BELNOTEC.Utilities.FloatListBox
{
	public partial class TFloatListBox : Borland.Vcl.StdCtrls.TListBox
	{
		internal bool F_Rolled;
		internal int F_Height;
		internal Borland.Vcl.Classes.TNotifyEvent F_OnClose;
		internal bool F_Sizeable;
		internal bool F_CanRoll;

		/// <summary>
		/// Only a real change calls RollUp or RollDown. Those methods set F_Rolled, so a blocked
		/// roll leaves Rolled unchanged.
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
				// Reads the style at index -16, adjusts bit 262144 by addition or subtraction, and
				// writes it back.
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
			// Adds window-style bits for the floating look; 262144 is the same bit that the
			// Sizeable setter toggles, so a new window gets it only while F_Sizeable is true.
			Params.Style = Params.Style | 524288 | 12582912;
			if (F_Sizeable)
				Params.Style = Params.Style | 262144;
			Params.ExStyle = Params.ExStyle | 128;
		}

		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			// Sends message 7 directly to DefWndProc right after the window is created.
			Borland.Vcl.Windows.Unit.CallWindowProc(DefWndProc, Handle, 7, 0, 0);
		}

		[MessageMethod(163)]
		public virtual void WMNCLBUTTONDBLCLKHandler(ref Borland.Vcl.Messages.TMessage Message)
		{
			// WParam must be 2. Other values are ignored and the message is not passed on.
			if (Message.WParam == 2)
				if (F_Rolled)
					RollDown();
				else
					RollUp();
		}

		[MessageMethod(16)]
		public virtual void WMCLOSEHandler(ref Borland.Vcl.Messages.TMessage Message)
		{
			// Only OnClose runs; the message is not passed to DefaultHandler.
			if (F_OnClose != null)
				F_OnClose(this);
		}

		public TFloatListBox(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			F_OnClose = null;
			F_Rolled = false;
			// Initial height saved so a RollDown that comes first restores the same size.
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
				// Example: a height of 150 is saved, the box shrinks to system metric 4, and
				// metric 8 is added when Sizeable is false. RollDown then returns it to 150.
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

		/// <summary>
		/// The caption accessors expose the inherited Caption and its stored check unchanged.
		/// </summary>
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

		/// <summary>
		/// Synchronized locks on the instance, so reads and writes of F_Original handler through
		/// these accessors do not interleave.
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

		static TFloatListBox()
		{
			// Makes sure the static initializer of Unit has run before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
