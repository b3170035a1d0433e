/*
 * Client-side model of an address-space node. It holds every attribute that any node class can
 * carry as a nullable property, along with editing state: IsNew, IsDirty, IsDeleted, a
 * NodeAttributesMask and a TempNodeId. Each factory method builds one node class through a private
 * constructor that checks the names and gives a node without a NodeId a TempNodeId from a static
 * counter; any attribute a factory does not take stays null. The copy constructor copies every
 * property, including the TempNodeId, so EpmNodeEqualityComparerByNodeId treats the copy and its
 * source as the same node.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
    [DataContract]
    [Serializable]
    public class EpmNode : IEpmNode
    {
        // TempNodeId used for nodes without a nodeid (new nodes)
        private static int s_tempNodeIdSeed;

        /// <summary>
        /// The NodeId property has no DataMember, so serialization goes through this field instead.
        /// </summary>
        [DataMember]
        private EpmNodeId? m_nodeId;

        /// <summary>
        /// Serialized directly, so deserializing restores IsNew without running its setter; IsDirty
        /// comes back from its own serialized value.
        /// </summary>
        [DataMember]
        private bool m_isNew;

        /// <summary>
        /// Leaves BrowseName, DisplayName, NodeId and TempNodeId null and NodeClass at its default;
        /// unlike the factory methods, it draws no temporary id.
        /// </summary>
        public EpmNode()
        {
        }

        /// <summary>
        /// Copies property by property through the setters; a null source throws
        /// ArgumentNullException.
        /// </summary>
        public EpmNode(EpmNode other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            AccessLevel = other.AccessLevel;
            ArrayDimensions = other.ArrayDimensions;
            BrowseName = other.BrowseName;
            ContainsNoLoops = other.ContainsNoLoops;
            DataType = other.DataType;
            Description = other.Description;
            DisplayName = other.DisplayName;
            EventNotifier = other.EventNotifier;
            Executable = other.Executable;
            Historizing = other.Historizing;
            InverseName = other.InverseName;
            IsAbstract = other.IsAbstract;
            MinimumSamplingInterval = other.MinimumSamplingInterval;
            this.NodeClass = other.NodeClass;
            NodeId = other.NodeId;
            Symmetric = other.Symmetric;
            UserAccessLevel = other.UserAccessLevel;
            UserExecutable = other.UserExecutable;
            UserWriteMask = other.UserWriteMask;
            Value = other.Value;
            ValueRank = other.ValueRank;
            WriteMask = other.WriteMask;
            this.NodeAttributesMask = other.NodeAttributesMask;
            IsDeleted = other.IsDeleted;
            // The order matters. The IsNew setter can force IsDirty to true, and the next copy
            // then restores the source's own flag, so a source with IsNew true and IsDirty false
            // copies as exactly that.
            IsNew = other.IsNew;
            // The copy keeps the source's TempNodeId instead of drawing a new one, so it keeps the
            // source's identity when there is no NodeId.
            this.TempNodeId = other.TempNodeId;
            IsDirty = other.IsDirty;
        }

        /// <summary>
        /// Shared by all factory methods. A null or empty browse name or display name throws
        /// ArgumentNullException that names the parameter.
        /// </summary>
        private EpmNode(string browseName, string displayName, NodeClass nodeClass, EpmNodeId? nodeId, bool isNew, bool isDirty)
        {
            if (string.IsNullOrEmpty(browseName))
            {
                throw new ArgumentNullException("browseName");
            }
            if (string.IsNullOrEmpty(displayName))
            {
                throw new ArgumentNullException("displayName");
            }

            this.BrowseName = browseName;
            this.DisplayName = displayName;
            this.NodeClass = nodeClass;
            // A node gets either a NodeId or a TempNodeId here, never both. When a NodeId is
            // given, the counter is left alone; otherwise the counter advances, say from 4 to 5,
            // and 5 becomes the TempNodeId.
            if (nodeId.HasValue)
            {
                this.NodeId = nodeId;
            }
            else
            {
                this.TempNodeId = GenerateTempNodeId();
            }
            // As in the copy constructor, isDirty is applied last, so CreateObject with isNew true
            // and isDirty false yields IsNew true and IsDirty false.
            this.IsNew = isNew;
            this.IsDirty = isDirty;
        }

        #region Factory methods
        /// <summary>
        /// Each factory fixes the NodeClass and fills only the attributes that class takes. An
        /// object initializer applies them after the private constructor has run its checks and
        /// assigned the id; every other attribute stays null.
        /// </summary>
        public static EpmNode CreateObject(
            string browseName,
            string description,
            string displayName,
            byte eventNotifier,
            EpmNodeId? nodeId,
            
            int? userWriteMask,
            int? writeMask,

            bool isNew,
            bool isDirty)
        {
            return new EpmNode(browseName, displayName, NodeClass.Object, nodeId, isNew, isDirty)
            {
                Description = description,
                EventNotifier = eventNotifier,
                UserWriteMask = userWriteMask,
                WriteMask = writeMask
            };
        }

        public static EpmNode CreateObjectType(
            string browseName,
            string description,
            string displayName,
            bool isAbstract,
            EpmNodeId? nodeId,
            
            int? userWriteMask,
            int? writeMask,

            bool isNew,
            bool isDirty)
        {
            return new EpmNode(browseName, displayName, NodeClass.ObjectType, nodeId, isNew, isDirty)
            {
                Description = description,
                IsAbstract = isAbstract,
                UserWriteMask = userWriteMask,
                WriteMask = writeMask
            };
        }

        /// <summary>
        /// The only factory that sets AccessLevel, UserAccessLevel, Historizing and
        /// MinimumSamplingInterval. Here dataType is required, and valueRank is passed as a plain
        /// int but stored in a nullable property.
        /// </summary>
        public static EpmNode CreateVariable(
            string browseName,
            string description,
            string displayName,
            bool historizing,
            double? minimumSamplingInterval,
            EpmNodeId dataType,
            int? arrayDimensions,
            DataValue value,
            int valueRank,
            byte userAccessLevel,
            byte accessLevel,
            EpmNodeId? nodeId,
            
            int? userWriteMask,
            int? writeMask,

            bool isNew,
            bool isDirty)
        {
            return new EpmNode(browseName, displayName, NodeClass.Variable, nodeId, isNew, isDirty)
            {
                AccessLevel = accessLevel,
                ArrayDimensions = arrayDimensions,
                DataType = dataType,
                Description = description,
                Historizing = historizing,
                MinimumSamplingInterval = minimumSamplingInterval,
                UserAccessLevel = userAccessLevel,
                UserWriteMask = userWriteMask,
                Value = value,
                ValueRank = valueRank,
                WriteMask = writeMask
            };
        }

        /// <summary>
        /// Like CreateVariable, except that it sets IsAbstract and leaves out the access,
        /// historizing and sampling attributes.
        /// </summary>
        public static EpmNode CreateVariableType(
            string browseName,
            string description,
            string displayName,
            EpmNodeId dataType,
            bool isAbstract,
            int? arrayDimensions,
            DataValue value,
            int valueRank,
            EpmNodeId? nodeId,
            
            int? userWriteMask,
            int? writeMask,

            bool isNew,
            bool isDirty)
        {
            return new EpmNode(browseName, displayName, NodeClass.VariableType, nodeId, isNew, isDirty)
            {
                ArrayDimensions = arrayDimensions,
                DataType = dataType,
                Description = description,
                IsAbstract = isAbstract,
                UserWriteMask = userWriteMask,
                Value = value,
                ValueRank = valueRank,
                WriteMask = writeMask
            };
        }

        /// <summary>
        /// Sets Symmetric and InverseName, which no other factory sets; nothing checks inverseName,
        /// so a null is stored as given.
        /// </summary>
        public static EpmNode CreateReferenceType(
            string browseName,
            string description,
            string displayName,
            bool symmetric,
            string inverseName,
            bool isAbstract,
            EpmNodeId? nodeId,
            
            int? userWriteMask,
            int? writeMask,

            bool isNew,
            bool isDirty)
        {
            return new EpmNode(browseName, displayName, NodeClass.ReferenceType, nodeId, isNew, isDirty)
            {
                Description = description,
                InverseName = inverseName,
                IsAbstract = isAbstract,
                Symmetric = symmetric,
                UserWriteMask = userWriteMask,
                WriteMask = writeMask
            };
        }

        /// <summary>
        /// Executable and UserExecutable are set only by this factory.
        /// </summary>
        public static EpmNode CreateMethod(
            string browseName,
            string description,
            string displayName,
            bool executable,
            bool userExecutable,
            EpmNodeId? nodeId,
            
            int? userWriteMask,
            int? writeMask,

            bool isNew,
            bool isDirty)
        {
            return new EpmNode(browseName, displayName, NodeClass.Method, nodeId, isNew, isDirty)
            {
                Description = description,
                Executable = executable,
                UserExecutable = userExecutable,
                UserWriteMask = userWriteMask,
                WriteMask = writeMask
            };
        }

        /// <summary>
        /// Takes the same arguments as CreateObjectType and differs only in the NodeClass it
        /// assigns.
        /// </summary>
        public static EpmNode CreateDataType(
            string browseName,
            string description,
            string displayName,
            bool isAbstract,
            EpmNodeId? nodeId,
            
            int? userWriteMask,
            int? writeMask,

            bool isNew,
            bool isDirty)
        {
            return new EpmNode(browseName, displayName, NodeClass.DataType, nodeId, isNew, isDirty)
            {
                Description = description,
                IsAbstract = isAbstract,
                UserWriteMask = userWriteMask,
                WriteMask = writeMask
            };
        }

        /// <summary>
        /// Sets ContainsNoLoops and, like CreateObject, EventNotifier.
        /// </summary>
        public static EpmNode CreateView(
            string browseName,
            string description,
            string displayName,
            bool containsNoLoops,
            byte eventNotifier,
            EpmNodeId? nodeId,
            
            int? userWriteMask,
            int? writeMask,

            bool isNew,
            bool isDirty)
        {
            return new EpmNode(browseName, displayName, NodeClass.View, nodeId, isNew, isDirty)
            {
                ContainsNoLoops = containsNoLoops,
                Description = description,
                EventNotifier = eventNotifier,
                UserWriteMask = userWriteMask,
                WriteMask = writeMask
            };
        }
        #endregion

        #region Properties
        [DataMember]
        public byte? AccessLevel { get; set; }

        [DataMember]
        public int? ArrayDimensions { get; set; }

        [DataMember]
        public string BrowseName { get; set; }

        [DataMember]
        public bool? ContainsNoLoops { get; set; }

        [DataMember]
        public EpmNodeId? DataType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public byte? EventNotifier { get; set; }

        [DataMember]
        public bool? Executable { get; set; }

        [DataMember]
        public bool? Historizing { get; set; }

        [DataMember]
        public string InverseName { get; set; }

        [DataMember]
        public bool? IsAbstract { get; set; }

        [DataMember]
        public double? MinimumSamplingInterval { get; set; }

        [DataMember]
        public NodeClass NodeClass { get; set; }

        /// <summary>
        /// No checks on set. Setting a NodeId does not clear TempNodeId, so a node can hold both,
        /// and the ByNodeId comparer then looks only at NodeId.
        /// </summary>
        public EpmNodeId? NodeId
        {
            get { return this.m_nodeId; }
            set
            {
                this.m_nodeId = value;
            }
        }

        [DataMember]
        public bool? Symmetric { get; set; }

        [DataMember]
        public byte? UserAccessLevel { get; set; }

        [DataMember]
        public bool? UserExecutable { get; set; }

        [DataMember]
        public int? UserWriteMask { get; set; }

        [DataMember]
        public DataValue Value { get; set; }

        [DataMember]
        public int? ValueRank { get; set; }

        [DataMember]
        public int? WriteMask { get; set; }
        #endregion

        #region Temporary properties

        /// <summary>
        /// No constructor or factory sets this except the copy constructor.
        /// </summary>
        [DataMember]
        public NodeAttributesMask NodeAttributesMask { get; set; }

        // Flag para identificar nodes que devem ser removidos
        [DataMember]
        public bool IsDeleted { get; set; }

        // Flag para identificar nodes novos
        public bool IsNew
        {
            get { return this.m_isNew; }
            set
            {
                this.m_isNew = value;
                // Only a true value forces IsDirty; setting IsNew back to false leaves IsDirty as
                // it was.
                if (this.m_isNew)
                {
                    this.IsDirty = true;
                }
            }
        }

        // Temp nodeid for new nodes
        [DataMember]
        public int? TempNodeId { get; set; }

        /// <summary>
        /// Advances the shared seed and returns the new value; only the private constructor calls
        /// it, when no NodeId is given.
        /// </summary>
        private static int GenerateTempNodeId()
        {
            EpmNode.s_tempNodeIdSeed++;
            return EpmNode.s_tempNodeIdSeed;
        }

        /// <summary>
        /// The IsNew setter forces this to true; otherwise it changes only by direct assignment.
        /// </summary>
        [DataMember]
        public bool IsDirty { get; set; }
        #endregion

        /// <summary>
        /// Formats with the current culture; the overload below builds the text.
        /// </summary>
        public override string ToString()
        {
            return this.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Writes a semicolon-separated summary in which a missing NodeId shows as "null", for
        /// example "NodeId=null;BrowseName=Pump;DisplayName=Pump 1;NodeClass=Object;" for a new
        /// object node. TempNodeId is not included.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            // A null BrowseName or DisplayName, as on a node built with the parameterless
            // constructor, is written as empty.
            return string.Format(provider, "NodeId={0};BrowseName={1};DisplayName={2};NodeClass={3};", this.NodeId.HasValue ? this.NodeId.Value.ToString() : "null", this.BrowseName, this.DisplayName, this.NodeClass.ToString());
        }
    }
}
