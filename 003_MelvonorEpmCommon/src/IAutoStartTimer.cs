using System;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// A timer that raises TimerElapsed every Interval milliseconds once started, optionally at
    /// once when StartImmediately is set.
    /// </summary>
    public interface IAutoStartTimer
    {
        event EventHandler TimerElapsed;

        int Interval { get; set; }

        bool StartImmediately { get; set; }

        void Start();

        void Stop();
    }
}
