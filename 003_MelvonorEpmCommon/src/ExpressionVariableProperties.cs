namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of ExpressionVariableType.
    /// </summary>
    public static class ExpressionVariableProperties
    {
        /// <summary>
        /// The Name of the ExpressionVariable.
        /// </summary>
        public const int Name = 277;

        /// <summary>
        /// The Description of the ExpressionVariable.
        /// </summary>
        public const int Description = 278;

        /// <summary>
        /// The Expression Text.
        /// </summary>
        public const int ExpressionText = 279;

        /// <summary>
        /// The Input DataTable justs for test.
        /// </summary>
        public const int InputTable = 280;

        /// <summary>
        /// The ids after 280 are not contiguous with it, so each id must be used exactly as
        /// written.
        /// </summary>
        public const int IsRunning = 290;

        /// <summary>
        /// Property id for the flag that makes the expression use initial values when evaluating.
        /// </summary>
        public const int UseInitialValues = 291;

        /// <summary>
        /// A flag indicating whether the expression should be triggered by a event on a specified DataVariable.
        /// </summary>
        public const int UseTrigger = 306;

        /// <summary>
        /// The Id of the DataVariable associated with the expression trigger.
        /// </summary>
        public const int TriggerNodeId = 307;
    }
}
