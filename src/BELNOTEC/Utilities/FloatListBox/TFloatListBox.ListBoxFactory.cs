/*
 * Registers a factory that builds TFloatListBox controls. The static constructor creates the
 * shared Instance, then forces TFloatListBox's class constructor, and the override returns a new
 * list box bound to the owner it is given.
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
using Borland.Vcl.StdCtrls;

namespace BELNOTEC.Utilities.FloatListBox
{
    public partial class TFloatListBox : TListBox
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ListBoxFactory : TListBox.__nc9aa52b87b0ed6aa1569e71a
        {
            /// <summary>
            /// Assigned only by the static constructor below.
            /// </summary>
            public static ListBoxFactory Instance;

            public ListBoxFactory()
            {
                base.FInstanceTypeHandle = typeof(TFloatListBox).TypeHandle;
                // Chains this factory to TListBox's factory entry.
                base.FClassParent = TListBox.__nc9aa52b87b0ed6aa1569e71a.__nb235c1e93c71e7796b98d39c;
            }

            static ListBoxFactory()
            {
                Instance = new TFloatListBox.ListBoxFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFloatListBox).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TFloatListBox(AOwner);
            }

        }

    } /* TFloatListBox */

}
