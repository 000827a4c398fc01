/*
 * Creates TFloatPanel instances through a class reference. The static constructor stores the
 * shared PanelFactory in Instance, then runs TFloatPanel's own static constructor. The instance
 * constructor records TFloatPanel as the type it makes and TPanel's shared class reference as its
 * parent. The creation override calls the TFloatPanel constructor with the owner.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Types;

namespace BELNOTEC.Utilities.FloatPanel
{
    public partial class TFloatPanel : TPanel
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class PanelFactory : TPanel.__n861fcff202ffccfb11eab08b
        {
            public static PanelFactory Instance;

            public PanelFactory()
            {
                base.FInstanceTypeHandle = typeof(TFloatPanel).TypeHandle;
                base.FClassParent = TPanel.__n861fcff202ffccfb11eab08b.__nb235c1e93c71e7796b98d39c;
            }

            static PanelFactory()
            {
                Instance = new TFloatPanel.PanelFactory();
                // Forces TFloatPanel's static constructor to run now, after Instance is set,
                // rather than at TFloatPanel's first use.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFloatPanel).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TFloatPanel(AOwner);
            }

        }

    } /* TFloatPanel */

    [StructLayout(LayoutKind.Auto)]
    internal struct PanelColors
    {
        public TColor TopColor;
        public TColor BottomColor;
    }

}
