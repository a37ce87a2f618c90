using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Library.WaveLibMixer.AudioMixer;

namespace PELDEBEX.Library.MixerControls {
  public partial class ctrlInputVolume : XtraUserControl {
    #region Fields
    private bool m_ifAvoidEvents;
    private Mixer m_mixer;
    private MixerLine m_mixerLine;
    private Mixers m_mixers;
    #endregion

    #region Constructors, Destructors
    public ctrlInputVolume() {
      InitializeComponent();

      // Инициализация
      initControls();
      initEvents();
    }

    private void initControls() {
      // The range 0..65535 matches the mixer volume scale, so values pass through unscaled; ticks
      // fall every 6553, ten steps.
      m_trackBar.Properties.LargeChange = 10000;
      m_trackBar.Properties.Maximum = 65535;
      m_trackBar.Properties.SmallChange = 6553;
      m_trackBar.Properties.TickFrequency = 6553;
      m_trackBar.Properties.TickStyle = TickStyle.Both;
    }

    private void initEvents() {
      m_trackBar.ValueChanged += new EventHandler(m_trackBar_ValueChanged);
    }
    #endregion

    #region Methods (public)
    /// <summary>
    /// Инициализация микшера.
    /// </summary>
    /// <param name="mixerType">Тип микшера.</param>
    public void initMixer(MixerType mixerType)
    {
      initMixer("Default", mixerType);
    }
		/// <summary>
		/// Инициализация микшера.
		/// </summary>
		/// <param name="deviceName">Имя устройства.</param>
		/// <param name="mixerType">Тип микшера.</param>
    public void initMixer(string deviceName, MixerType mixerType) {
      // Закрытие микшера.
      closeMixer();

      // Инициализация.
      if (m_mixers == null) m_mixers = new Mixers();
      m_mixer = mixerType == MixerType.Recording ? m_mixers.Recording : m_mixers.Playback;
      if (deviceName == "Default") {
        m_mixer.DeviceId = m_mixer.DeviceIdDefault;
        m_trackBar.Visible = true;
      }
      else {
        bool ifIsset = false;
        foreach(MixerDetail mixerDevice in m_mixer.Devices) {
          if (mixerDevice.MixerName == deviceName) {
            if (mixerType == MixerType.Recording) {
              m_mixers.Recording.DeviceId = mixerDevice.DeviceId;
            }
            else if (mixerType == MixerType.Playback) {
              m_mixers.Playback.DeviceId = mixerDevice.DeviceId;
            }
            ifIsset = true;
            break;
          }
        }
        // An unknown device name hides the slider and leaves it unbound, with no line and no event
        // subscription.
        if (!ifIsset) {
          m_trackBar.Visible = false;
          return;
        }
        m_trackBar.Visible = true;
      }
      // Playback always takes the first user line; recording takes the selected input, or the
      // first if none is selected.
      if (m_mixer.UserLines.Count == 1 || (mixerType == MixerType.Playback && m_mixer.UserLines.Count > 0)) m_mixerLine = m_mixer.UserLines[0];
      else if (m_mixer.UserLines.Count > 0) {
        foreach (MixerLine mixerLine in m_mixer.UserLines) {
          if (mixerLine.Selected) {
            m_mixerLine = mixerLine;
            break;
          }
        }
        if (m_mixerLine == null) m_mixerLine = m_mixer.UserLines[0];
      }
      if (m_mixerLine == null) {
        Enabled = false;
      } else {
      	int vol1;
				int vol2;
				int value;
        // Stereo lines report the louder channel, e.g. left 30000 and right 20000 show 30000.
        if (m_mixerLine.Channels != 2) value = m_mixerLine.Volume;
				else {
          m_mixerLine.Channel = Channel.Left;
					vol1 = m_mixerLine.Volume;
          m_mixerLine.Channel = Channel.Right;
          vol2 = m_mixerLine.Volume;
					value = vol1 > vol2 ? vol1 : vol2;
				}
        // A negative volume means the line has no volume control; the slider then stays at its old
        // value and is disabled. The shown value is not written back, so a stereo balance stays.
        if (value >= 0) {
          m_ifAvoidEvents = true;
          try {
            m_trackBar.Value = value;
          } finally {
            m_ifAvoidEvents = false;
          }
        }
        else {
          // На микше входа не обнаружено ни одного управляющего элемента, поэтому,
          // отображаем слайдер только для информации
          m_trackBar.Enabled = false;
        }
        // Подписка на события микшера
        m_mixer.MixerLineChanged += new Mixer.MixerLineChangeHandler(MixerLineChanged);
      }
    }
    #endregion

    #region Methods (private)
    /// <summary>
    /// Unsubscribes from line events and forgets the bound line; m_mixers stays alive and is reused
    /// by the next initMixer call.
    /// </summary>
    private void closeMixer() {
      if (m_mixers != null) {
        m_mixer.MixerLineChanged -= new Mixer.MixerLineChangeHandler(MixerLineChanged);
        m_mixerLine = null;
      }
    }

    #region Events
    private void m_trackBar_ValueChanged(object sender, EventArgs e) {
      // Set while the slider follows the line, so the new position is not written back to it; an
      // unbound slider has no line to write to.
      if (m_ifAvoidEvents || m_mixerLine == null) return;
      // Channel.All sets both channels to the slider value, which can undo a left/right balance.
      m_mixerLine.Channel = Channel.All;
      m_mixerLine.Volume = m_trackBar.Value;
    }

    private void MixerLineChanged(Mixer mixer, MixerLine line) {
      // Если изменился не ПЕРВИЧНЫЙ id, мы выходим и не обновляем значение.
      if (m_mixerLine != line) return;
      // The flag is cleared in finally so a throw here cannot leave the slider permanently
      // detached from the line.
      m_ifAvoidEvents = true;
      try {
        int value;
        if (line.Channels != 2) value = line.Volume;
        else {
          int vol1;
          int vol2;
          line.Channel = Channel.Left;
          vol1 = line.Volume;
          line.Channel = Channel.Right;
          vol2 = line.Volume;
          value = vol1 > vol2 ? vol1 : vol2;
        }
        if (value >= 0) m_trackBar.Value = value;
      } finally {
        m_ifAvoidEvents = false;
      }
    }
    #endregion
    #endregion
  }
}
