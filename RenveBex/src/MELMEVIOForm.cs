/*
 * Serves as a base form that remembers its screen position and size in the per-user registry. On
 * closing it writes Top, Left, Width and Height into an RSDDBTRegSection for app "MiteRix" and a
 * section named after the form's Name. On loading it reads those same four values back. Both steps
 * run only while the instance flag and the static SaveAllDialogPositions flag are both true.
 */
using System;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
  public class MELMEVIOForm : Form
  {
    /// <summary>
    /// Shared by every instance, so clearing it stops both saving and restoring for all forms.
    /// </summary>
    public static bool SaveAllDialogPositions = true;
    private bool m_SaveDialogPos = true;
    private bool m_RestoreUpperLeftOnly = false;
    private System.ComponentModel.IContainer components;

    public bool SaveDialogPosition
    {
      get { return m_SaveDialogPos; }
      set { m_SaveDialogPos = value; }
    }

    /// <summary>
    /// When set, Load restores only Top and Left, so the form keeps its own size.
    /// </summary>
    public bool RestoreUpperLeftOnly
    {
      get { return m_RestoreUpperLeftOnly; }
      set { m_RestoreUpperLeftOnly = value; }
    }
    
    public MELMEVIOForm()
    {
      InitializeComponent();
    }

    private void MELMEVIOForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (m_SaveDialogPos && SaveAllDialogPositions)
      {
        RSDDBTRegSection regsec = new RSDDBTRegSection("MiteRix", this.Name);
        // A minimized or maximized form saves the bounds it has when restored.
        System.Drawing.Rectangle bounds = (WindowState == FormWindowState.Normal) ? Bounds : RestoreBounds;
        regsec.SetValue("Top", bounds.Top);
        regsec.SetValue("Left", bounds.Left);
        regsec.SetValue("Width", bounds.Width);
        regsec.SetValue("Height", bounds.Height);
      }
    }

    private void MELMEVIOForm_Load(object sender, EventArgs e)
    {
      if (m_SaveDialogPos && SaveAllDialogPositions)
      {
        RSDDBTRegSection regsec = new RSDDBTRegSection("MiteRix", this.Name);
        object top = regsec.GetValue("Top");
        object left = regsec.GetValue("Left");
        object width = regsec.GetValue("Width");
        object height = regsec.GetValue("Height");

        // Only Top decides whether anything was saved; on first run it is null and the form keeps
        // its designer bounds.
        if (top != null)
        {
          Top = Convert.ToInt32(top);
          Left = Convert.ToInt32(left);
          if (!m_RestoreUpperLeftOnly)
          {
            Width = Convert.ToInt32(width);
            Height = Convert.ToInt32(height);
          }
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.Name = "MELMEVIOForm";
      this.Text = "MELMEVIOForm";
      this.FormClosing += new FormClosingEventHandler(this.MELMEVIOForm_FormClosing);
      this.Load += new EventHandler(this.MELMEVIOForm_Load);
      this.ResumeLayout(false);
    }
  }
}
