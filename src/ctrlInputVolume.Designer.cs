namespace PELDEBEX.Library.MixerControls {
  partial class ctrlInputVolume {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.m_trackBar = new DevExpress.XtraEditors.TrackBarControl();
      ((System.ComponentModel.ISupportInitialize)(this.m_trackBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_trackBar.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // m_trackBar
      // 
      this.m_trackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_trackBar.Location = new System.Drawing.Point(0, 0);
      this.m_trackBar.Name = "m_trackBar";
      this.m_trackBar.Properties.LargeChange = 2;
      this.m_trackBar.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.m_trackBar.Size = new System.Drawing.Size(40, 100);
      this.m_trackBar.TabIndex = 2;
      this.Controls.Add(this.m_trackBar);
      this.Name = "ctrlInputVolume";
      this.Size = new System.Drawing.Size(40, 100);
      ((System.ComponentModel.ISupportInitialize)(this.m_trackBar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_trackBar)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.TrackBarControl m_trackBar;
  }
}
