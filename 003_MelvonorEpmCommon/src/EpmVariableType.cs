using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.Common
{
    using System;

    /// <summary>
    /// VariableTypes.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum EpmVariableType
    {
        /// <summary>
        /// Base Variable Type.
        /// </summary>
        BaseVariableType = 62,

        /// <summary>
        /// Base Data Variable Type.
        /// </summary>
        BaseDataVariableType = 63,

        /// <summary>
        /// Sits between ids in the 60s and 70s but is not in sequence with them. The declaration
        /// order has no bearing on its value.
        /// </summary>
        EpmBaseDataVariableType = 327,

        /// <summary>
        /// Property Type.
        /// </summary>
        PropertyType = 68,

        /// <summary>
        /// Data Type Description Type.
        /// </summary>
        DataTypeDescriptionType = 69,

        /// <summary>
        /// Data Type Dictionary Type.
        /// </summary>
        DataTypeDictionaryType = 72,
    }
}
