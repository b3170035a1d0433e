using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
	/// <summary>
	/// 
	/// Defines the qualities of the data.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
	[Flags]
	public enum AggregateBits
	{
		/// <summary>
		/// 
		/// The data was gathered in a raw format from the field device.
		/// </summary>
		/// <remarks>
		/// 
		/// The data is not necessarily 100% raw, as the following bits may still apply.
		/// </remarks>
		Raw = 0x00,
		/// <summary>
		/// 
		/// The data is a calculated value.
		/// </summary>
		Calculated = 0x01,
		/// <summary>
		/// 
		/// The data was interpolated and does not represent an actual measured value.
		/// </summary>
		Interpolated = 0x02,
		/// <summary>
		/// 
		/// Bitmask for <see cref="Raw">Raw</see>, <see cref="Calculated">Calculated</see> and <see cref="Interpolated">Interpolated</see> bits.
		/// </summary>
		DataSourceMask = 0x03, // Raw | Calculated | Interpolated,
		/// <summary>
		/// 
		/// Indicates that the calculation used to derive the aggregate did not have all the raw data points available.
		/// </summary>
		Partial = 0x04,
		/// <summary>
		/// 
		/// Indicates that an error has occurred while creating the calculation.
		/// </summary>
		ExtraData = 0x08,
		/// <summary>
		/// 
		/// Indicates that the server used multiple values to calculate the aggregate in the time interval
		/// </summary>
		MultipleValues = 0x10
	}

	/// <summary>
	/// Not implemented in Serializable Storage.
	/// </summary>
	public enum ArchiveNameStyle
	{
		/// <summary>
		/// None carries no LocalizableKey, unlike the other members, so it has no localized display
		/// text.
		/// </summary>
		None = 0,
		[LocalizableKey("ArchiveNameStyleTimestamp")]
		Timestamp = 1,
		[LocalizableKey("ArchiveNameStyleNumber")]
		Number = 2
	}

	/// <summary>
	/// Not implemented in Serializable Storage.
	/// </summary>
	public enum ArchivePeriodType
	{
		None = 0,
		[LocalizableKey("ArchivePeriodTypeDay")]
		Day = 1,
		[LocalizableKey("ArchivePeriodTypeMonth")]
		Month = 2,
		[LocalizableKey("ArchivePeriodTypeYear")]
		Year = 3
	}

	/// <summary>
	/// The ArchiveState describe the sate the archive is in.
	/// </summary>
	public enum ArchiveState
	{
		/// <summary>No archive.</summary>
		None = 0,
		/// <summary>The current archive.</summary>
		[LocalizableKey("enumArchiveStateActive")]
		Active = 1,
		/// <summary>The archives is closed, it cannot receive any more data.</summary>
		[LocalizableKey("enumArchiveStateClosed")]
		Closed = 2,
		/// <summary>The archive is in the process of closing.</summary>
		[LocalizableKey("enumArchiveStateClosing")]
		Closing = 3,
		/// <summary>The archive is detached, and may not be accessed.</summary>
		[LocalizableKey("enumArchiveStateDetached")]
		Detached = 4,
		/// <summary>The archive is in the process of detaching.</summary>
		[LocalizableKey("enumArchiveStateDetaching")]
		Detaching = 5,
		/// <summary>The archives is in the process of attaching.</summary>
		/// <remarks>The UserRoot attribute for the archive is set to NULL at this time. </remarks>
		[LocalizableKey("enumArchiveStateAttaching")]
		Attaching = 6,
		/// <summary>The archive is attached.</summary>
		[LocalizableKey("enumArchiveStateAttached")]
		Attached = 7
	}

	/// <summary>
	/// Type of authentication.
	/// </summary>
	public enum AuthenticationType
	{
		/// <summary>
		/// Windows is 0, so it is the value of any unassigned AuthenticationType field.
		/// </summary>
		Windows = 0,
		/// <summary>
		/// EpmServer takes 1 implicitly; inserting a member before it would change its number.
		/// </summary>
		EpmServer
	}

	/// <summary>
	/// Not implemented in Serializable Storage.
	/// </summary>
	public enum AutoCleanupPeriodType
	{
		/// <summary>
		/// There is no 1 (Day). Month and Year keep the same numbers as in ArchivePeriodType, so
		/// the two enums convert by value.
		/// </summary>
		None = 0,
		/// <summary>
		/// Reuses the ArchivePeriodType localization keys instead of having its own.
		/// </summary>
		[LocalizableKey("ArchivePeriodTypeMonth")]
		Month = 2,
		[LocalizableKey("ArchivePeriodTypeYear")]
		Year = 3
	}

	/// <summary>
	/// Determines the type of the queryEnd to browse into the collector tree 
	/// </summary>	 	
	public enum BrowseCollectorType
	{
		//Browse Nothing
		None = 0,
		//Only browses branches
		Branch = 1,
		//Browses Branch and Items
		Item = 2
	}
}
