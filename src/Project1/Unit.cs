/*
 * Starts the program: it initialises the VCL Application, builds the main form through TForm1's
 * factory, stores that form, and enters the message loop.
 */
using System;
using Borland.Delphi;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Forms;
using Unit1;

namespace Project1
{
    public class Unit
    {
        static Unit()
        {
        }
        [STAThread]
        public static void Project1()
        {
            Borland.Vcl.Forms.Unit.Application.Initialize();
            // CreateForm takes an object by ref, so the typed field passes through a local and is
            // cast back; a non-TForm1 result leaves Form1 null.
            object form = Unit1.Unit.Form1;
            Borland.Vcl.Forms.Unit.Application.CreateForm(TForm1.Form1Factory.Instance, ref form);
            Unit1.Unit.Form1 = form as TForm1;
            Borland.Vcl.Forms.Unit.Application.Run();
        }

        [STAThread]
        public static void Main()
        {
            Project1();
        }
    } /* Unit */

}
