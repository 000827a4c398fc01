/*
 * Registers the factory that builds TForm1. Its static constructor creates the shared Instance,
 * which Project1 passes to CreateForm, and then forces TForm1's class constructor. It offers two
 * creation paths: one takes only an owner, and the other also passes Dummy and v through.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Variants;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Grids;
using Borland.Vcl.ExtCtrls;
using BELNOTEC.Utilities.FloatPanel;
using Borland.Vcl.CheckLst;
using Borland.Vcl.StdCtrls;
using BELNOTEC.Utilities.FloatListBox;
using BELNOTEC.Utilities.FloatCheckListBox;
using BELNOTEC.Utilities.FloatCaptionPanel;
using BELNOTEC.Utilities.FloatTransparentPanel;

namespace Unit1
{
    public partial class TForm1 : TForm
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class Form1Factory : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static Form1Factory Instance;

            public Form1Factory()
            {
                base.FInstanceTypeHandle = typeof(TForm1).TypeHandle;
                base.FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }

            static Form1Factory()
            {
                Instance = new TForm1.Form1Factory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForm1).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TForm1(AOwner);
            }

            /// <summary>
            /// Forwards Dummy and v unchanged to the matching TForm1 constructor; they default to 0
            /// and to the default value of v's type.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner,
                [DefaultParameterValue(0)] int Dummy,
                [In] [DefaultParameterValue(default(__n5282dcb73b7e25acd120ba7d))] __n5282dcb73b7e25acd120ba7d v)
            {
                return new TForm1(AOwner, Dummy, v);
            }

        }

    } /* TForm1 */

}
