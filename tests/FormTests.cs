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
}
