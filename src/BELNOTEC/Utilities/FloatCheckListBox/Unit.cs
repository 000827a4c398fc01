/*
 * Per-unit initialisation hook: the static constructor calls InitializeCheckListBoxUnit, whose
 * body is empty.
 */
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
    public class Unit
    {
        static Unit()
        {
            InitializeCheckListBoxUnit();
        }
        /// <summary>
        /// Public, so callable directly; a call has no effect.
        /// </summary>
        public static void InitializeCheckListBoxUnit()
        {
        }

    } /* Unit */

}
