/*
 * Draws a circular progress ring whose sweep is value out of Value2, optionally with a centred X,
 * and can animate itself with a timer. TickStart starts or stops the timer and raises
 * StartProgress or StopProgress. Each tick advances value by TickRate and wraps it to 0 once it
 * reaches Value2. Clicking the control toggles TickStart, and the visual setters call Invalidate
 * so OnPaint redraws with the new state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace hgProgressBar {
  [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
  public class myProgressBar : UserControl {
    private float val, max;
    private System.Drawing.Color ct, cb;
    private bool ts, sc;
    private int tkns;
    private System.ComponentModel.IContainer components = null;
    private string zCancel;
    private int TR;
    public delegate void StartProgressEventHandler(object sender, EventArgs e);
    public event StartProgressEventHandler StartProgress;
    public delegate void StopProgressEventHandler(object sender, EventArgs e);
    public event StopProgressEventHandler StopProgress;
    private int nt;

    [System.Diagnostics.DebuggerNonUserCode]
    protected override void Dispose(bool disposing) {
      try {
        if (disposing && components != null) {
          components.Dispose();
        }
      }
      finally {
        base.Dispose(disposing);
      }
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.Timer1 = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // myProgressBar
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "myProgressBar";

      this.ResumeLayout(false);
    }
    private System.Windows.Forms.Timer _Timer1;

    internal System.Windows.Forms.Timer Timer1 {
      get {
        return _Timer1;
      }
      [System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerStepThrough, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set {
        // Moves the Tick subscription when the timer object is replaced, so only the current timer
        // drives Timer1_Tick.
        EventHandler handler = new EventHandler(Timer1_Tick);

        if (_Timer1 != null) {
          _Timer1.Tick -= handler;
        }
        _Timer1 = value;
        if (_Timer1 != null) {
          _Timer1.Tick += handler;
        }
      }
    }

    public Color ColorTop {
      get {
        return ct;
      }
      set {
        ct = value;
        Invalidate();
      }
    }

    public Color ColorBottom {
      get {
        return cb;
      }
      set {
        cb = value;
        Invalidate();
      }
    }

    public Int32 Tickness {
      get {
        return tkns;
      }
      set {
        tkns = value;
        Invalidate();
      }
    }

    public Int32 TickRate {
      get {
        return TR;
      }
      set {
        TR = value;
        Invalidate();
      }
    }

    /// <summary>
    /// Only the upper bound is clamped: anything above Value2 becomes Value2, while negative values
    /// are kept as given.
    /// </summary>
    public float value {
      get {
        return val;
      }
      set {
        if (value > max) {
          val = max;
        }
        else {
          val = value;
        }
        Invalidate();
      }
    }

    public float Value2 {
      get {
        return max;
      }
      set {
        max = value;
        Invalidate();
      }
    }

    public Boolean ShowCancel {
      get {
        return sc;
      }
      set {
        sc = value;
        Invalidate();
      }
    }

    /// <summary>
    /// Every assignment raises an event, even when the value is unchanged: false stops the timer
    /// and raises StopProgress, true starts it and raises StartProgress. It touches Timer1, so it
    /// can only be set after InitializeComponent has created the timer.
    /// </summary>
    public Boolean TickStart {
      get {
        return ts;
      }
      set {
        ts = value;
        if (TickStart == false) {
          this.Timer1.Stop();
          if (this.StopProgress != null) {
            this.StopProgress(this, new EventArgs());
          }
        }
        else {
          this.Timer1.Start();
          if (this.StartProgress != null) {
            this.StartProgress(this, new EventArgs());
          }
        }
      }
    }

    public myProgressBar() : base() {
      this.Click += new System.EventHandler(this.myProgressBar_Click);
      this.Load += new System.EventHandler(this.myProgressBar_Load);

      // Defaults are written to the fields, not the properties, because the TickStart setter needs
      // Timer1, which InitializeComponent creates only afterwards.
      val = 10;
      max = 100;
      ct = Color.DarkBlue;
      cb = Color.Black;
      ts = false;
      sc = true;
      tkns = 3;
      TR = 3;
      nt = checked((int)Math.Round(value / Value2 * Value2));

      this.InitializeComponent();
    }

    private void myProgressBar_Click(object sender, EventArgs e) {
      if (TickStart) {
        Timer1.Stop();
        TickStart = false;
      }
      else {
        Timer1.Start();
        TickStart = true;
      }
    }

    /// <summary>
    /// With no Interval set, the timer uses the Windows Forms default of 100 ms. The clamp in the
    /// value setter makes the wrap exact: from 10 with TickRate 3 the values run 13, 16, ..., 97,
    /// 100, then 0; from 0 they run 3, ..., 99, then 102 is clamped to 100, then 0.
    /// </summary>
    private void Timer1_Tick(object sender, EventArgs e) {
      if (value == Value2) {
        value = 0;
      }
      else {
        value += TR;
      }
    }

    private void myProgressBar_Load(object sender, EventArgs e) {

    }

    protected override void OnPaint(PaintEventArgs e) {
      this.DoubleBuffered = true;
      Graphics g = e.Graphics;
      int PresentValue = checked((int)Math.Round(val / max) * 100);
      Pen pen = new Pen(cb, tkns);
      pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
      pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
      // The arc sits in a rectangle inset 5 pixels on each side and starts at -90 degrees, the
      // top, sweeping clockwise by val / max of a full turn; val 25 and max 100 give a quarter
      // ring ending at the right.
      g.DrawArc(pen, checked(new Rectangle(5, 5, this.Width - 10, this.Height - 10)),
          -90, val / max * 360);
      pen.Dispose();

      // The X is centred both ways in the client area and drawn in ForeColor.
      if (ShowCancel == true) {
        StringFormat sf = new StringFormat();
        sf.LineAlignment = StringAlignment.Center;
        sf.Alignment = StringAlignment.Center;
        SolidBrush brush = new SolidBrush(this.ForeColor);
        g.DrawString("X", this.Font,
          brush, this.ClientRectangle, sf);
        brush.Dispose();
        sf.Dispose();
      }
    }

    /// <summary>
    /// Forces the control square by copying Width into Height; that assignment raises the size
    /// change again, but the second pass finds them equal and changes nothing.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e) {
      this.Height = this.Width;
      base.OnSizeChanged(e);
    }
  }
}
