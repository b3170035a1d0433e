namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Severity levels associated with EPM audit and definition order events.
    /// </summary>
    public enum EpmAuditSeverity
    {
        /// <summary>
        /// When no severity is associated with the event, generally it needn't show on the EpmEventViewer.
        /// </summary>
        Unknown = 0,
        
        /// <summary>
        /// Low severity.
        /// </summary>
        Low = 150,
        
        /// <summary>
        /// Medium severity.
        /// </summary>
        Medium = 500,
        
        /// <summary>
        /// High severity.
        /// </summary>
        High = 820
    }
}
