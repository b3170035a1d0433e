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
	/// Aggregate Types, used for the queries.
	/// </summary>
	[XmlType(TypeName = "AggregateType", Namespace = "http://vendor.example/EPM/2013/05/Types.xsd")]
	[DataContract(Name = "AggregateType", Namespace = "http://vendor.example/EPM/2013/05/Types.xsd")]
	public enum AggregateType
	{
		/// <summary>Unspecified</summary>
		[XmlEnum("Unspecified_0")]
		[EnumMember(Value = "Unspecified_0")]
		Unspecified,

		//The value labeled with the highest index in the interval

		[LocalizableKey("enumAggregateTypeTrend")]
		[XmlEnum("Trend_1")]
		[EnumMember(Value = "Trend_1")]
		Trend,
		///Interpolated value wich should be present on the borders of the interval
		///without the presence of bounding values. The resulting aggregation
		///should be equivalent to the original values bounded by the scaling factor.
		///This changes the counting of samples of a reduced value in most aggregations
		///(resulting in the counting of (original_count + 3) for values on the interior of
		///the interval)
		[LocalizableKey("enumAggregateTypeInterpolative")]
		[XmlEnum("Interpolative_2")]
		[EnumMember(Value = "Interpolative_2")]
		Interpolative,
		[LocalizableKey("enumAggregateTypeAverage")]
		[XmlEnum("Average_3")]
		[EnumMember(Value = "Average_3")]
		Average,
		[LocalizableKey("enumAggregateTypeTotal")]
		[XmlEnum("Total_5")]
		[EnumMember(Value = "Total_5")]
		Total = 5,
		[LocalizableKey("enumAggregateTypeCount")]
		[XmlEnum("Count_7")]
		[EnumMember(Value = "Count_7")]
		Count = 7,
		[LocalizableKey("enumAggregateTypeMinimum")]
		[XmlEnum("Minimum_8")]
		[EnumMember(Value = "Minimum_8")]
		Minimum,
		[LocalizableKey("enumAggregateTypeMaximum")]
		[XmlEnum("Maximum_9")]
		[EnumMember(Value = "Maximum_9")]
		Maximum,
		[LocalizableKey("enumAggregateTypeMinimumActualTime")]
		[XmlEnum("MinimumActualTime_10")]
		[EnumMember(Value = "MinimumActualTime_10")]
		MinimumActualTime,
		[LocalizableKey("enumAggregateTypeMaximumActualTime")]
		[XmlEnum("MaximumActualTime_11")]
		[EnumMember(Value = "MaximumActualTime_11")]
		MaximumActualTime,
		[LocalizableKey("enumAggregateTypeRange")]
		[XmlEnum("Range_12")]
		[EnumMember(Value = "Range_12")]
		Range,
		[LocalizableKey("enumAggregateTypeDelta")]
		[XmlEnum("Delta_13")]
		[EnumMember(Value = "Delta_13")]
		Delta,
		[LocalizableKey("enumAggregateTypeTimeAverage")]
		[XmlEnum("TimeAverage_14")]
		[EnumMember(Value = "TimeAverage_14")]
		TimeAverage,
		[LocalizableKey("enumAggregateTypeTotalizeAverage")]
		[XmlEnum("TotalizeAverage_15")]
		[EnumMember(Value = "TotalizeAverage_15")]
		TotalizeAverage,
		[LocalizableKey("enumAggregateTypeAnnotationCount")]
		[XmlEnum("AnnotationCount_16")]
		[EnumMember(Value = "AnnotationCount_16")]
		AnnotationCount,
		[LocalizableKey("enumAggregateTypeDurationINState0")]
		[XmlEnum("DurationInState0_17")]
		[EnumMember(Value = "DurationInState0_17")]
		DurationInStateZero,
		[LocalizableKey("enumAggregateTypeDurationINState1")]
		[XmlEnum("DurationInState1_18")]
		[EnumMember(Value = "DurationInState1_18")]
		DurationInStateNonZero,
		[LocalizableKey("enumAggregateTypeNumberOfTransitions")]
		[XmlEnum("NumberOfTransitions_19")]
		[EnumMember(Value = "NumberOfTransitions_19")]
		NumberOfTransitions,
		[LocalizableKey("enumAggregateTypeStart")]
		[XmlEnum("Start_20")]
		[EnumMember(Value = "Start_20")]
		Start,
		[LocalizableKey("enumAggregateTypeEnd")]
		[XmlEnum("End_21")]
		[EnumMember(Value = "End_21")]
		End,
		[LocalizableKey("enumAggregateTypeDurationGood")]
		[XmlEnum("DurationGood_22")]
		[EnumMember(Value = "DurationGood_22")]
		DurationGood,
		[LocalizableKey("enumAggregateTypeDurationBad")]
		[XmlEnum("DurationBad_23")]
		[EnumMember(Value = "DurationBad_23")]
		DurationBad,
		[LocalizableKey("enumAggregateTypePercentGood")]
		[XmlEnum("PercentGood_24")]
		[EnumMember(Value = "PercentGood_24")]
		PercentGood,
		[LocalizableKey("enumAggregateTypePercentBad")]
		[XmlEnum("PercentBad_25")]
		[EnumMember(Value = "PercentBad_25")]
		PercentBad,
		[LocalizableKey("enumAggregateTypeWorstQuality")]
		[XmlEnum("WorstQuality_26")]
		[EnumMember(Value = "WorstQuality_26")]
		WorstQuality,
		[LocalizableKey("enumAggregateTypePercentINState0")]
		[XmlEnum("PercentInState0_27")]
		[EnumMember(Value = "PercentInState0_27")]
		PercentInStateZero,
		[LocalizableKey("enumAggregateTypePercentINState1")]
		[XmlEnum("PercentInState1_28")]
		[EnumMember(Value = "PercentInState1_28")]
		PercentInStateNonZero,
		[LocalizableKey("enumAggregateTypeTimeAverage2")]
		[XmlEnum("TimeAverage2_29")]
		[EnumMember(Value = "TimeAverage2_29")]
		TimeAverage2,
		[LocalizableKey("enumAggregateTypeTotal2")]
		[XmlEnum("Total2_30")]
		[EnumMember(Value = "Total2_30")]
		Total2,
		[LocalizableKey("enumAggregateTypeMinimum2")]
		[XmlEnum("Minimum2_31")]
		[EnumMember(Value = "Minimum2_31")]
		Minimum2,
		[LocalizableKey("enumAggregateTypeMaximum2")]
		[XmlEnum("Maximum2_32")]
		[EnumMember(Value = "Maximum2_32")]
		Maximum2,
		[LocalizableKey("enumAggregateTypeMinimumActualTime2")]
		[XmlEnum("MinimumActualTime2_33")]
		[EnumMember(Value = "MinimumActualTime2_33")]
		MinimumActualTime2,
		[LocalizableKey("enumAggregateTypeMaximumActualTime2")]
		[XmlEnum("MaximumActualTime2_34")]
		[EnumMember(Value = "MaximumActualTime2_34")]
		MaximumActualTime2,
		[LocalizableKey("enumAggregateTypeRange2")]
		[XmlEnum("Range2_35")]
		[EnumMember(Value = "Range2_35")]
		Range2,
		[LocalizableKey("enumAggregateTypeStartBounds")]
		[XmlEnum("StartBounds_36")]
		[EnumMember(Value = "StartBounds_36")]
		StartBounds,
		[LocalizableKey("enumAggregateTypeEndBounds")]
		[XmlEnum("EndBounds_37")]
		[EnumMember(Value = "EndBounds_37")]
		EndBounds,
		[LocalizableKey("enumAggregateTypeDeltaBounds")]
		[XmlEnum("DeltaBounds_38")]
		[EnumMember(Value = "DeltaBounds_38")]
		DeltaBounds,
		[LocalizableKey("enumAggregateTypeWorstQuality2")]
		[XmlEnum("WorstQuality2_39")]
		[EnumMember(Value = "WorstQuality2_39")]
		WorstQuality2,
		[LocalizableKey("enumAggregateTypeStandardDeviationPopulation")]
		[XmlEnum("StandardDeviationPopulation_40")]
		[EnumMember(Value = "StandardDeviationPopulation_40")]
		StandardDeviationPopulation,
		[LocalizableKey("enumAggregateTypeVariancePopulation")]
		[XmlEnum("VariancePopulation_41")]
		[EnumMember(Value = "VariancePopulation_41")]
		VariancePopulation,
		[LocalizableKey("enumAggregateTypeStandardDeviationSample")]
		[XmlEnum("StandardDeviationSample_42")]
		[EnumMember(Value = "StandardDeviationSample_42")]
		StandardDeviationSample,
		[LocalizableKey("enumAggregateTypeVarianceSample")]
		[XmlEnum("VarianceSample_43")]
		[EnumMember(Value = "VarianceSample_43")]
		VarianceSample,
	}

	/// <summary>
	/// Not implemented in Serializable Storage.
	/// </summary>
	public enum ArchiveNameStyle
	{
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
		Windows = 0,
		EpmServer
	}

	/// <summary>
	/// Not implemented in Serializable Storage.
	/// </summary>
	public enum AutoCleanupPeriodType
	{
		None = 0,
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
