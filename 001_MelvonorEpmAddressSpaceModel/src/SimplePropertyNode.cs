/*
 * A read-only variable node that reports a fixed value, data type and value rank, all given at
 * construction. Its browse name also supplies the display name. Any attribute not handled here
 * falls back to the base node's switch.
 */
using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Provides a simply variable node that always returns the same value.
    /// </summary>
    public class SimplePropertyNode : BaseNode
    {
        private readonly QualifiedName m_browseName;
        private readonly NodeIdentifier m_dataTypeId;
        private readonly Int32 m_valueRank;
        private readonly Object m_value;

        public SimplePropertyNode(
            INodeRegistry registry,
            QualifiedName browseName,
            NodeIdentifier nodeId,
            NodeIdentifier dataTypeId,
            Int32 valueRank,
            Object value) : base(registry, nodeId)
        {
            m_browseName = browseName;
            m_dataTypeId = dataTypeId;
            m_valueRank = valueRank;
            m_value = value;
        }

        /// <inheritdoc/>
        public override QualifiedName BrowseName
        {
            get { return m_browseName; }
        }

        /// <inheritdoc/>
        public override string DisplayName
        {
            // Only the getter is overridden, so the inherited DisplayName setter still stores a
            // value that this getter never returns.
            get { return m_browseName.Name; }
        }

        /// <inheritdoc/>
        protected override DataValue OnReadAttribute(NodeAttribute attribute)
        {
            switch (attribute)
            {
                case NodeAttribute.Value: return new DataValue(m_value);
                case NodeAttribute.DataType: return new DataValue(m_dataTypeId);
                case NodeAttribute.ValueRank: return new DataValue(m_valueRank);
                // ArrayDimensions reports a null value regardless of the value rank.
                case NodeAttribute.ArrayDimensions: return new DataValue(null);
                // Both access levels report CurrentRead here, regardless of the AccessLevel
                // property. The user level gets its value by recursing into the AccessLevel case.
                case NodeAttribute.AccessLevel: return new DataValue(AccessLevels.CurrentRead);
                case NodeAttribute.AccessLevelEx: return new DataValue(1u);
                case NodeAttribute.UserAccessLevel: return OnReadAttribute(NodeAttribute.AccessLevel);
                case NodeAttribute.Historizing: return new DataValue(false);
            }

            return base.OnReadAttribute(attribute);
        }

        public override NodeClass NodeClass => NodeClass.Variable;
    }
}
