/*
 * Holds the same five settings as StorageConfigurationDBData, but keys the variable and storage
 * set by NodeIdentifier instead of EpmNodeId.
 */
namespace Melvonor.Epm.Common
{
    using System.Runtime.Serialization;
    using Melvonor.Epm.AddressSpaceModel;

    [DataContract]
    public class StorageConfigurationData
    {
        public StorageConfigurationData()
        {}

        /// <summary>
        /// Copies each argument into its property with no validation.
        /// </summary>
        public StorageConfigurationData(
            NodeIdentifier variableIdentity,
            NodeIdentifier storageSetIdentity,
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
        public NodeIdentifier VariableIdentity { get; set; }

        /// <summary>
        /// Unlike the EpmNodeId version, this is not declared nullable; the constructor copies the
        /// argument unchanged.
        /// </summary>
        [DataMember]
        public NodeIdentifier StorageSetIdentity { get; set; }
        
        [DataMember]
        public bool IsRecording { get; set; }

        [DataMember]
        public bool IsCompressing { get; set; }

        [DataMember]
        public bool IsStepped { get; set; }
    }
}
