// Stand-in for the Windows audio mixer (PELDEBEX.Library.WaveLibMixer), a device these machines lack:
// the mixer's state is kept in memory. The machine starts with one sound card, DefaultCardName.
using System.Collections.Generic;

namespace PELDEBEX.Library.WaveLibMixer.AudioMixer {
  public enum Channel { Left, Right, All }

  /// <summary>
  /// The machine's mixers: every Mixers hands out the same two Mixer objects.
  /// </summary>
  public class Mixers {
    private const string DefaultCardName = "Stand-in Sound Card";
    private static Mixer s_playback;
    private static Mixer s_recording;

    static Mixers() {
      Reset();
    }

    /// <summary>
    /// Puts the machine back as it starts: one stereo playback line and two recording lines, the
    /// second selected.
    /// </summary>
    public static void Reset() {
      s_playback = new Mixer();
      s_playback.AddDevice(DefaultCardName).AddLine(2).Volume = 49152;
      s_recording = new Mixer();
      MixerDetail card = s_recording.AddDevice(DefaultCardName);
      card.AddLine(1).Volume = 16384;
      MixerLine lineIn = card.AddLine(2);
      lineIn.Volume = 32768;
      lineIn.Selected = true;
    }

    public Mixer Playback { get { return s_playback; } }
    public Mixer Recording { get { return s_recording; } }
  }

  public class Mixer {
    public delegate void MixerLineChangeHandler(Mixer mixer, MixerLine line);
    public event MixerLineChangeHandler MixerLineChanged;

    private readonly List<MixerDetail> m_devices = new List<MixerDetail>();

    public IEnumerable<MixerDetail> Devices { get { return m_devices; } }
    public int DeviceIdDefault { get { return 0; } }
    /// <summary>
    /// The card whose lines UserLines lists.
    /// </summary>
    public int DeviceId { get; set; }
    public List<MixerLine> UserLines { get { return m_devices[DeviceId].Lines; } }

    public MixerDetail AddDevice(string name) {
      MixerDetail device = new MixerDetail(this, m_devices.Count, name);
      m_devices.Add(device);
      return device;
    }

    internal void OnLineChanged(MixerLine line) {
      if (MixerLineChanged != null) MixerLineChanged(this, line);
    }
  }

  /// <summary>
  /// A sound card, with its lines on one mixer.
  /// </summary>
  public class MixerDetail {
    private readonly Mixer m_mixer;
    internal readonly List<MixerLine> Lines = new List<MixerLine>();

    internal MixerDetail(Mixer mixer, int deviceId, string mixerName) {
      m_mixer = mixer;
      DeviceId = deviceId;
      MixerName = mixerName;
    }

    public int DeviceId { get; private set; }
    public string MixerName { get; private set; }

    public MixerLine AddLine(int channels) {
      MixerLine line = new MixerLine(m_mixer, channels);
      Lines.Add(line);
      return line;
    }
  }

  public class MixerLine {
    private readonly Mixer m_mixer;
    private readonly int[] m_volumes;

    internal MixerLine(Mixer mixer, int channels) {
      m_mixer = mixer;
      m_volumes = new int[channels];
      Channel = Channel.All;
    }

    private int channelIndex { get { return Channel == Channel.Right ? Channels - 1 : 0; } }

    public int Channels { get { return m_volumes.Length; } }
    public bool Selected { get; set; }
    /// <summary>
    /// Which channel Volume reads and writes; All writes every channel and reads the first.
    /// </summary>
    public Channel Channel { get; set; }
    /// <summary>
    /// 0..65535, or negative for a line that has no volume control.
    /// </summary>
    public int Volume {
      get { return m_volumes[channelIndex]; }
      set {
        for (int i = 0; i < Channels; i++)
          if (Channel == Channel.All || i == channelIndex) m_volumes[i] = value;
        m_mixer.OnLineChanged(this);
      }
    }
  }
}
