/*
 * Holds the recording, compression and stepped flags for one variable, keyed by EpmNodeId values,
 * as a serializable record.
 */
namespace Melvonor.Epm.Common
{
    using System.Runtime.Serialization;

    [DataContract]
    public class StorageConfigurationDBData
    {
        /// <summary>
        /// All flags default to false and both identities to their defaults.
        /// </summary>
        public StorageConfigurationDBData()
        {}

        public StorageConfigurationDBData(
            EpmNodeId variableIdentity,
            EpmNodeId? storageSetIdentity,
            bool isRecording,
            bool isCompressing,
            bool isStepped )
        {
            this.VariableIdentity = variableIdentity;
            this.StorageSetIdentity = storageSetIdentity;
            this.IsRecording = isRecording;
            this.IsCompressing = isCompressing;
            this.IsStepped = isStepped;
        }

        [DataMember]
        public EpmNodeId VariableIdentity { get; set; }

        /// <summary>
        /// Nullable, so a variable can be stored with no storage set identity; the constructor
        /// passes null straight through.
        /// </summary>
        [DataMember]
        public EpmNodeId? StorageSetIdentity { get; set; }

        [DataMember]
        public bool IsRecording { get; set; }

        [DataMember]
        public bool IsCompressing { get; set; }

        [DataMember]
        public bool IsStepped { get; set; }
    }
}
