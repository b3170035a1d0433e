using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents a machine: its name, connection state and configuration.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MachineData
    {
        private string m_name;
        private MachineState m_state;
        private MachineConfiguration m_configuration;

        /// <summary>
        /// Gets or sets the machine's name.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Gets or sets the machine's connection state.
        /// </summary>
        [DataMember]
        public MachineState State
        {
            get { return m_state; }
            set { m_state = value; }
        }

        /// <summary>
        /// Gets or sets the machine's configuration.
        /// </summary>
        [DataMember]
        public MachineConfiguration Configuration
        {
            get { return m_configuration; }
            set { m_configuration = value; }
        }
    }
}
