using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

// The mixer's state is shared and WinForms is not thread-safe, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELDEBEX.Library.MixerControls.Tests {
  public class ctrlVolumeMeterTests : IDisposable {
    private readonly Form m_form = new Form();
    private readonly ctrlVolumeMeter m_meter = new ctrlVolumeMeter();
    private readonly ProgressBarControl m_bar;

    public ctrlVolumeMeterTests() {
      m_form.Controls.Add(m_meter);
      m_form.Show();
      m_bar = (ProgressBarControl)m_meter.Controls[0];
    }

    public void Dispose() {
      m_form.Dispose();
    }

    [Fact]
    public void RangeSetsTheBarAndDragsTheOtherBound() {
      m_meter.Maximum = 100;
      m_meter.Minimum = 20;
      Assert.Equal(new[] { 20, 100, 8 }, new[] { m_bar.Properties.Minimum, m_bar.Properties.Maximum, m_bar.Properties.Step });
      m_meter.Minimum = 150;
      Assert.Equal(150, m_bar.Properties.Maximum);
      m_meter.Maximum = 50;
      Assert.Equal(new[] { 50, 50 }, new[] { m_meter.Minimum, m_bar.Properties.Minimum });
    }

    [Fact]
    public void LevelIsClampedInTheBarAndReadsBackAsGiven() {
      m_meter.Maximum = 100;
      m_meter.Level = 150;
      Assert.Equal(150, m_meter.Level);
      Assert.Equal(100, m_bar.EditValue);
      m_meter.Level = -5;
      Assert.Equal(0, m_bar.EditValue);
    }

    [Fact]
    public void LevelFromAnotherThreadIsQueuedToTheUiThread() {
      m_meter.Maximum = 100;
      Thread thread = new Thread(() => m_meter.Level = 40);
      thread.Start();
      thread.Join();
      Assert.Null(m_bar.EditValue);
      for (int i = 0; i < 200 && m_bar.EditValue == null; i++) {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      Assert.Equal(40, m_bar.EditValue);
    }
  }
}
