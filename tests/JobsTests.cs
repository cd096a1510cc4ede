/*
 * Builds the main form through the application's own OnCreateMainForm path, then drives its
 * controls by invoking their protected OnTick and OnClick methods through reflection instead of
 * waiting on real timers or mouse input. Results are checked on public state and by rendering a
 * control to a bitmap and sampling pixels. Each test disposes its form through using, and tests
 * that depend on loading call Show first so the form's Load runs.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using hgProgressBar;
using hgProgressBar.My;
using Xunit;

public class JobsTests {
  // Makes the main form the way the program does, through MyApplication.OnCreateMainForm.
  private class StartedApplication : MyApplication {
    /// <summary>
    /// OnCreateMainForm is protected, so this subclass is the way to reach it from outside; it sets
    /// MainForm, which is then read back.
    /// </summary>
    internal Form1 CreateMainForm() {
      this.OnCreateMainForm();
      return (Form1)this.MainForm;
    }
  }

  private static Form1 MainForm() {
    return new StartedApplication().CreateMainForm();
  }

  // Raises a protected On* method, as the timer or a user click would.
  private static void Raise(object target, Type declaring, string method, int times = 1) {
    // Looking the method up on the declaring base type finds the protected member even when target
    // is a derived control; a misspelled name leaves m null and the first Invoke throws.
    MethodInfo m = declaring.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
    for (int i = 0; i < times; i++) {
      m.Invoke(target, new object[] { EventArgs.Empty });
    }
  }

  private static Bitmap Paint(Control c) {
    Bitmap b = new Bitmap(c.Width, c.Height);
    c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
    return b;
  }

  /// <summary>
  /// Channel sum under 200 out of a maximum of 765: black (0,0,0) counts as dark, a grey of
  /// (100,100,100) sums to 300 and does not.
  /// </summary>
  private static bool Dark(Color c) {
    return c.R + c.G + c.B < 200;
  }

  [Fact]
  public void StartShowsTheArcTheTwoIdleBarsAndButton2() {
    using (Form1 form = MainForm()) {
      Assert.Same(form.MyProgressBar2, form.Controls["MyProgressBar2"]);
      Assert.Equal(new Size(150, 150), form.MyProgressBar2.Size);
      Assert.Equal(10F, form.MyProgressBar2.value);
      Assert.Equal(100F, form.MyProgressBar2.Value2);
      Assert.Same(form.Progress_bar_22, form.Controls["Progress_bar_22"]);
      Assert.Same(form.Progress_bar_23, form.Controls["Progress_bar_23"]);
      Assert.False(form.Progress_bar_22.Timer1.Enabled);
      Assert.False(form.Progress_bar_23.Timer1.Enabled);
      Assert.Same(form.Button2, form.Controls["Button2"]);
    }
  }

  [Fact]
  public void Button2StartsOnlyTheFirstBar() {
    using (Form1 form = MainForm()) {
      form.Show();
      form.Button2.PerformClick();
      Assert.True(form.Progress_bar_22.Timer1.Enabled);
      Assert.False(form.Progress_bar_23.Timer1.Enabled);
    }
  }

  [Fact]
  public void BarFillsThenErasesThenFillsAgain() {
    using (Form1 form = MainForm()) {
      form.Show();
      progress_bar_2 bar = form.Progress_bar_22;
      Func<int> coloured = () => {
        using (Bitmap b = Paint(bar)) {
          int n = 0;
          for (int x = 0; x < b.Width; x++) {
            // Colours are compared through ToArgb because a pixel read back from GetPixel carries
            // no name and so would not equal the named Color.DarkBlue.
            if (b.GetPixel(x, 3).ToArgb() == Color.DarkBlue.ToArgb()) {
              n++;
            }
          }
          return n;
        }
      };
      Raise(bar.Timer1, typeof(Timer), "OnTick", 2);
      // Two ticks fill 40 pixels; two more fill the whole client width.
      Assert.Equal(40, coloured());
      Raise(bar.Timer1, typeof(Timer), "OnTick", 2);
      Assert.Equal(bar.ClientSize.Width, coloured());
      using (Bitmap full = Paint(bar)) {
        // Row 0 stays uncoloured even when full, which is why the counts sample row 3.
        Assert.NotEqual(Color.DarkBlue.ToArgb(), full.GetPixel(10, 0).ToArgb());
      }
      // The fifth tick switches phase; the next ones erase from the left.
      Raise(bar.Timer1, typeof(Timer), "OnTick", 3);
      using (Bitmap erasing = Paint(bar)) {
        Assert.NotEqual(Color.DarkBlue.ToArgb(), erasing.GetPixel(0, 3).ToArgb());
        Assert.Equal(Color.DarkBlue.ToArgb(), erasing.GetPixel(bar.ClientSize.Width - 1, 3).ToArgb());
      }
      Raise(bar.Timer1, typeof(Timer), "OnTick", 2);
      Assert.Equal(0, coloured());
      Raise(bar.Timer1, typeof(Timer), "OnTick", 2);
      // Once fully erased, the fill starts again from the left, reaching 20 pixels after two
      // ticks.
      Assert.Equal(20, coloured());
    }
  }

  [Fact]
  public void ClicksOnTheArcStartAndStopItsSweep() {
    using (Form1 form = MainForm()) {
      myProgressBar arc = form.MyProgressBar2;
      int started = 0, stopped = 0;
      arc.StartProgress += (s, e) => started++;
      arc.StopProgress += (s, e) => stopped++;
      Raise(arc, typeof(Control), "OnClick");
      Assert.True(arc.Timer1.Enabled);
      Assert.Equal(1, started);
      Raise(arc.Timer1, typeof(Timer), "OnTick");
      // One tick from the starting value 10 gives 13.
      Assert.Equal(13F, arc.value);
      arc.value = 99F;
      Raise(arc.Timer1, typeof(Timer), "OnTick");
      // From 99 the next step is capped at 100, and the tick after that wraps the value to 0.
      Assert.Equal(100F, arc.value);
      Raise(arc.Timer1, typeof(Timer), "OnTick");
      Assert.Equal(0F, arc.value);
      Raise(arc, typeof(Control), "OnClick");
      Assert.False(arc.Timer1.Enabled);
      Assert.Equal(1, stopped);
    }
  }

  [Fact]
  public void ArcPaintsItsShareClockwiseFromTheTopAndTheCancelMark() {
    using (Form1 form = MainForm()) {
      myProgressBar arc = form.MyProgressBar2;
      Func<bool> centreMarked = () => {
        using (Bitmap b = Paint(arc)) {
          bool mark = false;
          // An 11 by 11 window around the centre of the 150 by 150 arc, where the cancel mark is
          // drawn.
          for (int x = 70; x <= 80; x++) {
            for (int y = 70; y <= 80; y++) {
              mark |= Dark(b.GetPixel(x, y));
            }
          }
          return mark;
        }
      };
      arc.value = 25F;
      using (Bitmap b = Paint(arc)) {
        // A value of 25 is a quarter turn: top centre and upper right are drawn, lower right and
        // upper left are not.
        Assert.True(Dark(b.GetPixel(75, 5)));
        Assert.True(Dark(b.GetPixel(124, 25)));
        Assert.False(Dark(b.GetPixel(124, 124)));
        Assert.False(Dark(b.GetPixel(25, 25)));
      }
      Assert.False(centreMarked());
      arc.ShowCancel = true;
      Assert.True(centreMarked());
    }
  }

  [Fact]
  public void ArcClampsItsValueAndStaysSquare() {
    using (Form1 form = MainForm()) {
      myProgressBar arc = form.MyProgressBar2;
      arc.value = 150F;
      Assert.Equal(100F, arc.value);
      // Setting only the width also sets the height, keeping the control square.
      arc.Width = 90;
      Assert.Equal(90, arc.Height);
    }
  }

  [Fact]
  public void BarIs70By7OnceLoaded() {
    using (Form1 form = MainForm()) {
      // A size set before showing is replaced by 70 by 7 once the form loads.
      form.Progress_bar_23.Size = new Size(200, 50);
      form.Show();
      Assert.Equal(new Size(70, 7), form.Progress_bar_23.Size);
    }
  }
}
