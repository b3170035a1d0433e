using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The current state of a notification.
    /// </summary>
    [DataContract(Name = "NotificationState", Namespace = "http://vendor.example/EPM/2013/05/Types.xsd")]
    public enum NotificationState
    {
        #region General States of a Notification

        /// <summary>
        /// Notification has not evaluated its own state.
        /// </summary>
        [EnumMember(Value = "NotificationState_None_0")]
        None = 0,

        /// <summary>
        /// Notification is running and will trigger its actions when appropriated.
        /// </summary>
        [EnumMember(Value = "NotificationState_Running_1")]
        Running = 1,

        /// <summary>
        /// Notification was stopped and will not trigger its actions until it is started again.
        /// </summary>
        [EnumMember(Value = "NotificationState_Stopped_2")]
        Stopped = 2,

        /// <summary>
        /// Notification has invalid settings and will probably not trigger its actions as expected.
        /// </summary>
        [EnumMember(Value = "NotificationState_Invalid_3")]
        Invalid = 3,

        /// <summary>
        /// Not all sources from this notification are currently monitored, but some or all monitored sources
        /// are registered in a redundant collector of the local machine.
        /// </summary>
        [EnumMember(Value = "NotificationState_Partial_4")]
        Partial = 4,

        #endregion
    }
}
