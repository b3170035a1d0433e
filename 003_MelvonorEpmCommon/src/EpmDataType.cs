/*
 * Enumerates the standard EPM data types, with implicit values running from Null at 0 to TimeSpan
 * at 31.
 */
using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Enumeration containing the standard types of the EPM.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum EpmDataType
    {
        /// <summary>
        /// Null is 0, so a default EpmDataType is Null; the CA1008 suppression is needed because no
        /// zero member is named None.
        /// </summary>
        Null,
        Boolean,
        SByte,
        Byte,
        Int16,
        UInt16,
        Int32,
        UInt32,
        Int64,
        UInt64,
        Float,
        Double,
        String,
        DateTime,
        Guid,
        ByteString,
        XmlElement,
        NodeId,
        ExpandedNodeId,
        StatusCode,
        QualifiedName,
        LocalizedText,
        Structure,
        DataValue,
        BaseDataType,
        DiagnosticInfo,
        Number,
        Integer,
        UnsignedInteger,
        Enumeration,
        Image,
        TimeSpan
    }
}
