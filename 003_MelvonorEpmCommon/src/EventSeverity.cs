using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The relevance of the events is classified through their severity.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    [DataContract(Name = "EventSeverity", Namespace = "http://vendor.example/EPM/2013/05/Types.xsd")]
    public enum EventSeverity
    {
        /// <summary>
        /// Maximum severity. Events with this severity must be attended immediately.
        /// </summary>
        [LocalizableKey("EventSeverity_Max_100")]
        [EnumMember(Value = "EventSeverity_Max_100")]
        Max = 1000,

        /// <summary>
        /// High severity. Events with this severity must be attended as soon as possible.
        /// </summary>
        [LocalizableKey("EventSeverity_High_900")]
        [EnumMember(Value = "EventSeverity_High_900")]
        High = 900,

        /// <summary>
        /// Medium-high severity. Events with this severity should be attended soon.
        /// </summary>
        [LocalizableKey("EventSeverity_MediumHigh_700")]
        [EnumMember(Value = "EventSeverity_MediumHigh_700")]
        MediumHigh = 700,

        /// <summary>
        /// Medium severity. Events with this severity should be attended along with informational events.
        /// </summary>
        [LocalizableKey("EventSeverity_Medium_500")]
        [EnumMember(Value = "EventSeverity_Medium_500")]
        Medium = 500,

        /// <summary>
        /// Medium-low severity. Events with this severity should be attended along with informational events or
        /// in periodic maintenance.
        /// </summary>
        [LocalizableKey("EventSeverity_MediumLow_300")]
        [EnumMember(Value = "EventSeverity_MediumLow_300")]
        MediumLow = 300,

        /// <summary>
        /// Low severity. Events with this severity can be attended along with informational events or
        /// in periodic maintenance.
        /// </summary>
        [LocalizableKey("EventSeverity_Low_100")]
        [EnumMember(Value = "EventSeverity_Low_100")]
        Low = 100,

        /// <summary>
        /// Minimum severity. Events with this severity are purely informational.
        /// </summary>
        [LocalizableKey("EventSeverity_Min_1")]
        [EnumMember(Value = "EventSeverity_Min_1")]
        Min = 1, 
    }
}
