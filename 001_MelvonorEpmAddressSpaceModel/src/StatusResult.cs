namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// The outcome of an operation reported as a status rather than an exception.
    /// </summary>
    public class StatusResult
    {
        public StatusResult(Status status)
        {
            Status = status;
        }

        public Status Status { get; }
    }
}
