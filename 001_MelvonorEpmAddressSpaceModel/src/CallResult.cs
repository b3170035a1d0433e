namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// The outcome of a method call: its status and output arguments.
    /// </summary>
    public class CallResult
    {
        public CallResult(Status status, object[] outputArguments)
        {
            Status = status;
            OutputArguments = outputArguments;
        }

        public Status Status { get; }

        public object[] OutputArguments { get; }
    }
}
