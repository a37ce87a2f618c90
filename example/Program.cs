using System;
using System.Windows.Forms;
using PELDEBEX.Library.WaveLibMixer.AudioMixer;

namespace PELDEBEX.Library.MixerControls.Example {
  /// <summary>
  /// A form with the two controls side by side: the slider bound to the recording mixer, the meter
  /// following that mixer's lines. The first argument names the sound card.
  /// </summary>
  static class Program {
    [STAThread]
    static void Main(string[] args) {
      Application.EnableVisualStyles();
      ctrlInputVolume volume = new ctrlInputVolume { Dock = DockStyle.Left, Width = 50 };
      ctrlVolumeMeter meter = new ctrlVolumeMeter { Dock = DockStyle.Left, Width = 30, Maximum = 65535 };
      Form form = new Form { Text = "MixerControls", ClientSize = new System.Drawing.Size(200, 160) };
      form.Controls.Add(meter);
      form.Controls.Add(volume);
      volume.initMixer(args.Length > 0 ? args[0] : "Default", MixerType.Recording);
      new Mixers().Recording.MixerLineChanged += (mixer, line) => meter.Level = line.Volume;
      Application.Run(form);
    }
  }
}
