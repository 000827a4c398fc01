/*
 * Per-unit initialisation hook: the first access to Unit runs its static constructor, which calls
 * InitializeTransparentPanelUnit, whose body is empty.
 */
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
    public class Unit
    {
        static Unit()
        {
            InitializeTransparentPanelUnit();
        }
        /// <summary>
        /// Public, so it can be called directly; a call has no effect.
        /// </summary>
        public static void InitializeTransparentPanelUnit()
        {
        }

    } /* Unit */

}
