/*
 * Tests for how DataValue writes, reads, clones, compares and typecasts values, how the compact
 * integer serializers pick a byte width, how TagValue and TagDataValue wrap values, and how
 * TagDataNotification reports edits. Most serialization checks write to a MemoryStream, rewind it,
 * read it back, and assert that the reader stopped exactly at the end, so a width mismatch cannot
 * hide. RecordingWriter captures which typed Write overload a serializer calls. Each test builds
 * its own objects, so no state is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Melvonor.Epm.Common;
using Xunit;
using NodeIdentifier = Melvonor.Epm.AddressSpaceModel.NodeIdentifier;
using Status = Melvonor.Epm.AddressSpaceModel.Status;

namespace Melvonor.Epm.Tests
{
    public class ValueTests
    {
        /// <summary>
        /// The target DataValue is preloaded with MinValue, BadCode and "old", so the quality
        /// assertion shows that ReadValue replaces only the value and leaves quality alone. The
        /// position check fails if the reader consumes more or fewer bytes than were written.
        /// </summary>
        private static object RoundTrip(object value)
        {
            var stream = new MemoryStream();
            new DataValue(value).WriteValue(new BinaryWriter(stream));
            // Without rewinding, the reader would start at the end of the written data.
            stream.Position = 0;
            var read = new DataValue(DateTime.MinValue, StatusCodes.BadCode, "old");
            read.ReadValue(new BinaryReader(stream));
            Assert.Equal(stream.Length, stream.Position);
            Assert.Equal(new Status(StatusCodes.BadCode), read.Quality);
            return read.Value;
        }

        [Fact]
        public void J20_DataValue_RoundTrip_Flags_Clone_Typecast()
        {
            // The list covers null, every primitive type, string, a byte array and TimeSpan. The
            // GetType comparison in the loop makes the exact CLR type part of the contract, so 6u
            // must come back as uint and not as a wider type. Null must come back as null.
            var values = new object[]
            {
                null, 5, 6u, -7L, 8ul, 1.5, new DateTime(2020, 1, 2, 3, 4, 5), Guid.NewGuid(), true,
                (byte)9, (sbyte)-10, (short)-11, (ushort)12, 1.25f, "text", new byte[] { 1, 2, 3 },
                TimeSpan.FromTicks(123456789)
            };
            foreach (object value in values)
            {
                object read = RoundTrip(value);
                Assert.Equal(value, read);
                Assert.Equal(value?.GetType(), read?.GetType());
            }

            // Setting two flags leaves IsOutOfOrder and IsArtificial false, so each flag is
            // independent of the others.
            var dv = new DataValue(new Annotation(DateTime.UtcNow, "m", "u")) { First = true, IsDeleted = true };
            Assert.True(dv.First && dv.IsDeleted && !dv.IsOutOfOrder && !dv.IsArtificial);
            // Changing the original's First flag and its annotation Message after cloning leaves
            // the clone with First set and Message still "m". The clone therefore holds its own
            // copy of the value object, not a shared reference.
            var clone = (DataValue)dv.Clone();
            dv.First = false;
            ((Annotation)dv.Value).Message = "changed";
            Assert.True(clone.First && clone.IsDeleted);
            Assert.False(dv.First);
            Assert.True(dv.IsDeleted);
            Assert.Equal("m", ((Annotation)clone.Value).Message);

            // The conversion happens in place. "12" parses and is stored as the long 12L with good
            // quality. "abc" does not parse and is marked BadTypeMismatch instead of throwing.
            var list = new List<DataValue> { new DataValue("12"), new DataValue("abc") };
            list.TypecastValues(TagType.Int);
            Assert.Equal(12L, list[0].Value);
            Assert.True(Status.IsGood(list[0].Quality));
            Assert.Equal(new Status(StatusCodes.BadTypeMismatch), list[1].Quality);
        }

        [Fact]
        public void DataValue_Defaults_Compare_And_ReadWrite_Branches()
        {
            // A parameterless DataValue starts with BadWaitingForInitialData quality. The value
            // constructor sets both timestamps to the same instant and gives good quality.
            Assert.Equal(new Status(StatusCodes.BadWaitingForInitialData), new DataValue().Quality);
            var fresh = new DataValue(1);
            Assert.Equal(fresh.SourceTimestamp, fresh.ServerTimestamp);
            Assert.True(Status.IsGood(fresh.Quality));

            // Exact types only; byte arrays element by element; the null-safe check uses Equals.
            Assert.False(DataValue.CompareValues(new DataValue(5), new DataValue(5L)));
            Assert.True(new DataValue(new byte[] { 1, 2 }).CompareValues(new DataValue(new byte[] { 1, 2 })));
            Assert.True(DataValue.CompareValues(new DataValue(null), new DataValue(null)));
            Assert.False(DataValue.CompareValues(new DataValue(null), new DataValue(3)));
            DateTime t = DateTime.UtcNow;
            // The four-argument constructor's extra timestamp is a day later, yet the two values
            // still match, so that timestamp takes no part in this comparison. Quality and value
            // do take part.
            Assert.True(DataValue.EqualsByQualityTimestampAndValue(new DataValue(t, 0u, 3), new DataValue(t.AddDays(1), t, 0u, 3)));
            Assert.False(DataValue.EqualsByQualityTimestampAndValue(new DataValue(t, 0u, 3), new DataValue(t, StatusCodes.BadCode, 3)));
            Assert.False(DataValue.EqualsByQualityTimestampAndValue(new DataValue(t, 0u, null), new DataValue(t, 0u, 3)));
            // Two null arguments compare equal instead of throwing.
            Assert.True(DataValue.EqualsByQualityTimestampAndValue(null, null));

            // An unlisted type comes back as its text; an unknown type byte is refused.
            Assert.Equal("Float", RoundTrip(TagType.Float));
            var bad = new BinaryReader(new MemoryStream(new byte[] { 200 }));
            Assert.Throws<SerializationException>(() => new DataValue().ReadValue(bad));

            // Null values are mismatches; a text target takes anything.
            var list = new List<DataValue> { new DataValue(null), new DataValue(2.5) };
            DataValue.TypecastValues(list, TagType.String);
            Assert.Equal(new Status(StatusCodes.BadTypeMismatch), list[0].Quality);
            Assert.Equal("2.5", list[1].Value);
            // An Undefined target type throws ArgumentException rather than marking each quality.
            Assert.Throws<ArgumentException>(() => list.TypecastValues(TagType.Undefined));
        }

        [Fact]
        public void J20_DataValue_ReadValue_With_TagByteControl()
        {
            // The stream holds 2 + 4 + 4 = 10 bytes: a short, a float and a uint, in the order the
            // reads below expect.
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write((short)-300);
            writer.Write(2.5f);
            writer.Write((uint)123456);
            stream.Position = 0;
            var reader = new BinaryReader(stream);

            // A Bit value comes from the control's Value and reads no bytes. The next read still
            // finds the short, which proves it.
            Assert.Equal(true, DataValue.ReadValue(reader, new TagByteControl { TagType = TagType.Bit, Value = true }));
            // With Is2Bytes, the reader reads a short and widens it, giving -300L.
            Assert.Equal(-300L, DataValue.ReadValue(reader, new TagByteControl { TagType = TagType.Int, ValueUsedBytes = UsedByteCount.Is2Bytes }));
            Assert.Equal(2.5f, DataValue.ReadValue(reader, new TagByteControl { TagType = TagType.Float }));
            var dv = new DataValue(1);
            // DateTime with Is4Bytes reads the uint 123456 as a tick count and builds a UTC
            // DateTime. The instance Read replaces the earlier value 1.
            dv.Read(reader, new TagByteControl { TagType = TagType.DateTime, ValueUsedBytes = UsedByteCount.Is4Bytes });
            Assert.Equal(new DateTime(123456, DateTimeKind.Utc), dv.Value);
            Assert.Equal(DateTimeKind.Utc, ((DateTime)dv.Value).Kind);
            // All 10 bytes are consumed. The Null type then reads nothing, so it returns null even
            // at the end of the stream.
            Assert.Equal(stream.Length, stream.Position);
            Assert.Null(DataValue.ReadValue(reader, new TagByteControl { TagType = TagType.Null }));
        }

        [Fact]
        public void J21_TagValues_Helper_Compare_CopyFrom_Clone()
        {
            // GetTagType works on both a DataValue and a Type. Signed integers map to Int,
            // unsigned ones to UInt, and null to Null. An unsupported type such as decimal gives
            // Undefined.
            Assert.Equal(TagType.Null, new DataValue(null).GetTagType());
            Assert.Equal(TagType.Int, typeof(sbyte).GetTagType());
            Assert.Equal(TagType.UInt, new DataValue((byte)1).GetTagType());
            Assert.Equal(TagType.Undefined, typeof(decimal).GetTagType());

            var local = new DateTime(2021, 5, 6, 7, 8, 9, DateTimeKind.Local);
            var source = new DataValue(local);
            // The local DateTime becomes UTC in a new DataValue, and the source object is not
            // reused. The true argument shows up as EnableMS.
            TagValue tag = source.GetTagValue(new EpmNodeId(7), true);
            Assert.Equal(TagType.DateTime, tag.TagType);
            Assert.Equal(local.ToUniversalTime(), tag.Value.Value);
            Assert.NotSame(source, tag.Value);
            Assert.True(tag.EnableMS);

            DateTime t = DateTime.UtcNow;
            // Both values share node id 8. tags[0] is one second later and compares greater
            // although its value is smaller, which is consistent with ordering by timestamp.
            TagValue[] tags = new[] { new DataValue(t, 0u, 1), new DataValue(t.AddSeconds(-1), 0u, 2) }
                .GetTagValues(new EpmNodeId(8), false).ToArray();
            Assert.Equal(new EpmNodeId(8), tags[1].TagIdentity);
            Assert.True(TagValue.Compare(tags[0], tags[1]) > 0);
            // A null operand throws instead of being ordered first.
            Assert.Throws<ArgumentNullException>(() => TagValue.Compare(tags[0], null));

            // The clone keeps 1 after the original's inner value is set to 99, so Clone copies the
            // inner DataValue. CopyFrom likewise gives the target its own DataValue instance.
            var clone = (TagValue)tags[0].Clone();
            tags[0].Value.Value = 99;
            Assert.Equal(1, clone.Value.Value);
            var copy = new TagValue();
            copy.CopyFrom(tags[1]);
            Assert.Equal(TagType.Int, copy.TagType);
            Assert.Equal(2, copy.Value.Value);
            Assert.NotSame(tags[1].Value, copy.Value);

            var id = new NodeIdentifier(5, 1);
            // The conversion keeps the given identifier by reference and carries over the
            // timestamp and value.
            TagDataValue contract = tags[1].ToTagDataValue(id);
            Assert.Same(id, contract.Identity);
            Assert.Equal(t.AddSeconds(-1), contract.Timestamp);
            Assert.Equal(2, contract.Value.Value);
            TagDataValue[] contracts = { contract, contract };
            // The collection is separate from the array. Adding an item and nulling a slot give a
            // count of 3 and leave contracts[0] unchanged. A null array gives an empty collection.
            TagDataValueCollection fromArray = TagDataValueCollection.FromArray(contracts);
            fromArray.Add(contract);
            fromArray[0] = null;
            Assert.Equal(3, fromArray.Count);
            Assert.Same(contract, contracts[0]);
            Assert.Empty(TagDataValueCollection.FromArray(null));
        }

        /// <summary>
        /// Each value is boxed with the static type of the overload that received it, so the
        /// assertions reveal which overload the serializer chose.
        /// </summary>
        private class RecordingWriter : IStreamWriter
        {
            public readonly List<object> Written = new List<object>();
            public void Write(sbyte value) { Written.Add(value); }
            public void Write(short value) { Written.Add(value); }
            public void Write(int value) { Written.Add(value); }
            public void Write(long value) { Written.Add(value); }
            public void Write(byte value) { Written.Add(value); }
            public void Write(ushort value) { Written.Add(value); }
            public void Write(uint value) { Written.Add(value); }
            public void Write(ulong value) { Written.Add(value); }
        }

        [Fact]
        public void J22_CompactNumbers_Widths_RoundTrip()
        {
            // Each row holds a value, its expected byte count, its width code and its typed form.
            // The values sit just past the type limits: -129 is below sbyte's minimum, so it needs
            // 2 bytes. 100000 exceeds short's maximum, so it needs 4. 2^40 exceeds int's range, so
            // it needs 8.
            var signed = new (long Value, int Bytes, UsedByteCount Used, object Typed)[]
            {
                (100, 1, UsedByteCount.Is1Byte, (sbyte)100), (-129, 2, UsedByteCount.Is2Bytes, (short)-129),
                (100000, 4, UsedByteCount.Is4Bytes, 100000), (1L << 40, 8, UsedByteCount.Is8Bytes, 1L << 40)
            };
            foreach (var c in signed)
            {
                var serializer = new LongSerializer(c.Value);
                Assert.Equal(c.Used, serializer.UsedBytes);
                var stream = new MemoryStream();
                serializer.Write(new BinaryWriter(stream));
                // The stream length equals the payload width, so no width marker is written. Read
                // must therefore be given UsedBytes.
                Assert.Equal(c.Bytes, stream.Length);
                stream.Position = 0;
                Assert.Equal(c.Value, LongSerializer.Read(new BinaryReader(stream), serializer.UsedBytes));
                var recorder = new RecordingWriter();
                serializer.Write(recorder);
                Assert.Equal(new[] { c.Typed }, recorder.Written);
            }

            // Unsigned boundaries: 255 fits a byte, 300 exceeds byte's maximum, 70000 exceeds
            // ushort's 65535, and 2^33 exceeds uint's range.
            var unsigned = new (ulong Value, int Bytes, UsedByteCount Used, object Typed)[]
            {
                (255, 1, UsedByteCount.Is1Byte, (byte)255), (300, 2, UsedByteCount.Is2Bytes, (ushort)300),
                (70000, 4, UsedByteCount.Is4Bytes, 70000u), (1UL << 33, 8, UsedByteCount.Is8Bytes, 1UL << 33)
            };
            foreach (var c in unsigned)
            {
                var serializer = new ULongSerializer(c.Value);
                Assert.Equal(c.Used, serializer.UsedBytes);
                var stream = new MemoryStream();
                serializer.Write(new BinaryWriter(stream));
                Assert.Equal(c.Bytes, stream.Length);
                stream.Position = 0;
                Assert.Equal(c.Value, ULongSerializer.Read(new BinaryReader(stream), serializer.UsedBytes));
                var recorder = new RecordingWriter();
                serializer.Write(recorder);
                Assert.Equal(new[] { c.Typed }, recorder.Written);
            }
        }

        [Fact]
        public void J23_TagEditing_PropertyChanged()
        {
            // No TagId is set, so TagIdSaved starts false. Edits made through the notification
            // reach the wrapped TagData, as data.Name becoming "b" shows.
            var data = new TagData { Name = "a", Description = "d", EUId = new EpmNodeId(3) };
            var notification = new TagDataNotification(data);
            Assert.False(notification.TagIdSaved);
            var changed = new List<string>();
            notification.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // Assigning a value equal to the current one raises no event. A change to the nested
            // TagCollectorData.Source also raises "Source" on the notification.
            notification.Name = "a";
            notification.RangeHigh = 0;
            Assert.Empty(changed);
            notification.Name = "b";
            notification.RangeHigh = 10;
            data.TagCollectorData.Source = "src";
            Assert.Equal(new[] { "Name", "RangeHigh", "Source" }, changed);
            Assert.Equal("b", data.Name);

            changed.Clear();
            var other = new TagData { TagId = new EpmNodeId(4), Name = "b", Description = "d", EUId = new EpmNodeId(5), IsRecording = true, Deleted = true };
            other.TagCollectorData.Source = "src";
            // CopyFrom raises events only for properties that differ. Name, Description and Source
            // match, and RangeHigh goes from 10 back to 0. TagId is copied without an event, and
            // Deleted is not copied.
            notification.CopyFrom(other);
            Assert.Equal(new[] { "EUId", "RangeHigh", "IsRecording" }, changed);
            Assert.Equal(new EpmNodeId(4), data.TagId);
            Assert.False(data.Deleted);

            // The collection holds the same TagData instances it was given.
            var collection = new TagDataCollection(new List<TagData> { data, other });
            Assert.Same(other, collection[1]);
        }

        [Fact]
        public void TagDataNotification_Null_And_TagIdSaved_Rules()
        {
            var notification = new TagDataNotification(new TagData { Description = "d", EUId = new EpmNodeId(1) });
            // A null Description throws ArgumentNullException, while a null EUId throws
            // ArgumentException. TagIdSaved cannot be set while TagId is still unset.
            Assert.Throws<ArgumentNullException>(() => notification.Description = null);
            Assert.Throws<ArgumentException>(() => notification.EUId = null);
            Assert.Throws<InvalidOperationException>(() => notification.TagIdSaved = true);
            Assert.Throws<ArgumentNullException>(() => notification.CopyFrom(null));

            // Once TagId is assigned, TagIdSaved can be set. A notification built over data with a
            // real TagId starts saved, and EpmNodeId.Null counts as unset.
            notification.TagId = new EpmNodeId(2);
            notification.TagIdSaved = true;
            Assert.True(new TagDataNotification(new TagData { TagId = new EpmNodeId(2) }).TagIdSaved);
            Assert.False(new TagDataNotification(new TagData { TagId = EpmNodeId.Null }).TagIdSaved);
        }
    }
}
