/*
 * Draws an integer level as a vertical read-only progress bar with settable bounds and colors.
 * Minimum and Maximum keep the bounds ordered and pass them to the bar through setBounds. Level
 * goes through setLevel, which stores the raw value and clamps only what is drawn. Off the UI
 * thread, Level posts the update with BeginInvoke.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PELDEBEX.Library.MixerControls {
  public partial class ctrlVolumeMeter : XtraUserControl {
    private delegate void SetLevelDelegate(int level);

    #region Fields
    private int m_level;
    private int m_maximum;
    private int m_minimum;
    private SetLevelDelegate m_setLevel;
    #endregion

    #region Constructors, Destructors
    public ctrlVolumeMeter() {
      InitializeComponent();
    }
    #endregion

    #region Methods (public)
    #region Properties (public)
    /// <summary>
    /// Минимальное значение шкалы.
    /// </summary>
    public int Minimum {
      get { return m_minimum; }
      set {
        m_minimum = value;
        // Raising the minimum past the maximum drags the maximum up, so the bar never gets
        // inverted bounds.
        if (m_maximum < m_minimum) m_maximum = m_minimum;
        setBounds();
      }
    }
    /// <summary>
    /// Максимальное значение шкалы.
    /// </summary>
    public int Maximum {
      get { return m_maximum; }
      set {
        m_maximum = value;
        if (m_minimum > m_maximum) m_minimum = m_maximum;
        setBounds();
      }
    }
    /// <summary>
    /// Текущий уровень.
    /// </summary>
    public int Level {
      get { return m_level; }
      set {
        if (InvokeRequired) {
          if (m_setLevel == null) m_setLevel = new SetLevelDelegate(setLevel);
          // The update is posted, not waited for, so the getter may return the old level until the
          // UI thread runs setLevel; the delegate is created once and reused.
          BeginInvoke(m_setLevel, value);
        }
        else setLevel(value);
      }
    }
    /// <summary>
    /// Цвет фона шкалы.
    /// </summary>
    public Color MeterBackColor {
      get { return m_progressBar.BackColor;}
      set { m_progressBar.BackColor = value;}
    }
    /// <summary>
    /// Цвет шкалы в нисходящей части.
    /// </summary>
    public Color MeterStartColor {
      get { return m_progressBar.Properties.StartColor;}
      set { m_progressBar.Properties.StartColor = value;}
    }
    /// <summary>
    /// Цвет шкалы в восходящей части.
    /// </summary>
    public Color MeterEndColor {
      get { return m_progressBar.Properties.EndColor;}
      set { m_progressBar.Properties.EndColor = value;}
    }
    /// <summary>
    /// Стиль рамки.
    /// </summary>
    public DevExpress.XtraEditors.Controls.BorderStyles MeterBorderStyle {
      get { return m_progressBar.BorderStyle;}
      set { m_progressBar.BorderStyle = value;}
    }
    #endregion
    #endregion

    #region Methods (private)
    private void setLevel(int level) {
      // The raw level is kept for the getter before clamping; for example, with bounds 0..100,
      // setting 150 reads back 150 but draws 100.
      m_level = level;
      if (level < m_minimum) level = m_minimum;
      else if (level > m_maximum) level = m_maximum;
      m_progressBar.EditValue = level;
    }
    
    private void setBounds() {
      m_progressBar.Properties.Minimum = m_minimum;
      m_progressBar.Properties.Maximum = m_maximum;
      // Step is a tenth of the range, truncated by integer division, so a range under 10 gives 0.
      m_progressBar.Properties.Step = (m_maximum - m_minimum) / 10;
    }
    #endregion
  }
}
