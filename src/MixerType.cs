/*
 * Selects whether a control binds to the playback or the recording mixer.
 */
namespace PELDEBEX.Library.MixerControls {
  public enum MixerType : int {
    Playback = 0,
    Recording = 1,
  }
}
