namespace PELDEBEX.Library.MixerControls {
  partial class ctrlVolumeMeter {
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
      this.m_progressBar = new DevExpress.XtraEditors.ProgressBarControl();
      ((System.ComponentModel.ISupportInitialize)(this.m_progressBar.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // m_progressBar
      // 
      this.m_progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_progressBar.Location = new System.Drawing.Point(0, 0);
      this.m_progressBar.Name = "m_progressBar";
      this.m_progressBar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
      this.m_progressBar.Properties.EndColor = System.Drawing.Color.Yellow;
      this.m_progressBar.Properties.PercentView = false;
      this.m_progressBar.Properties.ProgressKind = DevExpress.XtraEditors.Controls.ProgressKind.Vertical;
      this.m_progressBar.Properties.ReadOnly = true;
      this.m_progressBar.Properties.StartColor = System.Drawing.Color.Lime;
      this.m_progressBar.Size = new System.Drawing.Size(20, 80);
      this.m_progressBar.TabIndex = 2;
      this.m_progressBar.TabStop = false;
      this.Controls.Add(this.m_progressBar);
      this.Font = new System.Drawing.Font("Tahoma", 8F);
      this.Name = "ctrlVolumeMeter";
      this.Size = new System.Drawing.Size(20, 80);
      ((System.ComponentModel.ISupportInitialize)(this.m_progressBar.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraEditors.ProgressBarControl m_progressBar;

  }
}
