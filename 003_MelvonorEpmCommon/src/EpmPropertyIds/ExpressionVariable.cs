namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// Local property ids for expression variables, separate from the ids in
    /// ExpressionVariableProperties.
    /// </summary>
    public static class ExpressionVariable
    {
        /// Name of the variable. Example: Expression1.
        public const int Name = 1;

        /// Optional description text.
        public const int Description = 2;

        /// Mathematical expression. Example: Expression1 = 1 + Tag1.
        public const int ExpressionText = 3;

        /// XML data that defines a DataTable to be computed with the expression. See remarks for more details.
        public const int InputTable = 4;

        /// Last expression calculation error.
        public const int LastError = 5;

        /// A boolean flag indicating whether the acquired data should be routed to an archive or not.
        public const int IsRecording = 6;

        /// A boolean flag indicating whether the expression should continue to be updated or not.
        public const int IsRunning = 7;

        /// Error counter for this variable. Will be reset when the last executed calculation raise no more errors.
        public const int ErrorCount = 8;

        /// <summary>
        /// Processor time used by the expression.
        /// </summary>
        public const int TotalProcessorTime = 9;

        /// <summary>
        /// Processor usage of the expression.
        /// </summary>
        public const int ProcessorUsage = 10;

        /// <summary>
        /// Time of the last evaluation.
        /// </summary>
        public const int LastExecutionTime = 11;

        /// A boolean flag indicating whether the eval should use initial values for evaluating the expression or not.
        public const int UseInitialValues = 12;

        /// A boolean flag indicating whether the expression should be triggered by a change in a specified DataVariable or not.
        public const int UseTrigger = 13;

        /// The Id of the DataVariable used for triggering the eval, if any.
        public const int TriggerId = 14;

        /// <summary>
        /// Marks the expression variable's values as discrete.
        /// </summary>
        public const int IsDiscrete = 15; // bool

        /// <summary>
        /// Whether timestamps are stored with millisecond precision.
        /// </summary>
        public const int StoreMilliseconds = 16; // bool

        /// Determines when the eval should be perfomed.
        public const int TriggerMode = 17; // uint

        /// Whether the subscribed event should be triggered or not.
        ///
        /// This is only valid if DoCalc is set, and TriggerServerId and TriggerNodeId are set to a node of type EventType.
        public const int IsEventEnabled = 18; // boolean

        /// <summary>
        /// Whether the expression variable is active.
        /// </summary>
        public const int IsActive = 19; // bool
    }
}
