/*
 * Checks small shared helpers: GZip compression and its validation, string compression for
 * resources, file-content XML, MD5 hashing and GUID inversion. It also covers SecureString
 * decoding, strength rating and comparison, and the packed database form of daily schedule times.
 * The remaining tests cover the timer's non-overlapping and immediate-start behaviour and several
 * collection types. Each test builds its own inputs and shares no state with the others.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Threading;
using Melvonor.Epm.Common;
using Melvonor.Epm.Common.Wizard;
using Xunit;

namespace Melvonor.Epm.Tests
{
    public class HelperJobsTests
    {
        [Fact]
        public void J29_Compression_And_Hashing()
        {
            // A thousand repeated characters compress well, so the round trip and the header check
            // run on real GZip output.
            byte[] data = Encoding.UTF8.GetBytes(new string('a', 1000));
            Assert.Equal(data, StreamGZip.DecompressStream(StreamGZip.CompressStream(data)));
            Assert.True(StreamGZip.ValidateStream(StreamGZip.CompressStream(data)));
            // Non-ASCII text checks that the string path keeps characters across compression.
            Assert.Equal("ação", ResourceHelper.Decompress(ResourceHelper.Compress("ação")));

            FileContentData file = FileContentData.FromXml(new FileContentData("desc", "<body/>").ToXml());
            Assert.Equal("desc", file.Description);
            Assert.Equal("<body/>", file.Content);

            // ComputeMD5Hash returns raw bytes; formatting each byte as two lowercase hex digits
            // gives the usual text form compared here.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72",
                string.Concat(Hash.ComputeMD5Hash("abc").Select(b => b.ToString("x2"))));
            Guid id = Guid.NewGuid();
            // InvertGuid maps the all-zero GUID to all ones, and applying it twice returns the
            // original.
            Assert.Equal(new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff"), Guid.Empty.InvertGuid());
            Assert.Equal(id, id.InvertGuid().InvertGuid());
        }

        [Fact]
        public void J29_Bytes_That_Are_Not_GZip()
        {
            byte[] plain = Encoding.UTF8.GetBytes("plain text");
            // Bytes without a GZip header fail validation and make Decompress throw
            // InvalidOperationException instead of returning data.
            Assert.False(StreamGZip.ValidateStream(plain));
            Assert.Throws<InvalidOperationException>(() => ResourceHelper.Decompress(plain));
        }

        /// <summary>
        /// Fills a SecureString by appending each character of the text.
        /// </summary>
        private static SecureString Secure(string text)
        {
            var secure = new SecureString();
            foreach (char c in text)
            {
                secure.AppendChar(c);
            }
            return secure;
        }

        [Fact]
        public void J30_SecureStrings()
        {
            Assert.Equal("p@ss", SecureStringHelper.DecodeSecureString(Secure("p@ss")));
            // Null decodes to null rather than throwing.
            Assert.Null(SecureStringHelper.DecodeSecureString(null));
            // The rating rises with length and character variety: empty is None, three letters are
            // Weak, letters plus digits are Moderate, and a longer mix with symbols is Strong.
            Assert.Equal(PasswordStrength.None, SecureStringHelper.CalculatePasswordStrength(Secure("")));
            Assert.Equal(PasswordStrength.Weak, SecureStringHelper.CalculatePasswordStrength(Secure("abc")));
            Assert.Equal(PasswordStrength.Moderate, SecureStringHelper.CalculatePasswordStrength(Secure("abcd1234")));
            Assert.Equal(PasswordStrength.Strong, SecureStringHelper.CalculatePasswordStrength(Secure("abcd-1234-efgh!")));
            Assert.True(SecureStringHelper.Compare(Secure("x1"), Secure("x1")));
            // Comparison is case-sensitive, and two nulls count as equal.
            Assert.False(SecureStringHelper.Compare(Secure("x1"), Secure("X1")));
            Assert.True(SecureStringHelper.Compare(null, null));
        }

        [Fact]
        public void J31_DailyFrequency()
        {
            var frequency = new DailyFrequency { Time = new TimeSpan(13, 5, 9), StartTime = new TimeSpan(0, 0, 30) };
            // The DB properties pack a TimeSpan as the decimal number hhmmss: 13:05:09 becomes
            // 130509, and 30 seconds becomes 30.
            Assert.Equal(130509, frequency.DBTime);
            Assert.Equal(30, frequency.DBStartTime);
            // EndTime defaults to the last second of the day.
            Assert.Equal(new TimeSpan(23, 59, 59), frequency.EndTime);
            // Setting the packed form updates the TimeSpan: 101 is 00:01:01.
            frequency.DBEndTime = 101;
            Assert.Equal(new TimeSpan(0, 1, 1), frequency.EndTime);

            // The setters validate: a count of 25 and the None values are rejected with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => frequency.FrequencyCount = 25);
            Assert.Throws<ArgumentException>(() => frequency.OccurrenceType = DailyOccurrenceType.None);
            Assert.Throws<ArgumentException>(() => frequency.FrequencyUnit = DailyFrequencyUnit.None);

            frequency.FrequencyCount = 3;
            // Changing the original after cloning leaves the clone's time, count and end time as
            // they were, so Clone copies these values.
            var clone = (DailyFrequency)frequency.Clone();
            frequency.DBTime = 0;
            Assert.Equal(130509, clone.DBTime);
            Assert.Equal(3, clone.FrequencyCount);
            Assert.Equal(101, clone.DBEndTime);
        }

        [Fact]
        public void J32_AutoStartTimer_Raises_Immediately_WithoutOverlap_And_Stops()
        {
            // The handler outlasts the interval, so overlapping runs would show.
            using (var timer = new AutoStartTimer(30))
            {
                // Counters are changed with Interlocked because the handler runs off the test
                // thread.
                int count = 0;
                int running = 0;
                bool overlapped = false;
                var twice = new ManualResetEventSlim();
                timer.TimerElapsed += (s, e) =>
                {
                    // running goes above 1 only if a second handler starts before the first
                    // finishes; the 60 ms sleep is twice the 30 ms interval, so any overlap would
                    // show.
                    overlapped |= Interlocked.Increment(ref running) > 1;
                    Thread.Sleep(60);
                    if (Interlocked.Increment(ref count) >= 2)
                    {
                        twice.Set();
                    }
                    Interlocked.Decrement(ref running);
                };

                timer.Start();
                Assert.True(twice.Wait(5000));
                timer.Stop();
                // The count is read right after Stop, and the 150 ms wait spans several intervals,
                // so any further raise would change it.
                int stoppedAt = Volatile.Read(ref count);
                Thread.Sleep(150);

                Assert.False(overlapped);
                Assert.Equal(stoppedAt, Volatile.Read(ref count));
            }

            // With StartImmediately the first run does not wait for the (long) interval.
            using (var timer = new AutoStartTimer(60000) { StartImmediately = true })
            {
                // The interval is a minute, so a raise within 5 seconds can only come from
                // StartImmediately.
                var raised = new ManualResetEventSlim();
                timer.TimerElapsed += (s, e) => raised.Set();
                timer.Start();
                Assert.True(raised.Wait(5000));
                timer.Stop();
            }
        }

        [Fact]
        public void J33_Collections()
        {
            var map = new MultiMap<string, int>();
            // The repeated pair (a, 1) is stored once, so key a holds {1, 2} and ValuesCount is 3
            // across both keys.
            map.Add("a", 1);
            map.Add("a", 1);
            map.Add("a", 2);
            map.Add("b", 3);
            Assert.Equal(new[] { 1, 2 }, map.GetValues("a").OrderBy(v => v));
            Assert.Equal(3, map.ValuesCount);
            // Removing the last value of b removes the key too, and GetValues on a missing key
            // gives an empty sequence.
            map.RemoveValue("b", 3);
            Assert.Equal(1, map.KeyCount);
            Assert.Empty(map.GetValues("b"));

            // Keys are grouped by k / 10: 11 and 12 share partition 1, and 25 goes to partition 2.
            var partitioned = new PartitionedDictionary<int, int, string>(k => k / 10);
            Assert.True(partitioned.TryAdd(11, "x"));
            Assert.False(partitioned.TryAdd(11, "y"));
            // The indexer setter adds a new key, and AddOrUpdate adds 25, bringing the count to 3.
            partitioned[12] = "z";
            partitioned.AddOrUpdate(25, "w");
            Assert.Equal(3, partitioned.Count);
            // 19 is not stored but maps to partition 1, which is dropped together with keys 11 and
            // 12, leaving only partition 2.
            Assert.True(partitioned.DropPartitionWhichHasKey(19));
            Assert.Equal(new[] { 2 }, partitioned.AllPartitionKey);
            // Removing the only key of partition 2 removes the partition itself.
            Assert.True(partitioned.Remove(25));
            Assert.Empty(partitioned.AllPartitionKey);
            Assert.Throws<KeyNotFoundException>(() => partitioned[25]);

            var dictionary = new CaseInsensitiveDictionary<int> { { "Key", 1 } };
            Assert.Equal(1, dictionary["KEY"]);
            // Copying into a new dictionary keeps case-insensitive lookup.
            Assert.Equal(1, new CaseInsensitiveDictionary<int>(dictionary)["key"]);

            var collection = new BulkObservableCollection<int>();
            var changes = new List<NotifyCollectionChangedEventArgs>();
            collection.CollectionChanged += (s, e) => changes.Add(e);
            // AddRange and RemoveRange each raise one event for the whole batch, and an empty
            // AddRange raises none, so two events are recorded, with 3 items in the first.
            collection.AddRange(new[] { 1, 2, 3 });
            collection.RemoveRange(new[] { 1, 3 });
            collection.AddRange(new int[0]);
            Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Remove }, changes.Select(c => c.Action).ToArray());
            Assert.Equal(3, changes[0].NewItems.Count);
            Assert.Equal(new[] { 2 }, collection);
        }
    }
}
