/*
 * Period units whose XmlEnum and EnumMember names match, so XML and data-contract serialization
 * write the same text, such as "Hour_3".
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract(Name = "PeriodType", Namespace = "http://vendor.example/EPM/2013/05/Types.xsd")]
    public enum PeriodType
    {
        [XmlEnum(Name = "None_0")]
        [EnumMember(Value = "None_0")]
        None = 0,

        /// <summary>
        /// Second is implicitly 1, matching its "_1" suffix, and later members count up to Month =
        /// 5, so inserting a member would shift both the numbers and their suffixes.
        /// </summary>
        [XmlEnum(Name = "Second_1")]
        [EnumMember(Value = "Second_1")]
        Second,

        [XmlEnum(Name = "Minute_2")]
        [EnumMember(Value = "Minute_2")]
        Minute,

        [XmlEnum(Name = "Hour_3")]
        [EnumMember(Value = "Hour_3")]
        Hour,

        [XmlEnum(Name = "Day_4")]
        [EnumMember(Value = "Day_4")]
        Day,

        [XmlEnum(Name = "Month_5")]
        [EnumMember(Value = "Month_5")]
        Month
    }
}
