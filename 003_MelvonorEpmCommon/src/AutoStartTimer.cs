/*
 * Raises TimerElapsed repeatedly, one run at a time. It uses a non-repeating System.Timers.Timer
 * that Execute re-arms after each handler returns, so each wait counts from the end of the
 * previous run. Start, Stop, Execute and Close share one lock, and m_enabled and m_timer decide
 * whether Execute runs and re-arms.
 */
using System;
using System.Timers;

namespace Melvonor.Epm.Common
{
  public sealed class AutoStartTimer : IAutoStartTimer, IDisposable
  {
    private Timer m_timer;
    private bool m_enabled;
    private object m_timerLock = new object();

    public AutoStartTimer()
    {
      Init(0);
    }

    public AutoStartTimer(int interval)
    {
      Init(interval);
    }

    public event EventHandler TimerElapsed;

    public int Interval
    {
      get { return (int)m_timer.Interval; }
      set { m_timer.Interval = value; }
    }

    public bool StartImmediately { get; set; }

    public void Start()
    {
      lock (m_timerLock)
      {
        // A second Start while running does nothing.
        if (m_enabled)
          return;

        m_enabled = true;

        if (StartImmediately)
        {
          EventHandler runNow = (sender, args) => Execute();
          // Runs asynchronously so Start can release the lock; Execute then takes the lock, runs
          // the handler and arms the timer in its finally block.
          runNow.BeginInvoke(this, EventArgs.Empty, null, null);
          return;
        }

        m_timer.Start();
      }
    }

    public void Stop()
    {
      lock (m_timerLock)
      {
        m_enabled = false;
        m_timer.Stop();
      }
    }

    private void Init(int interval)
    {
      StartImmediately = false;
      CreateTimer(interval);
    }

    private void Execute()
    {
      // The lock is held through the handler, so Stop and Close wait for a running handler to
      // finish.
      lock (m_timerLock)
      {
        if (m_timer == null || !m_enabled)
          return;

        try
        {
          OnTimerElapsed();
        }
        finally
        {
          // Checked again because the handler may call Stop; the lock is reentrant on the same
          // thread, so this catches that case and the timer is not re-armed.
          if (m_timer != null && m_enabled)
            m_timer.Start();
        }
      }
    }

    private void Timer_Elapsed(object sender, ElapsedEventArgs e)
    {
      Execute();
    }

    private void OnTimerElapsed()
    {
      var handler = TimerElapsed;
      if (handler != null)
        handler(this, EventArgs.Empty);
    }

    private void CreateTimer()
    {
      m_timer = new Timer();
      m_timer.AutoReset = false;
      m_timer.Elapsed += Timer_Elapsed;
    }

    private void CreateTimer(int interval)
    {
      CreateTimer();
      // An interval of zero or less keeps the Timer default of 100 ms.
      if (interval > 0)
        m_timer.Interval = interval;
    }

    private void Close()
    {
      lock (m_timerLock)
      {
        if (m_timer == null)
          return;

        m_timer.Elapsed -= Timer_Elapsed;
        m_timer.Dispose();
        m_timer = null;
      }
    }

    public void Dispose()
    {
      Close();
    }
  }
}
