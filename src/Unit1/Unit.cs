/*
 * Holds the shared Form1 reference, which Project1 assigns after CreateForm returns; the static
 * constructor calls Unit1, whose body is empty.
 */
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
    public class Unit
    {
        /// <summary>
        /// Null until Project1 stores the form created by CreateForm.
        /// </summary>
        public static TForm1 Form1;
        static Unit()
        {
            Unit1();
        }
        public static void Unit1()
        {
        }

    } /* Unit */

}
