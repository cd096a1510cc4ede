/*
 * Hosts a demo window with one circular myProgressBar, two progress_bar_2 strips and a button.
 * InitializeComponent builds and places the controls, and assigning each control through its
 * property hooks up its events. Clicking Button2 sets TickStart on Progress_bar_22, which starts
 * its timer, while the other two bars stay stopped as the designer left them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace hgProgressBar {
  [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
  public class Form1 : Form {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes the container before the base form; the finally block makes the base cleanup run
    /// even if that call throws.
    /// </summary>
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

    /// <summary>
    /// Builds the controls in order. MyProgressBar2.value is set before Value2, so it is clamped
    /// against the constructor's default maximum of 100, and 10 passes unchanged. Setting TickStart
    /// to false on each bar stops its timer, and on MyProgressBar2 it also raises StopProgress
    /// during setup.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent() {
      this.Button2 = new System.Windows.Forms.Button();
      this.Progress_bar_23 = new hgProgressBar.progress_bar_2();
      this.Progress_bar_22 = new hgProgressBar.progress_bar_2();
      this.MyProgressBar2 = new hgProgressBar.myProgressBar();
      this.SuspendLayout();
      // 
      // Button2
      // 
      this.Button2.Location = new System.Drawing.Point(323, 131);
      this.Button2.Name = "Button2";
      this.Button2.Size = new System.Drawing.Size(101, 37);
      this.Button2.TabIndex = 1;
      this.Button2.Text = "Button2";
      this.Button2.UseVisualStyleBackColor = true;
      // 
      // Progress_bar_23
      // 
      this.Progress_bar_23.Location = new System.Drawing.Point(50, 178);
      this.Progress_bar_23.Name = "Progress_bar_23";
      this.Progress_bar_23.ProgressColor = System.Drawing.Color.DarkBlue;
      this.Progress_bar_23.Size = new System.Drawing.Size(70, 7);
      this.Progress_bar_23.TabIndex = 3;
      this.Progress_bar_23.TickRate = 20;
      this.Progress_bar_23.TickStart = false;
      // 
      // Progress_bar_22
      // 
      this.Progress_bar_22.Location = new System.Drawing.Point(159, 66);
      this.Progress_bar_22.Name = "Progress_bar_22";
      this.Progress_bar_22.ProgressColor = System.Drawing.Color.DarkBlue;
      this.Progress_bar_22.Size = new System.Drawing.Size(70, 7);
      this.Progress_bar_22.TabIndex = 2;
      this.Progress_bar_22.TickRate = 20;
      this.Progress_bar_22.TickStart = false;
      // 
      // MyProgressBar2
      // 
      this.MyProgressBar2.ColorBottom = System.Drawing.Color.Black;
      this.MyProgressBar2.ColorTop = System.Drawing.Color.DarkBlue;
      this.MyProgressBar2.Location = new System.Drawing.Point(179, 12);
      this.MyProgressBar2.Name = "MyProgressBar2";
      this.MyProgressBar2.ShowCancel = false;
      this.MyProgressBar2.Size = new System.Drawing.Size(150, 150);
      this.MyProgressBar2.TabIndex = 4;
      this.MyProgressBar2.Tickness = 3;
      this.MyProgressBar2.TickRate = 3;
      this.MyProgressBar2.TickStart = false;
      this.MyProgressBar2.value = 10F;
      this.MyProgressBar2.Value2 = 100F;
      // 
      // Form1
      // 
      this.ClientSize = new System.Drawing.Size(471, 262);
      this.Controls.Add(this.MyProgressBar2);
      this.Controls.Add(this.Progress_bar_23);
      this.Controls.Add(this.Progress_bar_22);
      this.Controls.Add(this.Button2);
      this.Name = "Form1";
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Load is subscribed before InitializeComponent runs, so Form1_Load is called when the form
    /// loads.
    /// </summary>
    public Form1() : base() {
      this.Load += new System.EventHandler(this.Form1_Load);
      this.InitializeComponent();
    }

    private Button _Button2;

    internal Button Button2 {
      get {
        return this._Button2;
      }
      // Going through this setter wires Click to Button2_Click. The handler is removed from any
      // previous button and added to the new one, so replacing the button never leaves two
      // subscriptions. A fresh delegate can remove the old one because delegates to the same
      // method on the same object compare equal.
      [System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerStepThrough, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set {
        EventHandler handler = new EventHandler(this.Button2_Click);
        if (this._Button2 != null) {
          this._Button2.Click -= handler;
        }
        this._Button2 = value;
        if (this._Button2 != null) {
          this._Button2.Click += handler;
        }
      }
    }

    private Button _Button1;

    internal Button Button1 {
      get {
        return this._Button1;
      }
      [System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerStepThrough, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set {
        this._Button1 = value;
      }
    }

    private myProgressBar _MyProgressBar1;

    internal myProgressBar MyProgressBar1 {
      get {
        return this._MyProgressBar1;
      }
      [System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerStepThrough, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set {
        this._MyProgressBar1 = value;
      }
    }

    private progress_bar_2 _Progress_bar_21;

    internal progress_bar_2 Progress_bar_21 {
      get {
        return this._Progress_bar_21;
      }
      [System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerStepThrough, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set {
        this._Progress_bar_21 = value;
      }
    }

    private progress_bar_2 _Progress_bar_22;

    internal progress_bar_2 Progress_bar_22 {
      get {
        return this._Progress_bar_22;
      }
      [System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerStepThrough, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set {
        this._Progress_bar_22 = value;
      }
    }

    private progress_bar_2 _Progress_bar_23;

    internal progress_bar_2 Progress_bar_23 {
      get {
        return this._Progress_bar_23;
      }
      [System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerStepThrough, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set {
        this._Progress_bar_23 = value;
      }
    }

    private myProgressBar _MyProgressBar2;

    internal myProgressBar MyProgressBar2 {
      get {
        return this._MyProgressBar2;
      }
      [System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerStepThrough, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      set {
        this._MyProgressBar2 = value;
      }
    }

    private void Progress_bar_22_Load(object sender, EventArgs e) {

    }

    /// <summary>
    /// Starts only Progress_bar_22; a second click just sets TickStart to true again.
    /// </summary>
    private void Button2_Click(object sender, EventArgs e) {
      Progress_bar_22.TickStart = true;
    }

    private void Form1_Load(object sender, EventArgs e) {

    }

    private void MyProgressBar2_StopProgress(object sender, EventArgs e) {

    }
  }
}
