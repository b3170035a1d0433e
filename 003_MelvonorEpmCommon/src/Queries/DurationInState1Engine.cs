namespace Melvonor.Epm.Common.Queries
{
    /// <summary>
    /// <para>Defines the time, in milliseconds, a time series is in State 1 (any value but 0) in a
    /// Interval.</para>
    /// It counts as DurationInState0Engine does, with the state test turned round.
    /// </summary>
    public class DurationInState1Engine : DurationInState0Engine
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DurationInState1Engine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public DurationInState1Engine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        /// <summary>
        /// True when the value is in the state this engine counts: not 0.
        /// </summary>
        protected override bool IsInState(double value)
        {
            return value != 0;
        }
    }
}
