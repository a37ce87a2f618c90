using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Library.WaveLibMixer.AudioMixer;
using Xunit;

namespace PELDEBEX.Library.MixerControls.Tests {
  public class ctrlInputVolumeTests : IDisposable {
    private readonly Form m_form = new Form();
    private readonly ctrlInputVolume m_control = new ctrlInputVolume();
    private readonly TrackBarControl m_slider;
    private readonly Mixer m_recording;

    public ctrlInputVolumeTests() {
      Mixers.Reset();
      m_recording = new Mixers().Recording;
      m_form.Controls.Add(m_control);
      m_form.Show();
      m_slider = (TrackBarControl)m_control.Controls[0];
    }

    public void Dispose() {
      m_form.Dispose();
    }

    private static int volume(MixerLine line, Channel channel) {
      line.Channel = channel;
      return line.Volume;
    }

    [Fact]
    public void InitMixerBindsTheDefaultCard() {
      Assert.Equal(Orientation.Vertical, m_slider.Orientation);
      Assert.Equal(new[] { 0, 65535, 6553 }, new[] { m_slider.Minimum, m_slider.Maximum, m_slider.TickFrequency });
      Assert.Equal(TickStyle.Both, m_slider.TickStyle);

      MixerLine playback = new Mixers().Playback.UserLines[0];
      playback.Channel = Channel.Left;
      playback.Volume = 30000;
      playback.Channel = Channel.Right;
      playback.Volume = 20000;
      m_control.initMixer(MixerType.Playback);
      Assert.Equal(30000, m_slider.Value);
      Assert.Equal(20000, volume(playback, Channel.Right));

      m_recording.UserLines[0].Volume = 1000;
      m_recording.UserLines[1].Volume = 2000;
      m_control.initMixer(MixerType.Recording);
      Assert.Equal(2000, m_slider.Value);
      m_recording.UserLines[1].Selected = false;
      m_control.initMixer(MixerType.Recording);
      Assert.Equal(1000, m_slider.Value);
    }

    [Fact]
    public void InitMixerDisablesWhatHasNoControl() {
      m_recording.UserLines[1].Volume = -1;
      m_control.initMixer(MixerType.Recording);
      Assert.False(m_slider.Enabled);
      Assert.True(m_control.Enabled);

      m_recording.UserLines.Clear();
      m_control.initMixer(MixerType.Recording);
      Assert.False(m_control.Enabled);
    }

    [Fact]
    public void InitMixerByNameBindsThatCardOrHidesTheSlider() {
      m_recording.AddDevice("USB Audio").AddLine(1).Volume = 5000;
      m_control.initMixer("USB Audio", MixerType.Recording);
      Assert.Equal(1, m_recording.DeviceId);
      Assert.Equal(5000, m_slider.Value);
      Assert.True(m_slider.Visible);

      m_control.initMixer("No such card", MixerType.Recording);
      Assert.False(m_slider.Visible);
    }

    [Fact]
    public void MovingTheSliderSetsEveryChannelOfTheLine() {
      m_control.initMixer(MixerType.Playback);
      m_slider.Value = 40000;
      MixerLine line = new Mixers().Playback.UserLines[0];
      Assert.Equal(new[] { 40000, 40000 }, new[] { volume(line, Channel.Left), volume(line, Channel.Right) });
    }

    [Fact]
    public void OutsideChangeOfTheBoundLineMovesTheSliderOnly() {
      m_control.initMixer(MixerType.Recording);
      MixerLine bound = new Mixers().Recording.UserLines[1];
      bound.Channel = Channel.Right;
      bound.Volume = 50000;
      Assert.Equal(50000, m_slider.Value);
      Assert.Equal(32768, volume(bound, Channel.Left));

      new Mixers().Recording.UserLines[0].Volume = 100;
      Assert.Equal(50000, m_slider.Value);
    }
  }
}
