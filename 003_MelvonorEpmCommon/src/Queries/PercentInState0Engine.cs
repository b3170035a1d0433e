namespace Melvonor.Epm.Common.Queries
{
    /// <summary>
    /// <para>Defines the percentage of time a time series is in State 0 in a Interval.</para>
    /// </summary>
    public class PercentInState0Engine : DurationInState0Engine
    {
        public PercentInState0Engine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        /// <summary>
        /// Turns milliseconds in state into a percentage of the interval. For example, 30000 over
        /// 120 s gives 25.0.
        /// </summary>
        protected override object OnResult(double durationInState)
        {
            return durationInState / this.Interval.TotalMilliseconds * 100.0;
        }
    }
}
