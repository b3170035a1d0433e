/*
 * Lists the aggregates a processed history read can ask for. ReadProcessedDetails stores one of
 * them with the start, end and interval of the read. Each member is serialized as its name, an
 * underscore and its numeric value. The same string is given through XmlEnum for XmlSerializer and
 * through EnumMember for DataContractSerializer, so both serializers write identical text. Every
 * member except Unspecified also carries a LocalizableKey string. Only the attribute strings are
 * written out, so renaming a C# member leaves serialized data unchanged, while editing an
 * attribute string stops previously written values from reading back.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Melvonor.Epm.Common;

namespace Melvonor.Epm
{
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
		/// <summary>
		/// Average gets 3 implicitly, one more than Interpolative, and its serialized suffix is _3.
		/// Inserting a member anywhere above would shift this value, and every implicit value after
		/// it, away from its serialized text.
		/// </summary>
		[LocalizableKey("enumAggregateTypeAverage")]
		[XmlEnum("Average_3")]
		[EnumMember(Value = "Average_3")]
		Average,
		/// <summary>
		/// Total is pinned to 5, which leaves 4 unused; without the explicit value it would become
		/// 4 and no longer match Total_5.
		/// </summary>
		[LocalizableKey("enumAggregateTypeTotal")]
		[XmlEnum("Total_5")]
		[EnumMember(Value = "Total_5")]
		Total = 5,
		/// <summary>
		/// Count is pinned to 7, so 6 is skipped as well; the members after it count up implicitly
		/// from here.
		/// </summary>
		[LocalizableKey("enumAggregateTypeCount")]
		[XmlEnum("Count_7")]
		[EnumMember(Value = "Count_7")]
		Count = 7,
		/// <summary>
		/// Minimum takes 8 from Count = 7, and from here the implicit sequence runs without gaps up
		/// to VarianceSample at 43.
		/// </summary>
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
		/// <summary>
		/// The member name says Zero, while the serialized names say State0 and the key spells
		/// INState0. Only the attribute strings reach the wire, so those must stay fixed, not the
		/// member name.
		/// </summary>
		[LocalizableKey("enumAggregateTypeDurationINState0")]
		[XmlEnum("DurationInState0_17")]
		[EnumMember(Value = "DurationInState0_17")]
		DurationInStateZero,
		/// <summary>
		/// The same split applies to the non-zero state: the member is DurationInStateNonZero, but
		/// it is serialized as DurationInState1_18.
		/// </summary>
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
		/// <summary>
		/// From here to Range2 at 35, each member repeats an earlier aggregate name with a 2 added,
		/// but it has its own number and its own serialized text. So the two forms stay distinct
		/// values on the wire.
		/// </summary>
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
		/// <summary>
		/// VarianceSample is the last member, at 43. A member appended after it would get 44
		/// implicitly, so to follow the pattern its XmlEnum and EnumMember strings would end in
		/// _44.
		/// </summary>
		[LocalizableKey("enumAggregateTypeVarianceSample")]
		[XmlEnum("VarianceSample_43")]
		[EnumMember(Value = "VarianceSample_43")]
		VarianceSample,
	}
}
