/*
 * Per-unit initialisation hook: the static constructor calls InitializeListBoxUnit, whose body is
 * empty.
 */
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
    public class Unit
    {
        static Unit()
        {
            InitializeListBoxUnit();
        }
        public static void InitializeListBoxUnit()
        {
        }

    } /* Unit */

}
