/*
 * Exercises the shared Epm library through xUnit facts covering several areas: permission key
 * mapping and profiles, node factories, comparers and ids, EpmFormatter and data-contract XML
 * round trips, record Get/Set/Clone helpers, exception serialization, installation commands and a
 * set of small helpers. Each fact builds its inputs in place and asserts on the library's results,
 * so the facts share no state and can run in any order. Private nested types supply the
 * collaborators the library expects. A wizard container records the cancel caption. An
 * installation command drives the progress, log and cancel paths. Small classes are decorated for
 * attribute lookup and formatter members.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;
using Melvonor.Epm.AddressSpaceModel;
using Melvonor.Epm.Common;
using Melvonor.Epm.Common.Wizard;
using Xunit;
using DataValue = Melvonor.Epm.Common.DataValue;

namespace Melvonor.Epm.Tests
{
    public class CommonTests
    {
        [Fact]
        public void J25_Permissions_MapBothWays_And_Profiles()
        {
            // Expanding the Administrator profile into permission keys must produce no duplicate
            // key. Mapping those keys back must give the same flags, so the two MapPermissions
            // overloads undo each other for this profile.
            IList<string> keys = EpmPermissionsHelper.MapPermissions(EpmPermissionProfiles.Administrator);
            Assert.Equal(keys.Distinct().Count(), keys.Count);
            Assert.Equal(EpmPermissionProfiles.Administrator, EpmPermissionsHelper.MapPermissions(keys));
            // With both exact keys, "TAG.READ" plus "TAG.UPDATE", the result is the read and write
            // data-object flags combined.
            Assert.Equal(EpmPermissions.DataObjectsRead | EpmPermissions.DataObjectsWrite,
                EpmPermissionsHelper.MapPermissions(new List<string> { "TAG.READ", "TAG.UPDATE" }));
            // Pins the literal values of the profile strings and engine constants. Assert.Same
            // requires AdminUserData to hand back one shared instance on every read rather than a
            // new object.
            Assert.Equal("view_and_write", EpmPermissionProfileStrings.ViewAndWrite);
            Assert.Equal("portal_view_only", EpmPermissionProfileStrings.PortalViewOnly);
            Assert.Equal("sa", EpmEngineConstants.AdminUserName);
            Assert.Equal("AdminGroup", EpmEngineConstants.AdminGroupData.Name);
            Assert.Same(EpmEngineConstants.AdminUserData, EpmEngineConstants.AdminUserData);
        }

        [Fact]
        public void Permissions_GrantsNeedTheirPrerequisites()
        {
            // Write without read, and interface servers without full data objects, grant nothing.
            Assert.Equal(EpmPermissions.None, EpmPermissionsHelper.MapPermissions(new List<string> { "TAG.UPDATE" }));
            // Read survives on its own while the two COLL keys add nothing, because only read and
            // not full data-object rights is present.
            Assert.Equal(EpmPermissions.DataObjectsRead,
                EpmPermissionsHelper.MapPermissions(new List<string> { "TAG.READ", "COLL.ADM", "COLL.LIST" }));
            // Key matching is case-sensitive, so lowercase "tag.read" grants nothing.
            Assert.Equal(EpmPermissions.None, EpmPermissionsHelper.MapPermissions(new List<string> { "tag.read" }));
        }

        [Fact]
        public void J26_EpmNodes_Factories_References_Comparers_Ids()
        {
            // An object created with a fixed node id needs no temporary id; it still counts as new
            // and starts not dirty.
            EpmNode withId = EpmNode.CreateObject("b", "d", "Disp", 1, new EpmNodeId(500), null, null, true, false);
            // A method created without a node id gets a TempNodeId instead, which the reference
            // below uses to point at it.
            EpmNode temp = EpmNode.CreateMethod("m", null, "M", true, false, null, null, null, false, false);
            Assert.Equal(NodeClass.Object, withId.NodeClass);
            Assert.Null(withId.TempNodeId);
            Assert.True(withId.IsNew);
            Assert.False(withId.IsDirty);
            Assert.True(temp.TempNodeId.HasValue);
            Assert.Null(temp.NodeId);
            // An empty browse name is rejected with ArgumentNullException, not only a null one.
            Assert.Throws<ArgumentNullException>(() => EpmNode.CreateDataType("", null, "x", false, null, null, null, false, false));

            // The copy constructor keeps id, names and node class, so both nodes print the same
            // text.
            var copy = new EpmNode(withId);
            Assert.Equal(withId.ToString(), copy.ToString());
            EpmNode variable = EpmNode.CreateVariable("v", null, "V", false, null, new EpmNodeId(11), null, new DataValue(3.5), -1, 1, 1, new EpmNodeId(501), null, null, false, false);
            // The attribute-value comparer finds an untouched copy equal. Changing Value from 3.5
            // to 3.6, or changing DisplayName, makes the copy unequal.
            var byValues = new EpmNodeEqualityComparerByAttributeValues();
            var variableCopy = new EpmNode(variable);
            Assert.True(byValues.Equals(variable, variableCopy));
            variableCopy.Value = new DataValue(3.6);
            Assert.False(byValues.Equals(variable, variableCopy));
            variableCopy = new EpmNode(variable) { DisplayName = "Other" };
            Assert.False(byValues.Equals(variable, variableCopy));
            // The node-id comparer still matches copy after its DisplayName changed. A node
            // holding only a temporary id never equals one with a real id.
            copy.DisplayName = "Other";
            Assert.True(new EpmNodeEqualityComparerByNodeId().Equals(withId, copy));
            Assert.False(new EpmNodeEqualityComparerByNodeId().Equals(withId, temp));
            // The browse-name comparer matches a bare node that has only BrowseName "b" set.
            Assert.True(new EpmNodeEqualityComparerByBrowseName().Equals(withId, new EpmNode { BrowseName = "b" }));
            // A default node prints null for its id, empty names and 0 for NodeClass.
            Assert.Equal("NodeId=null;BrowseName=;DisplayName=;NodeClass=0;", new EpmNode().ToString());

            // The reference keeps the source's real id (500). For a target that has only a
            // temporary id, it stores that temp id and leaves TargetNodeId null.
            var reference = new EpmReference(new EpmNodeId(35), withId, temp, true);
            Assert.Equal(new EpmNodeId(500), reference.SourceNodeId);
            Assert.Null(reference.TargetNodeId);
            Assert.Equal(temp.TempNodeId, reference.TempTargetNodeId);
            // A source taken from a bare default node makes the reference constructor throw
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new EpmReference(new EpmNodeId(35), new EpmNode(), temp, true));

            // EpmNodeId orders by its number and compares equal to a plain number.
            // CreateFromNumber maps a null number to EpmNodeId.Null.
            Assert.True(new EpmNodeId(3) < new EpmNodeId(4));
            Assert.True(new EpmNodeId(5) == 5);
            Assert.Equal(new EpmNodeId(42), EpmNodeId.CreateFromNumber(42L));
            Assert.Equal(EpmNodeId.Null, EpmNodeId.CreateFromNumber(null));
            // Property and method ids build their Identifier as "number/name" and
            // "number/method:name". Equality and hashing ignore the name's case, so case-only
            // variants collapse to one HashSet entry. A property id never equals its identifier
            // string.
            Assert.Equal("42/Value", new EpmPropertyNodeId(new EpmNodeId(42), "Value").Identifier);
            Assert.Equal(new EpmPropertyNodeId(new EpmNodeId(42), "VALUE"), new EpmPropertyNodeId(new EpmNodeId(42), "value"));
            Assert.Equal("42/method:Start", new EpmMethodNodeId(new EpmNodeId(42), "Start").Identifier);
            Assert.Single(new HashSet<EpmPropertyNodeId> { new EpmPropertyNodeId(new EpmNodeId(42), "VALUE"), new EpmPropertyNodeId(new EpmNodeId(42), "value") });
            Assert.Single(new HashSet<EpmMethodNodeId> { new EpmMethodNodeId(new EpmNodeId(42), "START"), new EpmMethodNodeId(new EpmNodeId(42), "start") });
            Assert.False(new EpmPropertyNodeId(new EpmNodeId(42), "Value").Equals("42/Value"));

            // A browse description built from just a node id defaults to forward direction, result
            // mask 63 and no reference type filter.
            var browse = new EpmBrowseDescription(new EpmNodeId(7));
            Assert.Equal(EpmBrowseDirection.Forward, browse.BrowseDirection);
            Assert.Equal(63, browse.ResultMask);
            Assert.Null(browse.ReferenceTypeId);

            // Engine error codes translate to node errors: success maps to None, an existing tag
            // to a duplicated browse name, and a missing tag to an invalid browse name.
            Assert.Equal(EpmNodesError.None, EpmNodesErrorHelper.ToEpmNodesError(EpmEngineError.EpmSuccessTrue));
            Assert.Equal(EpmNodesError.BrowseNameDuplicated, EpmNodesErrorHelper.ToEpmNodesError(EpmEngineError.EpmErrorTagAlreadyExists));
            Assert.Equal(EpmNodesError.BrowseNameInvalid, EpmNodesErrorHelper.ToEpmNodesError(EpmEngineError.EpmErrorTagNotFound));
        }

        [Fact]
        public void J26_AttributeComparer_Nulls_And_Hashes()
        {
            var byValues = new EpmNodeEqualityComparerByAttributeValues();
            // A view carries no Value, so a copy must be equal and hash the same. A copy that is
            // given a Value must differ, which shows a null Value is handled on either side.
            EpmNode view = EpmNode.CreateView("v", null, "V", true, 1, new EpmNodeId(600), null, null, false, false);
            Assert.True(byValues.Equals(view, new EpmNode(view)));
            Assert.Equal(byValues.GetHashCode(view), byValues.GetHashCode(new EpmNode(view)));
            Assert.False(byValues.Equals(view, new EpmNode(view) { Value = new DataValue(1) }));

            EpmNode variable = EpmNode.CreateVariable("v", null, "V", false, null, new EpmNodeId(11), null, new DataValue(3.5), -1, 1, 1, new EpmNodeId(601), null, null, false, false);
            // The second variable gets its own new DataValue of 3.5, yet the set keeps one entry,
            // so GetHashCode agrees with Equals for values that are equal but not the same object.
            var set = new HashSet<EpmNode>(byValues) { variable, new EpmNode(variable) { Value = new DataValue(3.5) } };
            Assert.Single(set);
        }

        [Fact]
        public void J27_EpmFormatter_RoundTrip_OfGraphWithNestedObjectsAndCollections()
        {
            // The graph pairs an object with a fixed id and a variable with only a temporary id,
            // linked by one reference. A narrowed NodeAttributesMask adds a further case, so the
            // trip covers nested collections and both id kinds.
            EpmNode obj = EpmNode.CreateObject("Obj", "desc", "Object", 1, new EpmNodeId(501), 3, null, false, true);
            EpmNode variable = EpmNode.CreateVariable("Var", null, "Variable", true, 250.5, new EpmNodeId(11), null, new DataValue("text"), -1, 3, 1, null, null, null, true, true);
            variable.NodeAttributesMask = NodeAttributesMask.BrowseName | NodeAttributesMask.Historizing;
            var graph = new AddNodeHierarchyParameter(
                new EpmNodeCollection { obj, variable },
                new EpmReferenceCollection { new EpmReference(new EpmNodeId(47), obj, variable, true) });

            var formatter = new EpmFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, graph);
            // Rewind so Deserialize reads from the start. The assert after it requires the stream
            // to end exactly where the serialized bytes end.
            stream.Position = 0;
            var back = formatter.Deserialize<AddNodeHierarchyParameter>(stream);

            Assert.Equal(stream.Length, stream.Position);
            var byValues = new EpmNodeEqualityComparerByAttributeValues();
            Assert.Equal(2, back.EpmNodeCollection.Count);
            Assert.Equal(obj.ToString(), back.EpmNodeCollection[0].ToString());
            Assert.Equal(obj.EventNotifier, back.EpmNodeCollection[0].EventNotifier);
            Assert.Equal(obj.UserWriteMask, back.EpmNodeCollection[0].UserWriteMask);
            // The object had no Value and must still have none after the trip.
            Assert.Null(back.EpmNodeCollection[0].Value);
            Assert.True(byValues.Equals(variable, back.EpmNodeCollection[1]));
            Assert.Equal(variable.NodeAttributesMask, back.EpmNodeCollection[1].NodeAttributesMask);
            // IsNew and the temporary id survive, so the reference still names its target by
            // TempTargetNodeId and leaves TargetNodeId null.
            Assert.True(back.EpmNodeCollection[1].IsNew);
            EpmReference reference = Assert.Single(back.EpmReferenceCollection);
            Assert.Equal(new EpmNodeId(501), reference.SourceNodeId);
            Assert.Equal(variable.TempNodeId, reference.TempTargetNodeId);
            Assert.Null(reference.TargetNodeId);
        }

        [Fact]
        public void EpmFormatter_NullGraph_And_TypeWithoutDataContract()
        {
            var formatter = new EpmFormatter();
            var stream = new MemoryStream();
            // A null graph is written in a form that reads back as null.
            formatter.Serialize(stream, null);
            stream.Position = 0;
            Assert.Null(formatter.Deserialize<EpmNode>(stream));
            // Serializing an ErrorData must throw SerializationException.
            Assert.Throws<System.Runtime.Serialization.SerializationException>(
                () => formatter.Serialize(new MemoryStream(), new Melvonor.Epm.Common.Wizard.ErrorData("a", "b")));
        }

        [Fact]
        public void J27_EpmFormatter_Decimal_Member_RoundTrip()
        {
            var formatter = new EpmFormatter();
            var stream = new MemoryStream();
            // A decimal member comes back exactly (19.95 stays 19.95). An int array member makes
            // Serialize throw NotImplementedException.
            formatter.Serialize(stream, new PricedItem { Price = 19.95m });
            stream.Position = 0;
            Assert.Equal(19.95m, formatter.Deserialize<PricedItem>(stream).Price);
            Assert.Throws<NotImplementedException>(() => formatter.Serialize(new MemoryStream(), new PricedItem { Sizes = new[] { 1, 2 } }));
        }

        [Fact]
        public void J28_DataContractXml_And_MachineConfiguration()
        {
            // The PermissionData alias and both flags survive ToXml followed by FromXml.
            var permission = DataContractXmlHelper.FromXml<PermissionData>(
                DataContractXmlHelper.ToXml(new PermissionData("Tags.Edit", true, false)));
            Assert.Equal("Tags.Edit", permission.PermissionAlias);
            Assert.True(permission.Allow);
            Assert.False(permission.Deny);

            // The buffer limit 1024 and sampling interval 30 come back unchanged. A null input
            // yields a buffer limit of 4 * 1024 * 1024 * 1024 = 4294967296. A negative buffer
            // limit is refused in the constructor.
            string xml = MachineConfiguration.Serialize(new MachineConfiguration(1024, 30));
            MachineConfiguration config = MachineConfiguration.Deserialize(xml);
            Assert.Equal(1024, config.BufferLimit);
            Assert.Equal(30, config.StatisticsSamplingInterval);
            Assert.Equal(4L * 1024 * 1024 * 1024, MachineConfiguration.Deserialize(null).BufferLimit);
            Assert.Throws<ArgumentException>(() => new MachineConfiguration(-1, 30));
            // FromXml rejects null text with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => DataContractXmlHelper.FromXml<GroupData>(null));

            // After two XML trips the PropertyId 7 is still written as its own element.
            Assert.Contains("<PropertyId>7</PropertyId>", DataContractXmlHelper.ToXml(DataContractXmlHelper.FromXml<CustomTypePropertySourceData>(
                DataContractXmlHelper.ToXml(new CustomTypePropertySourceData("Description", 7)))));
            // A ServerName set through the static Set accessor and its member-name key is carried
            // through XML.
            var database = new DatabaseConfigData();
            DatabaseConfigData.Set(database, DatabaseConfigData.ServerNameMemberName, "db1");
            Assert.Equal("db1", DataContractXmlHelper.FromXml<DatabaseConfigData>(DataContractXmlHelper.ToXml(database)).ServerName);
        }

        [Fact]
        public void J34_Records_GetSet_Clone_Equals()
        {
            // The static Set converts each value to the member's type. The int 12 reads back as a
            // short, and the string "2" becomes ArchivePeriodType.Month.
            var archive = new ArchiveConfigData();
            ArchiveConfigData.Set(archive, ArchiveConfigData.PathMemberName, "C:\\a");
            ArchiveConfigData.Set(archive, ArchiveConfigData.GrowthCountMemberName, 12);
            ArchiveConfigData.Set(archive, ArchiveConfigData.PeriodTypeMemberName, "2");
            Assert.Equal("C:\\a", ArchiveConfigData.Get(archive, ArchiveConfigData.PathMemberName));
            Assert.Equal((short)12, ArchiveConfigData.Get(archive, ArchiveConfigData.GrowthCountMemberName));
            Assert.Equal(ArchivePeriodType.Month, archive.PeriodType);
            // Clone gives an equal copy with the same hash. Changing MaxSize on the clone breaks
            // equality, so Equals takes MaxSize into account.
            var clone = (ArchiveConfigData)archive.Clone();
            Assert.Equal(archive, clone);
            Assert.Equal(archive.GetHashCode(), clone.GetHashCode());
            clone.MaxSize = 9;
            Assert.NotEqual(archive, clone);
            // An unknown member key (99) throws ArgumentException. 70000 is above the short
            // maximum of 32767 for GrowthCount, so it throws OverflowException.
            Assert.Throws<ArgumentException>(() => ArchiveConfigData.Get(archive, 99));
            Assert.Throws<OverflowException>(() => ArchiveConfigData.Set(archive, ArchiveConfigData.GrowthCountMemberName, 70000));

            // CollectorData follows the same Get/Set and Clone pattern, keyed by member-name
            // constants.
            var collector = new CollectorData(new EpmNodeId(9), "Coll");
            CollectorData.Set(collector, CollectorData.PublishingIntervalMemberName, 250);
            Assert.Equal(250, CollectorData.Get(collector, CollectorData.PublishingIntervalMemberName));
            Assert.Equal(collector, collector.Clone());

            // For each further record, Clone keeps the hash code after an id, numeric or string
            // member has been set.
            var backup = new BackupConfigData { Path = "b", TriggerId = new EpmNodeId(8) };
            Assert.Equal(backup.GetHashCode(), backup.Clone().GetHashCode());
            var current = new CurrentArchiveData();
            CurrentArchiveData.Set(current, CurrentArchiveData.EstimatedFinalSizeMemberName, 5);
            Assert.Equal(current.GetHashCode(), current.Clone().GetHashCode());
            var database = new DatabaseConfigData();
            DatabaseConfigData.Set(database, DatabaseConfigData.ServerNameMemberName, "db1");
            Assert.Equal(database.GetHashCode(), database.Clone().GetHashCode());
        }

        [Fact]
        public void J35_Exceptions_KeepTheirCodes_ThroughBinarySerialization()
        {
            // Error codes, the collector message, result lists and the unknown tag must all
            // survive a BinaryFormatter round trip.
            Assert.Equal(EpmEngineError.EpmErrorTagNotFound,
                RoundTrip(new EpmEngineException("x", EpmEngineError.EpmErrorTagNotFound)).EpmEngineError);
            Assert.Equal(EpmServerError.InvalidArgument,
                RoundTrip(new EpmServerException("x", EpmServerError.InvalidArgument)).Error);
            CollectorException collector = RoundTrip(new CollectorException("Read failed", CollectorError.InvalidArgument));
            Assert.Equal(CollectorError.InvalidArgument, collector.Error);
            // Given an error, CollectorException appends it to the message, as in "Read failed,
            // Error: InvalidArgument". Without one, the text is left as given.
            Assert.Equal("Read failed, Error: InvalidArgument", collector.Message);
            Assert.Equal("Read failed", new CollectorException("Read failed").Message);
            var manager = new PropertyManagerException("x");
            manager.Results.Add((PropertyManagerError)1);
            manager.Results.Add((PropertyManagerError)2);
            // Two results are added, so the list contents and order are compared after the trip.
            Assert.Equal(manager.Results, RoundTrip(manager).Results);
            Assert.Equal("T1", RoundTrip(new EpmExtensionUnknownTagException("T1")).Tag);
            // Built from a code alone, an EpmEngineException uses the enum member name as its
            // message.
            Assert.Equal("EpmErrorTagNotFound", new EpmEngineException(EpmEngineError.EpmErrorTagNotFound).Message);
        }

        /// <summary>
        /// Writes the exception to a memory stream with BinaryFormatter, rewinds and reads it back.
        /// The cast to T fails if a different type comes back.
        /// </summary>
        private static T RoundTrip<T>(T exception) where T : Exception
        {
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, exception);
            stream.Position = 0;
            return (T)formatter.Deserialize(stream);
        }

        /// <summary>
        /// Wizard double that stores the caption passed to OnCancel and always answers true, so a
        /// command that asks the user always goes on to its cancel branch.
        /// </summary>
        private sealed class CancelContainer : IWizardContainer
        {
            public ILocalizableText Caption;

            public bool OnCancel(ILocalizableText caption, ILocalizableText message)
            {
                Caption = caption;
                return true;
            }
        }

        /// <summary>
        /// Drives the InstallationCommandBase hooks in one Execute. It sets the step and passed
        /// state, reports 50 percent, logs a line, then asks the container whether to cancel and
        /// fails if the answer is yes.
        /// </summary>
        private sealed class TestCommand : InstallationCommandBase
        {
            public TestCommand(IWizardContainer container) : base(container)
            {
            }

            public override void Execute()
            {
                Step = 2;
                Passed = true;
                OnProgressChanged(50, new BypassText("half"));
                AddCommandLog("started");
                if (GetUserCancelResponse(new BypassText("Cancel?"), new BypassText("sure")))
                {
                    OnFailed(new BypassText("cancelled"));
                }
            }
        }

        [Fact]
        public void J36_InstallationCommand_Progress_Failure_Cancel_Log()
        {
            var container = new CancelContainer();
            var command = new TestCommand(container);
            var progress = new List<int>();
            string failure = null;
            // The handlers capture what the base raises, so the asserts can check the single
            // progress report and the failure text.
            command.ProgressChanged += (s, e) => progress.Add(e.PercentComplete);
            command.Failed += (s, e) => failure = e.Message.Text;

            command.Execute();

            Assert.Equal(new[] { 50 }, progress);
            Assert.Equal("cancelled", failure);
            Assert.Equal("Cancel?", container.Caption.Text);
            // Execute set Passed to true before the cancel, so the cancel and failure path must
            // have cleared it.
            Assert.False(command.Passed);
            // The only log entry records the step that was current when it was added, which is 2.
            InstallationLogMessage log = Assert.Single(command.LogMessages);
            Assert.Equal("started", log.Message.Text);
            Assert.Equal(2, log.Step);

            // InstallationErrorData keeps the step and builds Details from the exception chain,
            // outer message first and each message followed by a newline.
            var error = new InstallationErrorData(3, new InvalidOperationException("outer", new Exception("inner")));
            Assert.Equal(3, error.Step);
            Assert.StartsWith("outer\n", error.Details);
            Assert.Contains("\ninner\n", error.Details);
        }

        [Fact]
        public void J37_SmallHelpers()
        {
            // Pins Color ordering: red 200 ranks above red 10, and (0,0,9) ranks above (0,200,0).
            // Equal components compare equal.
            Assert.True(new Color(10, 0, 0) < new Color(200, 0, 0));
            Assert.True(new Color(0, 0, 9) > new Color(0, 200, 0));
            Assert.Equal(new Color(1, 2, 3), new Color(1, 2, 3));

            // EventData pairs field names with values by position, and an unknown name throws
            // ArgumentOutOfRangeException. Clone copies the values, so setting 6 in the clone
            // leaves the original's "A" at 5.
            var ev = new EventData(new EpmNodeId(1), new EpmNodeId(2), new DateTime(2020, 1, 2), new[] { "A", "B" }, new object[] { 5, null });
            Assert.Equal(5, ev.GetFieldValue("A"));
            Assert.Throws<ArgumentOutOfRangeException>(() => ev.GetFieldValue("Z"));
            EventData clone = ev.Clone();
            clone.Values[0] = 6;
            Assert.Equal(5, ev.GetFieldValue("A"));
            // ToString ends with each field written as "name = value," and shows a null value as
            // "(null)".
            Assert.EndsWith("A = 5,B = (null),", ev.ToString());

            // IsNumericType looks through Nullable<int> to its numeric underlying type.
            Assert.True(TypeHelper.IsNumericType(typeof(int?)));
            Assert.False(TypeHelper.IsNumericType(typeof(string)));
            string key;
            // An enum value that has a localization key returns true and hands the key out.
            Assert.True(LocalizableKeyHelper.TryGetKey(GrowthType.Absolute, out key));
            Assert.Equal("ArchiveGrowthTypeAbsolute", key);
            Assert.Equal("4.00.001", new Version(4, 0, 1, 0).ToEpmFormatString());
            // The server data folder path must end with the two nested folder names shown.
            Assert.EndsWith(Path.Combine("Melvonor Software", "EpmServer"), EpmFolder.EpmServerDataFolder);

            // ResultAndPropagate must rethrow the task's own InvalidOperationException, since
            // Assert.Throws rejects an AggregateException wrapper.
            Assert.Throws<InvalidOperationException>(() =>
                Task.Run(new Func<int>(() => { throw new InvalidOperationException(); })).ResultAndPropagate());
            // A token cancelled in advance makes the returned task end as cancelled. ContinueWith
            // reads that state without throwing.
            var cancelled = new CancellationTokenSource();
            cancelled.Cancel();
            Assert.True(Melvonor.Epm.Common.TaskExtensions.ExecuteWithCancellationAsync(() => 1, cancelled.Token).ContinueWith(t => t.IsCanceled).Result);

            System.Runtime.Serialization.DataContractAttribute attribute;
            Type decorated;
            // Reflection does not inherit DataContractAttribute, so the true case shows
            // TryGetCustomAttribute walks base types itself and reports GroupData as the decorated
            // type. With inherit false the derived class alone has none.
            Assert.True(typeof(DerivedGroupData).TryGetCustomAttribute(true, out attribute, out decorated));
            Assert.Equal(typeof(GroupData), decorated);
            Assert.False(typeof(DerivedGroupData).TryGetCustomAttribute(false, out attribute, out decorated));

            Assert.True(new ExternalNodeId(1, IdType.Numeric, 5) == new ExternalNodeId(1, IdType.Numeric, 5));
            Assert.False(new ExternalNodeId(1, IdType.Numeric, 5).Equals(new ExternalNodeId(1, IdType.String, 5)));
            Assert.False(new ExternalNodeId(1, IdType.Numeric, 5) == null);
        }

        /// <summary>
        /// Declares no attribute of its own, so any DataContract found must come from GroupData.
        /// </summary>
        private class DerivedGroupData : GroupData
        {
        }

        [Fact]
        public void J37_TryGetCustomAttribute_Inherited_Attribute()
        {
            System.ComponentModel.DescriptionAttribute attribute;
            Type decorated;
            // Without inheritance the lookup fails and clears both out values. With it, the search
            // climbs past DescribedChild to DescribedBase.
            Assert.False(typeof(DescribedGrandChild).TryGetCustomAttribute(false, out attribute, out decorated));
            Assert.Null(attribute);
            Assert.Null(decorated);
            Assert.True(typeof(DescribedGrandChild).TryGetCustomAttribute(true, out attribute, out decorated));
            Assert.Equal(typeof(DescribedBase), decorated);
        }

        /// <summary>
        /// Only the root of this three-level chain carries the attribute.
        /// </summary>
        [System.ComponentModel.Description("base")]
        private class DescribedBase
        {
        }

        private class DescribedChild : DescribedBase
        {
        }

        private class DescribedGrandChild : DescribedChild
        {
        }

        /// <summary>
        /// Formatter test type: Price checks decimal support and Sizes triggers the array case that
        /// Serialize refuses.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class PricedItem
        {
            [System.Runtime.Serialization.DataMember]
            public decimal Price { get; set; }
            [System.Runtime.Serialization.DataMember]
            public int[] Sizes { get; set; }
        }
    }
}
