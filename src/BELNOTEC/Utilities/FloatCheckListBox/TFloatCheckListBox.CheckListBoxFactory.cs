/*
 * Registers a factory that builds TFloatCheckListBox controls. On first use the static constructor
 * creates the shared Instance and then forces TFloatCheckListBox's class constructor. The base
 * factory is told the concrete type and chained to TCheckListBox's factory entry, and the override
 * creates a new list box for the given owner.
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
using Borland.Vcl.CheckLst;

namespace BELNOTEC.Utilities.FloatCheckListBox
{
    public partial class TFloatCheckListBox : TCheckListBox
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class CheckListBoxFactory : TCheckListBox.__nf7a4727297a872cf977386bc
        {
            /// <summary>
            /// Assigned only by the static constructor below.
            /// </summary>
            public static CheckListBoxFactory Instance;

            public CheckListBoxFactory()
            {
                base.FInstanceTypeHandle = typeof(TFloatCheckListBox).TypeHandle;
                base.FClassParent = TCheckListBox.__nf7a4727297a872cf977386bc.__nb235c1e93c71e7796b98d39c;
            }

            static CheckListBoxFactory()
            {
                Instance = new TFloatCheckListBox.CheckListBoxFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFloatCheckListBox).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TFloatCheckListBox(AOwner);
            }

        }

    } /* TFloatCheckListBox */

}
