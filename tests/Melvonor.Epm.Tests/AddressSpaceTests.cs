/*
 * Tests the address-space model the way a caller uses it. It covers node identifiers in six forms
 * (accessors, equality, XML, data-contract and byte encodings), hierarchical ids, variants and
 * their bytes, node sets moved between namespace tables, the reference type tree, status
 * exceptions and type descriptions. In J09, small TestObject, TestType and TestMethod nodes sit on
 * a TestRegistry. The registry keeps nodes and references in memory and answers Browse by
 * filtering its list. The nodes add their own references and children. TestNamespaceManager is a
 * URI list whose position is the index and which appends unknown URIs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Melvonor.Epm.AddressSpaceModel;
using Melvonor.Epm.Server.AddressSpaceNodeManager;
using Xunit;

namespace Melvonor.Epm.Tests
{
    public class AddressSpaceTests
    {
        /// <summary>
        /// Puts an id among other elements so XmlSerializer has to read it and then stop at the
        /// right place; Second checks that reading First left the reader on the next element.
        /// </summary>
        public class TwoIds
        {
            public NodeIdentifier First;
            public NodeIdentifier Second;
        }

        [Fact]
        public void J01_NodeIds_Accessors_Equality_Xml_And_Encoding()
        {
            var guid = Guid.NewGuid();
            // One id of each form. The 64-bit one uses 1 << 40 because it does not fit in 32 bits.
            // The object form takes object 3, property 2 and namespace 1, in that order, as the
            // accessors and ToNamespace below confirm.
            var ids = new[]
            {
                new NodeIdentifier(17u, (ushort)2), new NodeIdentifier(1UL << 40, (ushort)1),
                new NodeIdentifier(3u, (ushort)2, (ushort)1), new NodeIdentifier("Tag", 1),
                new NodeIdentifier(guid, 1), new NodeIdentifier(new byte[] { 1, 2, 3 }, 1)
            };
            Assert.Equal(17u, ids[0].Numeric32Identifier);
            Assert.Equal(1UL << 40, ids[1].Numeric64Identifier);
            Assert.Equal(3u, ids[2].ObjectIdentifier);
            Assert.Equal((ushort)2, ids[2].PropertyIdentifier);
            Assert.Equal("Tag", ids[3].StringIdentifier);
            Assert.Equal(guid, ids[4].GuidIdentifier);
            Assert.Equal(new byte[] { 1, 2, 3 }, ids[5].GetByteArrayIdentifier());
            // An accessor for a form the id does not hold throws InvalidOperationException instead
            // of returning a default.
            Assert.Throws<InvalidOperationException>(() => ids[3].Numeric32Identifier);
            Assert.Throws<InvalidOperationException>(() => ids[0].StringIdentifier);
            Assert.Throws<InvalidOperationException>(() => ids[1].ObjectIdentifier);
            Assert.Throws<InvalidOperationException>(() => ids[0].GetByteArrayIdentifier());

            // A separate array with equal bytes: ==, Equals(object) and the hash must compare
            // contents, not the array reference.
            var copy = new NodeIdentifier(new byte[] { 1, 2, 3 }, 1);
            Assert.True(ids[5] == copy && ids[5].Equals((object)copy) && ids[5].GetHashCode() == copy.GetHashCode());
            // The same number in another namespace is a different id.
            Assert.NotEqual(ids[0], new NodeIdentifier(17u, (ushort)1));
            // IsNull is true both for a default-constructed id and for a null reference.
            Assert.True(NodeIdentifier.IsNull(new NodeIdentifier()) && NodeIdentifier.IsNull(null));
            Assert.Equal("Numeric32, ns=2, val=17", ids[0].ToString());
            // Only the namespace changes: (3, property 2, ns 1) becomes (3, property 2, ns 5).
            Assert.Equal(new NodeIdentifier(3u, (ushort)2, (ushort)5), ids[2].ToNamespace(5));

            // Each form must round-trip through XmlSerializer inside TwoIds and through
            // DataContractSerializer on its own.
            foreach (var id in ids)
            {
                var xml = new XmlSerializer(typeof(TwoIds));
                var sw = new StringWriter();
                xml.Serialize(sw, new TwoIds { First = id, Second = ids[0] });
                var back = (TwoIds)xml.Deserialize(new StringReader(sw.ToString()));
                Assert.Equal(id, back.First);
                Assert.Equal(ids[0], back.Second);

                var dcs = new DataContractSerializer(typeof(NodeIdentifier));
                var ms = new MemoryStream();
                dcs.WriteObject(ms, id);
                ms.Position = 0;
                Assert.Equal(id, dcs.ReadObject(ms));
            }

            // ReadXml consumes its element, whether empty or not, so the reader stands on the next one.
            var reader = XmlReader.Create(new StringReader("<r><a ns='1' type='String' value='x'></a><b/></r>"));
            reader.ReadToDescendant("a");
            var read = new NodeIdentifier();
            read.ReadXml(reader);
            Assert.Equal(new NodeIdentifier("x", 1), read);
            Assert.Equal("b", reader.LocalName);

            // The byte encoding is only for the object/property form; the numeric ids[0] throws at
            // the end.
            byte[] encoded = ids[2].EncodeObjectPropertyIdentifier();
            Assert.True(NodeIdentifier.TryDecodeObjectPropertyIdentifier(encoded, 1, out var decoded));
            Assert.Equal(ids[2], decoded);
            // Zeroing the byte at index 7 of a valid encoding must make decoding fail, and so must
            // a 7-byte buffer.
            encoded[7] = 0;
            Assert.False(NodeIdentifier.TryDecodeObjectPropertyIdentifier(encoded, 1, out decoded));
            // On failure the out value is the shared NodeIdentifier.Null instance, not a new empty
            // id.
            Assert.Same(NodeIdentifier.Null, decoded);
            Assert.False(NodeIdentifier.TryDecodeObjectPropertyIdentifier(new byte[7], 1, out decoded));
            Assert.Same(NodeIdentifier.Null, decoded);
            Assert.Throws<InvalidOperationException>(() => ids[0].EncodeObjectPropertyIdentifier());
        }

        [Fact]
        public void J02_HierarchicalIds_Append_Parts_And_Root()
        {
            var parent = new NodeIdentifier(7u, (ushort)1);
            var child = new NodeIdentifier(9u, (ushort)2, (ushort)1);
            // Append takes either an id or a bare number; the bare 11 comes back from Parts as
            // numeric 11 in namespace 1.
            var id = parent.Append(child).Append(11u);

            Assert.True(id.IsEncodedAsHierarchical());
            Assert.Equal(new[] { parent, child, new NodeIdentifier(11u, (ushort)1) }, id.Parts().ToArray());
            // The root of a hierarchical id is its first part. For the object/property id (9,
            // property 2, ns 1) the root is the object alone, (9, ns 1). A plain id is its own
            // root and comes back as the same instance.
            Assert.Equal(parent, id.GetRoot());
            Assert.Equal(new NodeIdentifier(9u, (ushort)1), child.GetRoot());
            Assert.Same(parent, parent.GetRoot());

            // A byte-array id that does not decode is not hierarchical and has no parts.
            var bad = new NodeIdentifier(new byte[] { 9, 0, 0, 0, 0 }, 1);
            // Neither a byte array that does not decode nor a plain numeric id counts as
            // hierarchical.
            Assert.False(bad.IsEncodedAsHierarchical());
            Assert.False(parent.IsEncodedAsHierarchical());
            // ToList forces enumeration, so the throw is seen even if Parts defers its work.
            Assert.Throws<InvalidOperationException>(() => bad.Parts().ToList());
            Assert.Throws<InvalidOperationException>(() => parent.Parts().ToList());
        }

        [Fact]
        public void J03_Variant_FromObject_And_Byte_Round_Trip()
        {
            // One value per supported type plus each NodeIdentifier form; the byte round trip must
            // give the same runtime type back, so byte 200 stays a byte and is not widened.
            var values = new object[]
            {
                true, (byte)200, -5, long.MinValue, 2.5, new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc),
                Guid.NewGuid(), "text ä", new byte[] { 0, 255 }, new NodeIdentifier(1u, (ushort)1),
                new NodeIdentifier(3u, (ushort)4, (ushort)2), new NodeIdentifier(UInt64.MaxValue, (ushort)3),
                new NodeIdentifier("s", 0), new NodeIdentifier(Guid.NewGuid(), 5), new NodeIdentifier(new byte[] { 4 }, 6)
            };

            foreach (var value in values)
            {
                var variant = Variant.FromObject(value);
                Assert.Equal(value, variant.Value);
                var back = VariantSerializationHelpers.GetVariant(VariantSerializationHelpers.GetBytes(variant));
                Assert.Equal(value.GetType(), back.Value.GetType());
                Assert.Equal(value, back.Value);
            }

            // null maps to the shared Variant.Null, and so does decoding the bytes of
            // Variant.Null. A variant holding a null string decodes to a null Value.
            Assert.Same(Variant.Null, Variant.FromObject(null));
            Assert.Same(Variant.Null, VariantSerializationHelpers.GetVariant(VariantSerializationHelpers.GetBytes(Variant.Null)));
            Assert.Null(VariantSerializationHelpers.GetVariant(VariantSerializationHelpers.GetBytes(new Variant((string)null))).Value);
            // A float and an enum value are rejected with ArgumentException, and decoding the
            // one-byte input { 99 } throws InvalidOperationException.
            Assert.Throws<ArgumentException>(() => Variant.FromObject(1.5f));
            Assert.Throws<ArgumentException>(() => Variant.FromObject(NodeClass.Object));
            Assert.Throws<InvalidOperationException>(() => VariantSerializationHelpers.GetVariant(new byte[] { 99 }));
        }

        [Fact]
        public void J04_NodeSet_Remaps_Namespaces()
        {
            // In the source table, index 1 is urn:a, 2 is urn:b and 3 is the server URI.
            var source = new TestNamespaceManager("urn:0", "urn:a", "urn:b", "urn:x:melvonor:EpmServer");
            var ids = new[] { new NodeIdentifier(1u, (ushort)1), new NodeIdentifier("b", 2), new NodeIdentifier(3u, (ushort)3) };

            string xml = new SerializableNodeSet(ids, source).ToXml();

            // Unknown URIs are appended; a URI ending in :melvonor:EpmServer maps to LocalServer (1).
            var target = new TestNamespaceManager("urn:0", "urn:y:melvonor:EpmServer", "urn:b");
            // (1, ns 1 = urn:a) is not in the target, so urn:a is appended as index 3. ('b', ns 2
            // = urn:b) keeps index 2. (3, ns 3) has the server URI and maps to 1, yet that URI is
            // still appended as index 4.
            var nodes = SerializableNodeSet.FromXml(xml).GetNodes(target).ToArray();
            Assert.Equal(new[] { new NodeIdentifier(1u, (ushort)3), new NodeIdentifier("b", 2), new NodeIdentifier(3u, (ushort)1) }, nodes);
            Assert.Equal(new[] { "urn:0", "urn:y:melvonor:EpmServer", "urn:b", "urn:a", "urn:x:melvonor:EpmServer" }, target.Uris);
        }

        [Fact]
        public void J09_Nodes_Browse_Attributes_Children_And_Calls()
        {
            var registry = new TestRegistry();
            var id = new NodeIdentifier(100u, (ushort)1);
            var folder = new NodeIdentifier(200u, (ushort)1);
            // The supertype holds the Speed property in namespace 2; the derived type has no
            // children of its own.
            var superType = new TestType(registry, new NodeIdentifier(2u, (ushort)2), null);
            superType.Children.Add(new SimplePropertyNode(registry, new QualifiedName("Speed", 2), new NodeIdentifier("Speed", 2), DataTypeIds.Argument, ValueRanks.Scalar, 42));
            var type = new TestType(registry, new NodeIdentifier(3u, (ushort)2), superType);
            var node = new TestObject(registry, id, type) { DisplayName = "Pump" };
            // The registry holds an inverse Organizes reference from the object to the folder; the
            // object itself adds a HasComponent reference to ChildId.
            registry.AddReference(id, folder, ReferenceTypeIds.Organizes, true);
            // Marking the object as a notifier is what makes its EventNotifier attribute read
            // SubscribeToEvents.
            registry.Notifiers.Add(id);

            // Registry references first, then the node's own; HasComponent is a hierarchical reference.
            Reference[] all = node.Browse(BrowseDirection.Both, NodeIdentifier.Null, false).ToArray();
            Assert.Equal(new[] { folder, TestObject.ChildId }, all.Select(r => r.TargetId));
            Assert.True(all[0].IsInverse);
            // With subtypes, HasComponent matches HierarchicalReferences; without them only an
            // exact type matches. HasOrderedComponent is narrower than HasComponent, so it finds
            // nothing. The inverse match is the registry's Organizes reference.
            Assert.Single(node.Browse(BrowseDirection.Forward, ReferenceTypeIds.HierarchicalReferences, true));
            Assert.Empty(node.Browse(BrowseDirection.Forward, ReferenceTypeIds.HierarchicalReferences, false));
            Assert.Empty(node.Browse(BrowseDirection.Forward, ReferenceTypeIds.HasOrderedComponent, true));
            Assert.Single(node.Browse(BrowseDirection.Inverse, ReferenceTypeIds.HierarchicalReferences, true));

            // BrowseName reads back as 'Pump' in the node's namespace 1, Description as empty text
            // and WriteMask as 0.
            Assert.Equal(id, node.ReadAttribute(NodeAttribute.NodeId).Value);
            Assert.Equal(NodeClass.Object, node.ReadAttribute(NodeAttribute.NodeClass).Value);
            Assert.Equal(new QualifiedName("Pump", 1), node.ReadAttribute(NodeAttribute.BrowseName).Value);
            Assert.Equal(new LocalizedText("Pump"), node.ReadAttribute(NodeAttribute.DisplayName).Value);
            Assert.Equal(new LocalizedText(""), node.ReadAttribute(NodeAttribute.Description).Value);
            Assert.Equal(0u, node.ReadAttribute(NodeAttribute.WriteMask).Value);
            Assert.Equal(EventNotifiers.SubscribeToEvents, node.ReadAttribute(NodeAttribute.EventNotifier).Value);
            Assert.Equal(AccessLevels.CurrentRead, node.ReadAttribute(NodeAttribute.UserAccessLevel).Value);
            // An object has no Value attribute and DisplayName cannot be written here; both raise
            // BadAttributeException.
            Assert.Throws<BadAttributeException>(() => node.ReadAttribute(NodeAttribute.Value));
            Assert.Throws<BadAttributeException>(() => node.WriteAttribute(NodeAttribute.DisplayName, new DataValue("x")));
            NodeMetadata metadata = node.GetMetadata();
            Assert.Equal(id, metadata.NodeId);
            Assert.Equal("Pump", metadata.DisplayName.Text);
            Assert.Equal(EventNotifiers.SubscribeToEvents, metadata.EventNotifier);

            // Children resolve through the type, then its supertypes, in the type's namespace.
            var speed = (INode)node.GetChild(new NodeIdentifier("Speed", 0));
            // The property returns the value it was built with. It reads as CurrentRead, with
            // AccessLevelEx 1 and EventNotifier 0.
            Assert.Equal(42, speed.ReadAttribute(NodeAttribute.Value).Value);
            Assert.Equal(AccessLevels.CurrentRead, speed.ReadAttribute(NodeAttribute.UserAccessLevel).Value);
            Assert.Equal(1u, speed.ReadAttribute(NodeAttribute.AccessLevelEx).Value);
            Assert.Equal((byte)0, speed.ReadAttribute(NodeAttribute.EventNotifier).Value);
            // A name missing from the whole type chain gives null, not an exception.
            Assert.Null(node.GetChild(new NodeIdentifier("Other", 0)));
            // Asked on the type directly, the lookup reaches the supertype only when the flag is
            // true; with false, the type's empty Children give null.
            Assert.Same(speed, type.GetChild(new NodeIdentifier("Speed", 2), true));
            Assert.Null(type.GetChild(new NodeIdentifier("Speed", 2), false));
            // The derived type has no children of its own, so the single reference here comes from
            // the supertype's Speed.
            Assert.Single(type.BrowseWithSubtypes(BrowseDirection.Forward, NodeIdentifier.Null, false));

            // TestMethod doubles its first argument: 2 gives 4.
            var method = new TestMethod(registry, new NodeIdentifier(5u, (ushort)1));
            CallResult result = method.Call(node, new object[] { 2 });
            Assert.Equal(new object[] { 4 }, result.OutputArguments);

            // After Dispose, reading an attribute, enumerating a browse and getting metadata each
            // throw ObjectDisposedException.
            node.Dispose();
            Assert.Throws<ObjectDisposedException>(() => node.ReadAttribute(NodeAttribute.NodeId));
            Assert.Throws<ObjectDisposedException>(() => node.Browse(BrowseDirection.Both, NodeIdentifier.Null, false).ToList());
            Assert.Throws<ObjectDisposedException>(() => node.GetMetadata());
        }

        [Fact]
        public void J10_ReferenceTypes_Follow_The_Standard_Tree()
        {
            // IsDerivedFrom walks the standard reference type tree; an id outside the tree still
            // derives from References, the root.
            var h = ReferenceHierarchy.Instance;
            Assert.True(h.IsDerivedFrom(ReferenceTypeIds.HasOrderedComponent, ReferenceTypeIds.HierarchicalReferences));
            Assert.True(h.IsDerivedFrom(ReferenceTypeIds.HasNotifier, ReferenceTypeIds.HasEventSource));
            Assert.True(h.IsDerivedFrom(ReferenceTypeIds.AlwaysGeneratesEvent, ReferenceTypeIds.NonHierarchicalReferences));
            Assert.True(h.IsDerivedFrom(new NodeIdentifier(999u, (ushort)1), ReferenceTypeIds.References));
            // Derivation runs one way only: a parent is not derived from its child or from a
            // sibling, and HasTypeDefinition is not hierarchical.
            Assert.False(h.IsDerivedFrom(ReferenceTypeIds.HasComponent, ReferenceTypeIds.HasOrderedComponent));
            Assert.False(h.IsDerivedFrom(ReferenceTypeIds.HasProperty, ReferenceTypeIds.HasComponent));
            Assert.False(h.IsDerivedFrom(ReferenceTypeIds.HasTypeDefinition, ReferenceTypeIds.HierarchicalReferences));
        }

        [Fact]
        public void J11_Status_And_Exceptions_Keep_Their_Status()
        {
            Assert.True(Status.IsGood(Status.Good) && !Status.IsBad(Status.Good));
            Assert.True(Status.IsBad(Status.BadInvalidArgument) && Status.IsNotGood(Status.BadInvalidArgument));
            Assert.True(Status.IsUncertain(0x40000000u) && !Status.IsBad(0x40000000u) && Status.IsNotUncertain(Status.Good));

            // Paired by index with statuses: after a BinaryFormatter round trip, each exception
            // must keep its type, its status and its message.
            var exceptions = new StatusException[]
            {
                new BadAttributeException("a"), new BadBrowseNameDuplicatedException(), new BadDuplicateReferenceNotAllowedException("d"),
                new BadHistoryOperationUnsupportedException("h", new Exception()), new BadServiceResultException(Status.BadEventIdUnknown),
                new BadInvalidArgumentException("bad", "limit"), new StatusException("s", new Status(0x80010000u))
            };
            var statuses = new[]
            {
                Status.BadAttributeIdInvalid, Status.BadBrowseNameDuplicated, Status.BadDuplicateReferenceNotAllowed,
                Status.BadHistoryOperationUnsupported, Status.BadEventIdUnknown, Status.BadInvalidArgument, new Status(0x80010000u)
            };

            for (int i = 0; i < exceptions.Length; i++)
            {
                var formatter = new BinaryFormatter();
                var ms = new MemoryStream();
                formatter.Serialize(ms, exceptions[i]);
                ms.Position = 0;
                var back = (StatusException)formatter.Deserialize(ms);
                Assert.Equal(exceptions[i].GetType(), back.GetType());
                Assert.Equal(statuses[i], exceptions[i].Status);
                Assert.Equal(statuses[i], back.Status);
                Assert.Equal(exceptions[i].Message, back.Message);
            }

            // ParameterName survives apart from the message.
            Assert.Equal("limit", ((BadInvalidArgumentException)exceptions[5]).ParameterName);
        }

        [Fact]
        public void J12_TypeDescriptions_Reject_And_Keep()
        {
            var name = new QualifiedName("Speed", 1);
            var id = new NodeIdentifier(1u, (ushort)1);
            var type = new TypeConfiguration(NodeClass.ObjectType, new QualifiedName("PumpType", 1)) { BaseType = id, IsAbstract = true };
            type.Properties.Add(new PropertyConfiguration(id, DataTypeIds.Argument, name));
            type.Methods.Add(new MethodConfiguration(id, name));
            type.Components.Add(new ComponentConfiguration(id, name));
            type.Events.Add(new EventConfiguration(name));
            // With no node id set, a type description reports the shared NodeIdentifier.Null
            // instance.
            Assert.Same(NodeIdentifier.Null, type.NodeId);
            Assert.Equal(name, type.Properties[0].Name);
            Assert.Equal(DataTypeIds.Argument, type.Properties[0].DataTypeId);
            Assert.Equal(name, type.Methods.Single().Name);
            Assert.Equal(id, type.Components.Single().NodeId);
            Assert.Equal(name, type.Events.Single().Name);
            Assert.Equal(typeof(int), new ParameterConfiguration("p", typeof(int)) { IsOptional = true }.Type);

            // Each configuration constructor rejects a null name; ParameterConfiguration also
            // rejects a null type.
            Assert.Throws<ArgumentNullException>(() => new PropertyConfiguration(id, id, null));
            Assert.Throws<ArgumentNullException>(() => new MethodConfiguration(id, null));
            Assert.Throws<ArgumentNullException>(() => new ComponentConfiguration(id, null));
            Assert.Throws<ArgumentNullException>(() => new EventConfiguration(null));
            Assert.Throws<ArgumentNullException>(() => new ParameterConfiguration(null, typeof(int)));
            Assert.Throws<ArgumentNullException>(() => new ParameterConfiguration("p", null));

            // Built from name, type and description, an Argument defaults to a scalar with no
            // array dimensions, and all three values survive DataContractSerializer.
            var argument = new Argument("Limit", DataTypeIds.Argument, "the limit");
            Assert.Equal(ValueRanks.Scalar, argument.ValueRank);
            Assert.Empty(argument.ArrayDimensions);
            var dcs = new DataContractSerializer(typeof(Argument));
            var ms = new MemoryStream();
            dcs.WriteObject(ms, argument);
            ms.Position = 0;
            var back = (Argument)dcs.ReadObject(ms);
            Assert.Equal("Limit", back.Name);
            Assert.Equal(DataTypeIds.Argument, back.DataType);
            Assert.Equal("the limit", back.Description.Text);
        }

        /// <summary>
        /// Object node for J09: forward browse yields one HasComponent to ChildId when the
        /// requested type allows it, and children are looked up through its type.
        /// </summary>
        private sealed class TestObject : BaseHierarchicalNode
        {
            public static readonly NodeIdentifier ChildId = new NodeIdentifier(101u, (ushort)1);
            private readonly ITypeNode m_type;

            public TestObject(INodeRegistry registry, NodeIdentifier nodeId, ITypeNode type) : base(registry, nodeId)
            {
                m_type = type;
            }

            public override NodeClass NodeClass => NodeClass.Object;

            protected override IEnumerable<Reference> OnBrowseForward(NodeIdentifier referenceTypeId, bool includeSubtypes)
            {
                // IsRequired matches HasComponent against the requested type; J09 shows
                // HierarchicalReferences with subtypes matches and HasOrderedComponent does not.
                if (IsRequired(referenceTypeId, ReferenceTypeIds.HasComponent, includeSubtypes))
                {
                    yield return new Reference(NodeId, ChildId, ReferenceTypeIds.HasComponent, false);
                }
            }

            protected override INode OnGetChild(NodeIdentifier nodeId)
            {
                // J09 asks with namespace 0 and gets the supertype's Speed in namespace 2, so the
                // lookup moves to the type's namespace.
                return GetChildNodeFromType(m_type, nodeId);
            }
        }

        /// <summary>
        /// Type node whose Children are the properties it declares, found by exact NodeId.
        /// </summary>
        private sealed class TestType : BaseHierarchicalNode, ITypeNode
        {
            public readonly List<INode> Children = new List<INode>();

            public TestType(INodeRegistry registry, NodeIdentifier nodeId, ITypeNode superType) : base(registry, nodeId)
            {
                SuperType = superType;
            }

            public ITypeNode SuperType { get; }

            public override NodeClass NodeClass => NodeClass.ObjectType;

            protected override IEnumerable<Reference> OnBrowseForward(NodeIdentifier referenceTypeId, bool includeSubtypes)
            {
                // Ignores both filter arguments: every child comes back as a forward HasProperty
                // reference, whatever was asked for.
                return Children.Select(c => new Reference(NodeId, c.NodeId, ReferenceTypeIds.HasProperty, false));
            }

            protected override INode OnGetChild(NodeIdentifier nodeId)
            {
                return Children.FirstOrDefault(c => c.NodeId == nodeId);
            }
        }

        private sealed class TestMethod : BaseMethodNode
        {
            public TestMethod(INodeRegistry registry, NodeIdentifier nodeId) : base(registry, nodeId) { }

            public override NodeClass NodeClass => NodeClass.Method;

            protected override CallResult OnCall(INode node, object[] inputArguments)
            {
                // Expects an int first argument and returns it doubled with Good status.
                return new CallResult(Status.Good, new object[] { (int)inputArguments[0] * 2 });
            }

            protected override INode OnGetChild(NodeIdentifier nodeId)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// A small registry as a caller of the library gives one: nodes and references in memory.
    /// </summary>
    internal sealed class TestRegistry : INodeRegistry, IEventManager
    {
        /// <summary>
        /// Keyed by NodeId, so AddNode throws on a duplicate id, as Dictionary.Add does.
        /// </summary>
        private readonly Dictionary<NodeIdentifier, INode> m_nodes = new Dictionary<NodeIdentifier, INode>();
        /// <summary>
        /// Stored as directed records: Browse reads only records whose source is the browsed node,
        /// so an inverse reference is stored on the node that browses it.
        /// </summary>
        private readonly List<Reference> m_references = new List<Reference>();

        public readonly HashSet<NodeIdentifier> Notifiers = new HashSet<NodeIdentifier>();
        public readonly HashSet<NodeIdentifier> EventSources = new HashSet<NodeIdentifier>();

        public IEventManager EventManager => this;

        public INamespaceManager NamespaceManager { get; } = new TestNamespaceManager("http://opcfoundation.org/UA/", "urn:test:melvonor:EpmServer");

        /// <summary>
        /// Empty add and remove: subscribing has no effect and the event is never raised.
        /// </summary>
        public event EventHandler<ReferenceTypeRegisteredEventArgs> ReferenceTypeRegistered { add { } remove { } }

        public event EventHandler<NodesRemovedEventArgs> NodesRemoved;

        public event EventHandler<NodesAddedEventArgs> NodesAdded { add { } remove { } }

        public void AddNode(INode node) => m_nodes.Add(node.NodeId, node);

        public void RemoveNode(NodeIdentifier nodeId, bool deleteTargetReferences) => RemoveNodes(new[] { nodeId }, deleteTargetReferences);

        public void RemoveNodes(IEnumerable<NodeIdentifier> nodeIdentities, bool deleteTargetReferences)
        {
            // Where with m_nodes.Remove removes each id that exists and keeps only those. ToArray
            // runs the removals now, before the references are filtered.
            var removed = nodeIdentities.Where(m_nodes.Remove).ToArray();
            // References from a removed node always go; references into one go only with
            // deleteTargetReferences.
            m_references.RemoveAll(r => removed.Contains(r.SourceId) || (deleteTargetReferences && removed.Contains(r.TargetId)));
            // Raised even when nothing was removed, with an empty array.
            NodesRemoved?.Invoke(this, new NodesRemovedEventArgs(removed));
        }

        public INode GetNode(NodeIdentifier nodeId) => m_nodes.TryGetValue(nodeId, out var node) ? node : null;

        public IInstanceNode Create(NodeIdentifier typeId, NodeIdentifier instanceId, params object[] inputArguments) => throw new NotSupportedException();

        public void AddReference(NodeIdentifier sourceId, NodeIdentifier targetId, NodeIdentifier referenceTypeId, bool isInverse)
            => m_references.Add(new Reference(sourceId, targetId, referenceTypeId, isInverse));

        public void RemoveReference(NodeIdentifier sourceId, NodeIdentifier targetId, NodeIdentifier referenceTypeId, bool isInverse)
            => m_references.RemoveAll(r => r.SourceId == sourceId && r.TargetId == targetId && r.ReferenceTypeId == referenceTypeId && r.IsInverse == isInverse);

        public IEnumerable<Reference> Browse(NodeIdentifier nodeToBrowse, BrowseDirection browseDirection, NodeIdentifier referenceTypeId, bool includeSubtypes)
        {
            // Both takes every direction, Forward takes records that are not inverse and Inverse
            // takes inverse ones. A null reference type matches all; otherwise the type must match
            // exactly or, with includeSubtypes, derive from the one asked for. In J09, Inverse
            // with HierarchicalReferences picks the Organizes record.
            return m_references.Where(r => r.SourceId == nodeToBrowse
                && (browseDirection == BrowseDirection.Both || r.IsInverse == (browseDirection == BrowseDirection.Inverse))
                && (NodeIdentifier.IsNull(referenceTypeId) || r.ReferenceTypeId == referenceTypeId
                    || (includeSubtypes && ReferenceHierarchy.Instance.IsDerivedFrom(r.ReferenceTypeId, referenceTypeId))));
        }

        public bool IsNotifier(NodeIdentifier nodeId) => Notifiers.Contains(nodeId);

        public bool IsEventSource(NodeIdentifier nodeId) => EventSources.Contains(nodeId);
    }

    /// <summary>
    /// A namespace table as a caller of the library gives one.
    /// </summary>
    internal sealed class TestNamespaceManager : INamespaceManager
    {
        /// <summary>
        /// A URI's position in the list is its namespace index.
        /// </summary>
        public readonly List<string> Uris;

        public TestNamespaceManager(params string[] uris)
        {
            Uris = uris.ToList();
        }

        /// <summary>
        /// Indexes the list directly, so an index past the end throws ArgumentOutOfRangeException.
        /// </summary>
        public string GetNamespaceUri(ushort namespaceIndex) => Uris[namespaceIndex];

        public ushort GetOrAppendNamespaceIndex(string namespaceUri)
        {
            // Known URIs keep their index and new ones go at the end; in J04, urn:a gets 3 in the
            // three-URI target table.
            int index = Uris.IndexOf(namespaceUri);

            if (index < 0)
            {
                index = Uris.Count;
                Uris.Add(namespaceUri);
            }

            return (ushort)index;
        }
    }
}
