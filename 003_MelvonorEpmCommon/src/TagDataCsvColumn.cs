namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Defines the possible columns for the tag CSV interchange format.
    /// </summary>
    public enum TagDataCsvColumn
    {
        /// <summary>
        /// Undefined column.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The name of the tag.
        /// </summary>
        Name = 1,

        /// <summary>
        /// The description of the tag.
        /// </summary>
        Description = 2,

        /// <summary>
        /// The unique identifier of the engineering unit.
        /// </summary>
        EUId = 3,

        /// <summary>
        /// The low range limit of the engineering unit.
        /// </summary>
        RangeLow = 4,

        /// <summary>
        /// The high range limit of the engineering unit.
        /// </summary>
        RangeHigh = 5,

        /// <summary>
        /// The range clamping type.
        /// </summary>
        RangeClamping = 6,

        /// <summary>
        /// The collector source (IOServerName.Topic.FullTagName) or source alias.
        /// </summary>
        CollectorSource = 7,

        /// <summary>
        /// The unique identifier of the primary collector.
        /// </summary>
        CollectorId = 8,

        /// <summary>
        /// The low scaling limit of the primary collector.
        /// </summary>
        CollectorLow = 9,

        /// <summary>
        /// The high scaling limit of the primary collector.
        /// </summary>
        CollectorHigh = 10,

        /// <summary>
        /// Whether the primary collector is enabled or not.
        /// </summary>
        CollectorEnable = 11,

        /// <summary>
        /// Whether the primary collector applies scaling to the values it receives.
        /// </summary>
        ScaleEnable = 12,

        /// <summary>
        /// The deadband applied to the primary collector.
        /// </summary>
        CollectorDeadBand = 13,

        /// <summary>
        /// The deadband unit applied to the primary collector.
        /// </summary>
        CollectorDeadBandUnit = 14,

        /// <summary>
        /// The data tag type.
        /// </summary>
        TagType = 15,

        /// <summary>
        /// Whether the data tag has discrete values or not.
        /// </summary>
        Discrete = 16,

        /// <summary>
        /// Whether the data tag is recording time tags or not.
        /// </summary>
        IsRecording = 17,

        /// <summary>
        /// Whether the data tag is undergoing compression or not.
        /// </summary>
        IsCompressing = 18,

        /// <summary>
        /// The unique identifier of the associated storage set.
        /// </summary>
        StorageSetId = 19,
    }

    /// <summary>
    /// Defines the possible fields in an instance of the CsvTagDataCollectionRecord class.
    /// </summary>
    [System.Flags]
    public enum TagDataFields
    {
        /// <summary>
        /// No fields set. The flags are combined to show which fields a record actually holds.
        /// </summary>
        None = 0,

        /// <summary>
        /// The name of the tag.
        /// </summary>
        Name = 0x01,

        /// <summary>
        /// The description of the tag.
        /// </summary>
        Description = 0x02,

        /// <summary>
        /// The tag type (Int, Float, Double, etc).
        /// </summary>
        TagType = 0x04,

        /// <summary>
        /// The Id of the primary collector for this tag.
        /// </summary>
        CollectorIdentity = 0x08,

        /// <summary>
        /// A path or alias for the collector source
        /// </summary>
        CollectorSource = 0x10,

        /// <summary>
        /// Whether the primary collector is enabled
        /// </summary>
        CollectorEnable = 0x20,

        /// <summary>
        /// The scan time for the primary collector (in milliseconds)
        /// </summary>
        CollectorScan = 0x40,

        /// <summary>
        /// The deadband for the primary collector
        /// </summary>
        CollectorDeadband = 0x80,

        /// <summary>
        /// The deadband unit for the primary collector
        /// </summary>
        CollectorDeadbandUnit = 0x100,

        /// <summary>
        /// The low scaling limit for the primary collector
        /// </summary>
        CollectorLow = 0x200,

        /// <summary>
        /// The high scaling limit for the primary collector
        /// </summary>
        CollectorHigh = 0x400,

        /// <summary>
        /// Whether the primary collector applies scaling to the received values or not
        /// </summary>
        ScaleEnable = 0x800,

        /// <summary>
        /// Id of the associated engineering unit
        /// </summary>
        EUIdentity = 0x1000,

        /// <summary>
        /// The low range limit
        /// </summary>
        RangeLow = 0x2000,

        /// <summary>
        /// The high range limit
        /// </summary>
        RangeHigh = 0x4000,

        /// <summary>
        /// Whether the range limits are to be enforced or not
        /// </summary>
        RangeClamping = 0x8000,

        /// <summary>
        /// Not used
        /// </summary>
        Format = 0x010000,

        /// <summary>
        /// The identification of the storage set used by the tag
        /// </summary>
        StorageSetIdentity = 0x020000,

        /// <summary>
        /// The identification of the access control group the tag belongs to
        /// </summary>
        AccessGroupIdentity = 0x040000,

        /// <summary>
        /// Whether the tag is recording values or not
        /// </summary>
        IsRecording = 0x080000,

        /// <summary>
        /// Whether the tag is undergoing compression or not
        /// </summary>
        IsCompressing = 0x100000,

        /// <summary>
        /// Whether the tag has discrete values or not
        /// </summary>
        Discrete = 0x200000,

        /// <summary>
        /// Whether the tag is recording timestamps with milliseconds precision or not
        /// </summary>
        StoreMilliseconds = 0x400000,

        /// <summary>
        /// The highest bit in use is 0x800000, bit 23. A new field continues at 0x1000000. The bits
        /// here do not match the numbering of TagDataCsvColumn.
        /// </summary>
        IsActive = 0x800000
    }
}
