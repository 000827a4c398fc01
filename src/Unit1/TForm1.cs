/*
 * A form class that holds references to several floating controls, a string grid and an image, one
 * field per control. Its constructors only forward to the TForm base constructors. The static
 * constructor makes the static initializer of Unit run before the form is used.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Grids;
using Borland.Vcl.Messages;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using BELNOTEC.Utilities.FloatListBox;
using BELNOTEC.Utilities.FloatCheckListBox;
using BELNOTEC.Utilities.FloatPanel;
using BELNOTEC.Utilities.FloatCaptionPanel;
using BELNOTEC.Utilities.FloatTransparentPanel;

namespace Unit1
{
	public partial class TForm1 : Borland.Vcl.Forms.TForm
	{
		static TForm1()
		{
			// Runs the static initializer of Unit ahead of any use of TForm1.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		/// <summary>
		/// Public fields, one per control placed on the form; the constructors here do not assign
		/// them.
		/// </summary>
		public BELNOTEC.Utilities.FloatListBox.TFloatListBox FloatListBox1;
		public BELNOTEC.Utilities.FloatCheckListBox.TFloatCheckListBox FloatCheckListBox1;
		public BELNOTEC.Utilities.FloatPanel.TFloatPanel FloatPanel1;
		public Borland.Vcl.Grids.TStringGrid StringGrid1;
		public BELNOTEC.Utilities.FloatCaptionPanel.TFloatCaptionPanel FloatCaptionPanel1;
		public Borland.Vcl.ExtCtrls.TImage Image1;
		public BELNOTEC.Utilities.FloatTransparentPanel.TFloatTransparentPanel FloatTransparentPanel1;

		public TForm1(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Passes AOwner, Dummy and v unchanged to the matching base constructor. Dummy defaults to
		/// 0 and v defaults to the zero value of its type.
		/// </summary>
		public TForm1(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((__n5282dcb73b7e25acd120ba7d)0)] Borland.Vcl.Forms.__n5282dcb73b7e25acd120ba7d v) : base(AOwner, Dummy, v)
		{
		}
	}
}
