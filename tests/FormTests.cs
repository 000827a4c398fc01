/*
 * Builds the form as Project1's application does and checks the floating controls streamed into
 * it: rolling up and down, Rolled and CanRoll, the Sizeable style bit across a recreated window,
 * OnClose and window destruction, and what the panels paint. Messages go in through Perform with
 * the numbers WindowFrame itself sends. Styles are read back through GetWindowLong. Every test
 * makes a fresh form through the shared Application object, and the tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BELNOTEC.Utilities.FloatCaptionPanel;
using BELNOTEC.Utilities.FloatCheckListBox;
using BELNOTEC.Utilities.FloatListBox;
using BELNOTEC.Utilities.FloatPanel;
using BELNOTEC.Utilities.FloatTransparentPanel;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Grids;
using Unit1;
using Xunit;
using Windows = Borland.Vcl.Windows.Unit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    /// <summary>
    /// GetSystemMetrics(4) gives the caption bar height; a rolled-up sizeable control is expected
    /// to be exactly this tall.
    /// </summary>
    private static readonly int CaptionHeight = Windows.GetSystemMetrics(4);

    /// <summary>
    /// The main form as Project1 creates it.
    /// </summary>
    private static TForm1 CreateForm()
    {
        object form = null;
        // Only the first form made becomes the application's main form, and no test runs its
        // message loop.
        Borland.Vcl.Forms.Unit.Application.CreateForm(TForm1.Form1Factory.Instance, ref form);
        return (TForm1)form;
    }

    [Fact]
    public void CreateFormStreamsInTheFloatingControls()
    {
        TForm1 form = CreateForm();
        Assert.IsType<TFloatListBox>(form.FloatListBox1);
        Assert.IsType<TFloatCheckListBox>(form.FloatCheckListBox1);
        Assert.IsType<TFloatPanel>(form.FloatPanel1);
        Assert.IsType<TStringGrid>(form.StringGrid1);
        Assert.IsType<TFloatCaptionPanel>(form.FloatCaptionPanel1);
        Assert.IsType<TImage>(form.Image1);
        Assert.IsType<TFloatTransparentPanel>(form.FloatTransparentPanel1);
        // ReadForm sets each streamed control's Parent to the object it is nested in, so the grid
        // sits in the floating panel and the image in the caption panel.
        Assert.Same(form.FloatPanel1, form.StringGrid1.Parent);
        Assert.Same(form.FloatCaptionPanel1, form.Image1.Parent);
    }

    [Fact]
    public void CaptionDoubleClickRollsUpAndDown()
    {
        TFloatListBox box = CreateForm().FloatListBox1;
        int height = box.Height;
        // 163 with WParam 2 is what WindowFrame sends for a double-click on its caption bar; any
        // other WParam, such as 1, must leave the height alone.
        box.Perform(163, 1, 0);
        Assert.Equal(height, box.Height);
        box.Perform(163, 2, 0);
        Assert.Equal(CaptionHeight, box.Height);
        Assert.True(box.Rolled);
        box.Perform(163, 2, 0);
        Assert.Equal(height, box.Height);
    }

    [Fact]
    public void CanRollFalseStopsRollingBothWays()
    {
        TFloatCheckListBox box = CreateForm().FloatCheckListBox1;
        int height = box.Height;
        box.CanRoll = false;
        box.Perform(163, 2, 0);
        Assert.Equal(height, box.Height);
        box.CanRoll = true;
        box.Perform(163, 2, 0);
        // Once rolled up, CanRoll false also blocks rolling back down, so the height stays at the
        // caption's.
        box.CanRoll = false;
        box.Perform(163, 2, 0);
        Assert.Equal(CaptionHeight, box.Height);
    }

    [Fact]
    public void RollingUpWhenNotSizeableAddsTheFrame()
    {
        TFloatCaptionPanel panel = CreateForm().FloatCaptionPanel1;
        panel.Sizeable = false;
        panel.Perform(163, 2, 0);
        // Without the sizing frame, the rolled height is the caption plus GetSystemMetrics(8), the
        // fixed frame's border height.
        Assert.Equal(CaptionHeight + Windows.GetSystemMetrics(8), panel.Height);
    }

    [Fact]
    public void RolledAndDblClickRollAndRestore()
    {
        TFloatPanel panel = CreateForm().FloatPanel1;
        int height = panel.Height;
        panel.Rolled = true;
        // A second true must not store the rolled height as the one to restore, as the next
        // assertion shows.
        panel.Rolled = true;
        Assert.Equal(CaptionHeight, panel.Height);
        panel.Rolled = false;
        Assert.Equal(height, panel.Height);
        panel.DblClick();
        Assert.True(panel.Rolled);
        panel.DblClick();
        Assert.Equal(height, panel.Height);
    }

    [Fact]
    public void SizeableTogglesTheSizingFrameStyle()
    {
        TFloatListBox box = CreateForm().FloatListBox1;
        box.Sizeable = false;
        // -16 reads the style, and 262144 is the bit that gives WindowFrame its sizing frame.
        Assert.Equal(0, Windows.GetWindowLong(box.Handle, -16) & 262144);
        box.Sizeable = true;
        int style = Windows.GetWindowLong(box.Handle, -16);
        Assert.Equal(262144, style & 262144);
        box.Sizeable = false;
        // Setting the same value twice must leave the bit as one set left it, so Sizeable sets or
        // clears the bit rather than flipping it.
        box.Sizeable = false;
        Assert.Equal(style - 262144, Windows.GetWindowLong(box.Handle, -16));
        box.Sizeable = true;
        box.Sizeable = true;
        Assert.Equal(style, Windows.GetWindowLong(box.Handle, -16));
    }

    [Fact]
    public void RecreatedWindowKeepsTheSizeableSetting()
    {
        TForm1 form = CreateForm();
        AssertRecreatedWindowKeepsSizeable(form.FloatListBox1, v => form.FloatListBox1.Sizeable = v);
        AssertRecreatedWindowKeepsSizeable(form.FloatCheckListBox1, v => form.FloatCheckListBox1.Sizeable = v);
        AssertRecreatedWindowKeepsSizeable(form.FloatPanel1, v => form.FloatPanel1.Sizeable = v);
        AssertRecreatedWindowKeepsSizeable(form.FloatCaptionPanel1, v => form.FloatCaptionPanel1.Sizeable = v);
        AssertRecreatedWindowKeepsSizeable(form.FloatTransparentPanel1, v => form.FloatTransparentPanel1.Sizeable = v);
    }

    /// <summary>
    /// Assumes the control starts with the sizing bit set, since the expected value subtracts it.
    /// CreateWnd reruns CreateParams and rewrites the stored style, so the check shows that
    /// CreateParams itself leaves the bit out while Sizeable is false.
    /// </summary>
    private static void AssertRecreatedWindowKeepsSizeable(TWinControl control, Action<bool> setSizeable)
    {
        int style = Windows.GetWindowLong(control.Handle, -16);
        setSizeable(false);
        control.CreateWnd();
        Assert.Equal(style - 262144, Windows.GetWindowLong(control.Handle, -16));
        setSizeable(true);
        Assert.Equal(style, Windows.GetWindowLong(control.Handle, -16));
    }

    [Fact]
    public void CloseRaisesOnCloseAndOnlyTheCheckListBoxIsDestroyed()
    {
        TForm1 form = CreateForm();
        List<object> senders = new List<object>();
        IntPtr checkListBox = form.FloatCheckListBox1.Handle, listBox = form.FloatListBox1.Handle;
        form.FloatCheckListBox1.OnClose += sender => senders.Add(sender);
        form.FloatListBox1.OnClose += sender => senders.Add(sender);
        // 16 is the close message WindowFrame sends from its close box; both controls must raise
        // OnClose, with themselves as sender, in this order.
        form.FloatCheckListBox1.Perform(16, 0, 0);
        form.FloatListBox1.Perform(16, 0, 0);
        Assert.Equal(new object[] { form.FloatCheckListBox1, form.FloatListBox1 }, senders);
        // GetWindowLong gives 0 once FindControl no longer finds the window, so the check list
        // box's window is destroyed while the list box's survives.
        Assert.Equal(0, Windows.GetWindowLong(checkListBox, -16));
        Assert.NotEqual(0, Windows.GetWindowLong(listBox, -16));
    }

    [Fact]
    public void OnCloseKeepsOneHandler()
    {
        TFloatPanel panel = CreateForm().FloatPanel1;
        List<string> calls = new List<string>();
        TNotifyEvent first = sender => calls.Add("first"), second = sender => calls.Add("second");
        panel.OnClose += first;
        panel.OnClose += second;
        panel.OnClose -= first;
        panel.Perform(16, 0, 0);
        Assert.Equal(new[] { "second" }, calls);
    }

    /// <summary>
    /// The panel drawn through its own Paint, as its client does on every paint.
    /// </summary>
    private static Bitmap Draw(TPanel panel, int width, int height)
    {
        // A new Bitmap starts fully transparent, so alpha 0 below marks pixels the panel left
        // undrawn.
        Bitmap bitmap = new Bitmap(width, height);
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
            panel.PaintTo(g);
        return bitmap;
    }

    [Fact]
    public void FloatPanelPaintsItsBevelAndFill()
    {
        TFloatPanel panel = CreateForm().FloatPanel1;
        // TColor is 0x00BBGGRR, so 0x0000FF is pure red, checked as Color.Red inside the bevel.
        panel.Color = (TColor)0x0000FF;
        int width = panel.GetClientRect().Right, height = panel.GetClientRect().Bottom;
        // The bevel as streamed in is expected to be lowered: shadow on top and left, highlight on
        // bottom and right; raised swaps them, and red at (1,1) shows the bevel is one pixel wide.
        Bitmap lowered = Draw(panel, width, height);
        panel.BevelOuter = TBevelCut.bvRaised;
        Bitmap raised = Draw(panel, width, height);
        int shadow = SystemColors.ControlDark.ToArgb(), highlight = SystemColors.ControlLightLight.ToArgb();
        Assert.Equal(shadow, lowered.GetPixel(width / 2, 0).ToArgb());
        Assert.Equal(shadow, lowered.GetPixel(0, height / 2).ToArgb());
        Assert.Equal(highlight, lowered.GetPixel(width / 2, height - 1).ToArgb());
        Assert.Equal(highlight, lowered.GetPixel(width - 1, height / 2).ToArgb());
        Assert.Equal(highlight, raised.GetPixel(width / 2, 0).ToArgb());
        Assert.Equal(shadow, raised.GetPixel(width - 1, height / 2).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), lowered.GetPixel(1, 1).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), raised.GetPixel(width / 2, height / 2).ToArgb());
    }

    [Fact]
    public void TransparentPanelPaintsOnlyItsOutlineAndHandles()
    {
        TFloatTransparentPanel panel = CreateForm().FloatTransparentPanel1;
        panel.Width = 100;
        panel.Height = 100;
        Bitmap bitmap = Draw(panel, 100, 100);
        int black = Color.Black.ToArgb();
        // The top handle spans x 44 through 49 and reaches down to y 5; x 43 and 50 lie outside
        // it.
        Assert.Equal(black, bitmap.GetPixel(44, 0).ToArgb());
        Assert.Equal(black, bitmap.GetPixel(49, 5).ToArgb());
        Assert.NotEqual(black, bitmap.GetPixel(50, 0).ToArgb());
        Assert.NotEqual(black, bitmap.GetPixel(43, 0).ToArgb());
        Assert.Equal(black, bitmap.GetPixel(44, 99).ToArgb());
        Assert.Equal(black, bitmap.GetPixel(0, 44).ToArgb());
        Assert.Equal(black, bitmap.GetPixel(99, 49).ToArgb());
        // The outline runs 3 pixels in from the left and right edges, at x 3 and x 96; inside it,
        // as at x 4 and the centre, nothing is painted.
        Assert.Equal(black, bitmap.GetPixel(3, 20).ToArgb());
        Assert.Equal(black, bitmap.GetPixel(96, 20).ToArgb());
        Assert.Equal(0, bitmap.GetPixel(4, 20).A);
        Assert.Equal(0, bitmap.GetPixel(50, 50).A);
    }
}
