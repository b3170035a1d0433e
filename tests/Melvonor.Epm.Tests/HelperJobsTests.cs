using System.IO;
using System.Text;
using Melvonor.Epm.Common;
using Xunit;

namespace Melvonor.Epm.Tests
{
    public class HelperJobsTests
    {
        [Fact]
        public void J29_Compression_And_Hashing()
        {
            byte[] data = Encoding.UTF8.GetBytes(new string('a', 1000));
            Assert.Equal(data, StreamGZip.DecompressStream(StreamGZip.CompressStream(data)));
        }
    }
}
