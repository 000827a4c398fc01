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
    private static readonly int CaptionHeight = Windows.GetSystemMetrics(4);

    /// <summary>
    /// The main form as Project1 creates it.
    /// </summary>
    private static TForm1 CreateForm()
    {
        object form = null;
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
        Assert.Same(form.FloatPanel1, form.StringGrid1.Parent);
        Assert.Same(form.FloatCaptionPanel1, form.Image1.Parent);
    }

    [Fact]
    public void CaptionDoubleClickRollsUpAndDown()
    {
        TFloatListBox box = CreateForm().FloatListBox1;
        int height = box.Height;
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
        Assert.Equal(CaptionHeight + Windows.GetSystemMetrics(8), panel.Height);
    }

    [Fact]
    public void RolledAndDblClickRollAndRestore()
    {
        TFloatPanel panel = CreateForm().FloatPanel1;
        int height = panel.Height;
        panel.Rolled = true;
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
        int style = Windows.GetWindowLong(box.Handle, -16);
        Assert.Equal(262144, style & 262144);
        box.Sizeable = false;
        box.Sizeable = false;
        Assert.Equal(style - 262144, Windows.GetWindowLong(box.Handle, -16));
        box.Sizeable = true;
        box.Sizeable = true;
        Assert.Equal(style, Windows.GetWindowLong(box.Handle, -16));
    }

    [Fact]
    public void CloseRaisesOnCloseAndOnlyTheCheckListBoxIsDestroyed()
    {
        TForm1 form = CreateForm();
        List<object> senders = new List<object>();
        IntPtr checkListBox = form.FloatCheckListBox1.Handle, listBox = form.FloatListBox1.Handle;
        form.FloatCheckListBox1.OnClose += sender => senders.Add(sender);
        form.FloatListBox1.OnClose += sender => senders.Add(sender);
        form.FloatCheckListBox1.Perform(16, 0, 0);
        form.FloatListBox1.Perform(16, 0, 0);
        Assert.Equal(new object[] { form.FloatCheckListBox1, form.FloatListBox1 }, senders);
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
}
