/*
 * SQL Server database recovery models, with Undefined as the zero value for an unset model.
 */
namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Indicates the recovery model type.
    /// </summary>
    public enum RecoveryModelType
    {
        /// <summary>
        /// Undefined has no LocalizableKey, while the three real models do.
        /// </summary>
        Undefined = 0,

        [LocalizableKey("enumRecoveryModelSimple")]
        Simple = 1,

        [LocalizableKey("enumRecoveryModelFull")]
        Full = 2,

        [LocalizableKey("enumRecoveryModelBulk")]
        Bulk = 3
    }
}
