using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Configuration of a Machine dependent from its' own Resources
    /// </summary>
    [Serializable]
    [DataContract]
    public class MachineConfiguration
    {
        /// <summary>
        /// 4 * 1024 * 1024 = 4194304 fits in an int. The L on the last factor makes the product a
        /// long, 4294967296. Without it the constant overflows int and does not compile.
        /// </summary>
        private const Int64 s_fourGB = 4 * 1024 * 1024 * 1024L;
        /// <summary>
        /// The value is in seconds: 600.
        /// </summary>
        private const Int32 s_tenMinutes = 10 * 60;

        /// <summary>
        /// DataMember sits on the fields, so deserialization bypasses the setters and their range
        /// checks do not apply to deserialized values. Order fixes the element order.
        /// </summary>
        [DataMember(Order = 0)]
        private Int64 m_bufferLimit;

        [DataMember(Order = 1)]
        private Int32 m_statisticsSamplingInterval;

        /// <summary>
        /// Constructor requires and maximum BufferLimit
        /// </summary>
        public MachineConfiguration()
        {
            this.BufferLimit = s_fourGB;
            this.StatisticsSamplingInterval = s_tenMinutes;
        }

        /// <summary>
        /// Can create a fully customized <code>MachineConfiguration</code>
        /// Remind <code>bufferLimit</code> can't be more than 4 GB
        /// </summary>
        /// <param name="bufferLimit">Limit of acumulated buffers memory</param>
        /// <param name="statisticsSamplingInterval">Measure frequency of enqueued events</param>
        public MachineConfiguration(Int64 bufferLimit, Int32 statisticsSamplingInterval)
        {
            this.BufferLimit = bufferLimit;
            this.StatisticsSamplingInterval = statisticsSamplingInterval;
        }

        /// <summary>
        /// Limit of Buffers memory, units of 1 byte
        /// </summary>
        public Int64 BufferLimit
        {
            get { return m_bufferLimit; }
            set
            {
                // The accepted range is 0 to 4294967296 inclusive, and 0 is allowed.
                if (value > s_fourGB)
                {
                    throw new ArgumentException("BufferLimit can't be more than 4GB.", "value");
                }
                if (value < 0)
                {
                    throw new ArgumentException("BufferLimit can't be negative.", "value");
                }
                m_bufferLimit = value;
            }
        }

        /// <summary>
        /// Statistics events measured per this time, in seconds
        /// </summary>
        public Int32 StatisticsSamplingInterval
        {
            get { return m_statisticsSamplingInterval; }
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentException("StatisticsSamplingInterval can't be zero or negative.", "value");
                }
                m_statisticsSamplingInterval = value;
            }
        }

        /// <summary>
        /// De-serializes a previously serialized object from its' XML, if <paramref name="xmlConfiguration"/> is null a default value is returned
        /// </summary>
        /// <returns> A deserialized <code>MachineConfiguration</code></returns>
        public static MachineConfiguration Deserialize(string xmlConfiguration)
        {
            // Only null selects the defaults of 4294967296 bytes and 600 s. Any other string,
            // empty included, goes to the deserializer.
            if (xmlConfiguration != null)
            {
                return DataContractXmlHelper.FromXml<MachineConfiguration>(xmlConfiguration);
            }
            return new MachineConfiguration();
        }

        /// <summary>
        /// Serializes a <code>MachineConfiguration</code> to xml
        /// </summary>
        /// <returns>a serialized <code>MachineConfiguration</code></returns>
        public static string Serialize(MachineConfiguration machineConfiguration)
        {
            return DataContractXmlHelper.ToXml(machineConfiguration);
        }
    }
}
