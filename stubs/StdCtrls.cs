// Stand-in for the Borland VCL for .NET: the windowed controls that the project uses
// (Borland.Vcl.StdCtrls, CheckLst, Grids, ExtCtrls), each with a Windows Forms control as its
// client, and the panel painting that hands drawing on to System.Drawing.
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace Borland.Vcl.StdCtrls
{
    public class TListBox : TWinControl
    {
        public class __nc9aa52b87b0ed6aa1569e71a : TClassOf<__nc9aa52b87b0ed6aa1569e71a, TListBox>
        {
        }

        public TListBox(System.ComponentModel.Component AOwner) : base(AOwner, new ListBox { IntegralHeight = false })
        {
        }
    }
}

namespace Borland.Vcl.CheckLst
{
    public class TCheckListBox : TWinControl
    {
        public class __nf7a4727297a872cf977386bc : TClassOf<__nf7a4727297a872cf977386bc, TCheckListBox>
        {
        }

        public TCheckListBox(System.ComponentModel.Component AOwner) : base(AOwner, new CheckedListBox { IntegralHeight = false })
        {
        }
    }
}

namespace Borland.Vcl.Grids
{
    public class TStringGrid : TWinControl
    {
        public TStringGrid(System.ComponentModel.Component AOwner) : base(AOwner, new DataGridView { ColumnCount = 5, RowCount = 5 })
        {
        }
    }
}

namespace Borland.Vcl.ExtCtrls
{
    public class TPanel : TWinControl
    {
        public class __n861fcff202ffccfb11eab08b : TClassOf<__n861fcff202ffccfb11eab08b, TPanel>
        {
        }

        public TPanel(System.ComponentModel.Component AOwner) : base(AOwner, new PanelClient())
        {
            ((PanelClient)FClient).Owner = this;
            Color = TColor.clBtnFace;
        }

        public TBevelCut BevelInner { get; set; }
        public TBevelCut BevelOuter { get; set; } = TBevelCut.bvRaised;
        public int BevelWidth { get; set; } = 1;
        public int BorderWidth { get; set; }
        public TBorderStyle BorderStyle { get; set; }
        public TCanvas Canvas { get; } = new TCanvas();

        protected internal virtual void Paint()
        {
        }

        /// <summary>
        /// Runs Paint with Canvas bound to g; the client calls it on every paint.
        /// </summary>
        internal void PaintTo(System.Drawing.Graphics g)
        {
            Canvas.FGraphics = g;
            Paint();
        }
    }

    /// <summary>
    /// The client of a panel: it holds the child controls, draws through the panel's Paint and
    /// passes presses and double-clicks on to the panel.
    /// </summary>
    internal class PanelClient : Control
    {
        internal TPanel Owner;

        public PanelClient()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Owner.PaintTo(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TMouseButton button = e.Button == MouseButtons.Right ? TMouseButton.mbRight
                : e.Button == MouseButtons.Middle ? TMouseButton.mbMiddle : TMouseButton.mbLeft;
            TShiftState shift = (TShiftState)((int)ModifierKeys >> 16 & 7) | (e.Clicks == 2 ? TShiftState.ssDouble : 0);
            Owner.MouseDown(button, shift, e.X, e.Y);
            if (e.Clicks == 2)
                Owner.DblClick();
        }
    }

    public class TImage : TControl
    {
        public TImage(System.ComponentModel.Component AOwner) : base(AOwner, new PictureBox(), null)
        {
        }
    }

    public class Unit
    {
        /// <summary>
        /// Width rings, each with its top and left edges in TopColor and its bottom and right
        /// edges in BottomColor; Rect shrinks by one pixel on each side per ring.
        /// </summary>
        public static void Frame3D(TCanvas Canvas, ref TRect Rect, TColor TopColor, TColor BottomColor, int Width)
        {
            using (SolidBrush top = new SolidBrush(TCanvas.ToColor(TopColor)))
            using (SolidBrush bottom = new SolidBrush(TCanvas.ToColor(BottomColor)))
                for (int i = 0; i < Width; i++)
                {
                    int width = Rect.Right - Rect.Left, height = Rect.Bottom - Rect.Top;
                    Canvas.FGraphics.FillRectangle(top, Rect.Left, Rect.Top, width, 1);
                    Canvas.FGraphics.FillRectangle(top, Rect.Left, Rect.Top, 1, height);
                    Canvas.FGraphics.FillRectangle(bottom, Rect.Left, Rect.Bottom - 1, width, 1);
                    Canvas.FGraphics.FillRectangle(bottom, Rect.Right - 1, Rect.Top, 1, height);
                    Rect.Left++;
                    Rect.Top++;
                    Rect.Right--;
                    Rect.Bottom--;
                }
        }
    }
}
