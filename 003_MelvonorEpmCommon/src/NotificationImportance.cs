using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The relevance of a notification is individually defined by the user.
    /// </summary>
    [DataContract(Name = "NotificationImportance", Namespace = "http://vendor.example/EPM/2013/05/Types.xsd")]
    public enum NotificationImportance
    {
        /// <summary>
        /// Undefined importance. The event manager will use the event's original severity to notify the recipients.
        /// </summary>
        [EnumMember(Value = "NotificationImportance_None_0")]
        None = 0,

        /// <summary>
        /// Low importance. The event manager will use an reduced severity to notify the recipients.
        /// </summary>
        [LocalizableKey("NotificationImportance_Low_750")]
        [EnumMember(Value = "NotificationImportance_Low_750")]
        Low = 750,

        /// <summary>
        /// Medium importance. The event manager will use an medium severity to notify the recipients.
        /// </summary>
        [LocalizableKey("NotificationImportance_Medium_500")]
        [EnumMember(Value = "NotificationImportance_Medium_500")]
        Medium = 500,

        /// <summary>
        /// High importance. The event manager will use an augmented severity to notify the recipients.
        /// </summary>
        [LocalizableKey("NotificationImportance_High_250")]
        [EnumMember(Value = "NotificationImportance_High_250")]
        High = 250
    }
}
