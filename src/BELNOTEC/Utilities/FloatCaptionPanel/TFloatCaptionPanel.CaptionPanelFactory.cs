/*
 * Registers a factory that builds TFloatCaptionPanel controls for the VCL class system, and
 * declares a two-colour record. The first use of CaptionPanelFactory creates its shared Instance
 * and then forces TFloatCaptionPanel's own class constructor, so the control type is initialised
 * before any panel is built. The __n44d8890f883820620ec58307 override is the creation path: it
 * takes an owner component and returns a new panel bound to that owner.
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

namespace BELNOTEC.Utilities.FloatCaptionPanel
{
    public partial class TFloatCaptionPanel : TPanel
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class CaptionPanelFactory : TPanel.__n861fcff202ffccfb11eab08b
        {
            /// <summary>
            /// Assigned only by the static constructor below, before TFloatCaptionPanel's class
            /// constructor runs.
            /// </summary>
            public static CaptionPanelFactory Instance;

            public CaptionPanelFactory()
            {
                // Points the base factory at the concrete control type, and chains its parent to
                // TPanel's factory entry.
                base.FInstanceTypeHandle = typeof(TFloatCaptionPanel).TypeHandle;
                base.FClassParent = TPanel.__n861fcff202ffccfb11eab08b.__nb235c1e93c71e7796b98d39c;
            }

            static CaptionPanelFactory()
            {
                Instance = new TFloatCaptionPanel.CaptionPanelFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFloatCaptionPanel).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TFloatCaptionPanel(AOwner);
            }

        }

    } /* TFloatCaptionPanel */

    /// <summary>
    /// Auto layout lets the runtime order the fields, so this struct cannot be marshaled to native
    /// code as a fixed-layout record.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct CaptionPanelColors
    {
        public TColor TopColor;
        public TColor BottomColor;
    }

}
