/*
 * Registers a factory that builds TFloatTransparentPanel controls. The static constructor creates
 * the shared Instance and then forces TFloatTransparentPanel's class constructor, so the control
 * type is ready first. The base factory is told the concrete type and chained to TPanel's factory
 * entry, and the override returns a new panel bound to the given owner.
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

namespace BELNOTEC.Utilities.FloatTransparentPanel
{
    public partial class TFloatTransparentPanel : TPanel
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TransparentPanelFactory : TPanel.__n861fcff202ffccfb11eab08b
        {
            /// <summary>
            /// Assigned only by the static constructor below.
            /// </summary>
            public static TransparentPanelFactory Instance;

            public TransparentPanelFactory()
            {
                base.FInstanceTypeHandle = typeof(TFloatTransparentPanel).TypeHandle;
                base.FClassParent = TPanel.__n861fcff202ffccfb11eab08b.__nb235c1e93c71e7796b98d39c;
            }

            static TransparentPanelFactory()
            {
                Instance = new TFloatTransparentPanel.TransparentPanelFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFloatTransparentPanel).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TFloatTransparentPanel(AOwner);
            }

        }

    } /* TFloatTransparentPanel */

}
