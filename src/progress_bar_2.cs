/*
 * Draws a thin horizontal bar that loops: a coloured fill grows from the left edge to full width,
 * then a window-coloured fill grows over it from the left, then the cycle restarts. Timer1_Tick
 * advances whichever width is active by TickRate and flips the erasing flag when that width
 * reaches the client width. The width setters invalidate, and OnPaint picks the drawing order from
 * the same flag. TickStart only starts or stops the timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace hgProgressBar
{
  [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
  public class progress_bar_2 : UserControl
  {
    private IContainer components = null;

    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
      try
      {
        if (disposing && components != null)
        {
          components.Dispose();
        }
      }
      finally
      {
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// An Interval of 1 asks for ticks as often as the Windows Forms timer can deliver them; the
    /// step per tick comes from TickRate.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.Timer1 = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      //
      //Timer1
      //
      this.Timer1.Interval = 1;
      //
      //progress_bar_2
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "progress_bar_2";
      this.ResumeLayout(false);
    }
    private Timer _Timer1;

    internal Timer Timer1
    {
      get
      {
        return _Timer1;
      }
      [System.Diagnostics.DebuggerNonUserCode()]
      [System.Diagnostics.DebuggerStepThrough()]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set
      {
        // Moves the Tick subscription when the timer object is replaced, so one timer at a time
        // drives the animation.
        System.EventHandler Timer1_TickEventHandler = Timer1_Tick;

        if (_Timer1 != null)
        {
          _Timer1.Tick -= Timer1_TickEventHandler;
        }
        _Timer1 = value;
        if (_Timer1 != null)
        {
          _Timer1.Tick += Timer1_TickEventHandler;
        }
      }
    }
    /// <summary>
    /// Holds the Graphics of the paint call in progress and is reassigned at the start of each
    /// OnPaint.
    /// </summary>
    private System.Drawing.Graphics g;

    private int fillWidth;

    private int eraseWidth;

    /// <summary>
    /// erasing is false while the coloured fill (fillWidth) grows and true while the erasing fill
    /// (eraseWidth) grows.
    /// </summary>
    private bool erasing;
    private bool ts;
    private int tr;
    private System.Drawing.Color progressColor;

    /// <summary>
    /// Unlike myProgressBar, this only starts or stops the timer and raises no events. It needs
    /// Timer1, so it can only be set after InitializeComponent.
    /// </summary>
    public bool TickStart
    {
      get
      {
        return ts;
      }
      set
      {
        ts = value;
        if (TickStart == false)
        {
          this.Timer1.Stop();
        }
        else
        {
          this.Timer1.Start();
        }
      }
    }

    private int FillWidth
    {
      get
      {
        return fillWidth;
      }
      set
      {
        fillWidth = value;
        Invalidate();
      }
    }

    private int EraseWidth
    {
      get
      {
        return eraseWidth;
      }
      set
      {
        eraseWidth = value;
        Invalidate();
      }
    }

    public int TickRate
    {
      get
      {
        return tr;
      }
      set
      {
        tr = value;
        Invalidate();
      }
    }

    public Color ProgressColor
    {
      get
      {
        return progressColor;
      }
      set
      {
        progressColor = value;
        Invalidate();
      }
    }

    //constructor
    public progress_bar_2() : base()
    {
      this.Load += new System.EventHandler(this.progress_bar_2_Load);
      fillWidth = 0;
      eraseWidth = 0;
      ts = false;
      tr = 20;
      progressColor = Color.DarkBlue;

      this.InitializeComponent();
    }

    //OnPaint
    protected override void OnPaint(PaintEventArgs e)
    {
      // Clears the whole client area to the window colour first, so nothing from the previous
      // frame survives.
      base.OnPaint(e);
      this.DoubleBuffered = true;
      g = e.Graphics;
      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
      g.FillRectangle(System.Drawing.SystemBrushes.Window, new Rectangle(
        new Point(0, 0), new Size(this.ClientSize.Width, this.ClientSize.Height)));
      SolidBrush brush = new SolidBrush(progressColor);
      // In the fill phase the coloured rectangle goes on top, starting at y = 1 so the top pixel
      // row stays window coloured. Widths past the client width, such as 80 on a 70 pixel bar, are
      // clipped to the control.
      if (!erasing)
      {
        g.FillRectangle(System.Drawing.SystemBrushes.Window, new Rectangle(
          new Point(0, 0), new Size(eraseWidth, this.ClientSize.Height)));
        g.FillRectangle(brush, new Rectangle(
          new Point(0, 1), new Size(fillWidth, this.ClientSize.Height)));
      }
      else
      {
        // Colour is drawn first and the window fill on top, so the growing eraseWidth hides the
        // full bar from the left.
        g.FillRectangle(brush, new Rectangle(
          new Point(0, 1), new Size(fillWidth, this.ClientSize.Height)));
        g.FillRectangle(System.Drawing.SystemBrushes.Window, new 
          Rectangle(new Point(0, 0), new Size(eraseWidth, this.ClientSize.Height)));
      }
      brush.Dispose();

    }

    private void Timer1_Tick(object sender, EventArgs e)
    {
      if (!erasing)
      {
        // A phase ends once its width reaches the client width, not exactly at it. With width 70
        // and TickRate 20, fillWidth runs 0, 20, 40, 60, 80, and the fifth tick switches phase.
        if (FillWidth >= this.ClientSize.Width)
        {
          // EraseWidth is reset to 0 so the window fill starts from the left edge, while fillWidth
          // stays at its full value underneath.
          EraseWidth = 0;
          erasing = true;
        }
        else
        {
          // Writing through FillWidth and EraseWidth instead of the fields is what invalidates the
          // control on every tick.
          FillWidth = checked(FillWidth + tr);
        }
      }
      else
      {
        if (EraseWidth >= this.ClientSize.Width)
        {
          // Resetting FillWidth starts the next coloured sweep from the left edge.
          FillWidth = 0;
          erasing = false;
        }
        else
        {
          // checked makes an int overflow throw an OverflowException instead of wrapping to a
          // negative width.
          EraseWidth = checked(EraseWidth + tr);
        }
      }
    }

    private void progress_bar_2_Load(object sender, EventArgs e)
    {
      // Load forces 70 by 7 pixels whatever size the host set, so the phase thresholds in
      // Timer1_Tick compare against a client width of 70.
      this.Height = 7;
      this.Width = 70;
    }
  }
}
