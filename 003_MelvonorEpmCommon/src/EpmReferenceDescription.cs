using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml.Serialization;
using Melvonor.Epm.AddressSpaceModel;
namespace Melvonor.Epm.Common
{
        /// <summary>
        /// Every member except NodeId is nullable, so a result can omit the reference type,
        /// direction, class or type definition.
        /// </summary>
        [Serializable]
	[DataContract(Namespace = EpmNamespaces.EpmXsd)]
	public class EpmReferenceDescription
	{
		/// <summary>
		/// Leaves every member at its default: nullable members null and NodeId at its default
		/// value.
		/// </summary>
		public EpmReferenceDescription(
		)
		{}

		/// <summary>
		/// Initializes the object with specific values.
		/// </summary>
		/// <param name="referenceTypeId"></param>
		/// <param name="isForward"></param>
		/// <param name="nodeId"></param>
		/// <param name="browseName"></param>
		/// <param name="displayName"></param>
		/// <param name="nodeClass"></param>
		/// <param name="typeDefinition"></param>
		public EpmReferenceDescription(EpmNodeId? referenceTypeId, bool? isForward, EpmNodeId nodeId, string browseName, string displayName, NodeClass? nodeClass, EpmNodeId? typeDefinition)
		{
			// The values are stored unchecked; nulls are kept as given.
			ReferenceTypeId = referenceTypeId;
			IsForward = isForward;
			NodeId = nodeId;
			BrowseName = browseName;
			DisplayName = displayName;
			NodeClass = nodeClass;
			TypeDefinition = typeDefinition;
		}

		/// <summary>
		/// The NodeId for the reference type.
		/// </summary>
		[DataMember(Order = 1)]
		public EpmNodeId? ReferenceTypeId { get; set; }

		/// <summary>
		/// The direction of the reference.
		/// </summary>
		[DataMember(Order = 2)]
		public bool? IsForward { get; set; }

		/// <summary>
		/// The id of the node being referenced.
		/// </summary>
		[DataMember(Order = 3)]
		public EpmNodeId NodeId { get; set; }

		/// <summary>
		/// The browse name of the node being referenced.
		/// </summary>
		[DataMember(Order = 4)]
		public string BrowseName { get; set; }

		/// <summary>
		/// The display name of the node being referenced.
		/// </summary>
		[DataMember(Order = 5)]
		public string DisplayName { get; set; }

		/// <summary>
		/// The class of the node being referenced.
		/// </summary>
		[DataMember(Order = 6)]
		public NodeClass? NodeClass { get; set; }

		/// <summary>
		/// The type definition for the node being referenced.
		/// </summary>
		[DataMember(Order = 7)]
		public EpmNodeId? TypeDefinition { get; set; }

		/// <summary>
		/// Returns a string to used in trace statements.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Uses the current culture, so the text can differ between machines; call the overload
			// with a provider for fixed output.
			return ToString(CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns a string to used in trace statements.
		/// </summary>
		/// <returns></returns>
		public string ToString(IFormatProvider provider)
		{
			// Each null member prints as the word "null"; IsForward is not included in the text.
			return String.Format(
				provider,
				"ReferenceTypeId={0};NodeId={1};BrowseName={2};DisplayName={3};NodeClass={4};TypeDefinition={5};"
				, (ReferenceTypeId != null) ? ReferenceTypeId.Value.ToString() : "null"
				, NodeId.ToString()
                                ,BrowseName != null ? BrowseName.ToString(provider) : "null"
                                ,DisplayName != null ? DisplayName.ToString(provider) : "null"
                                ,NodeClass != null ? NodeClass.Value.ToString() : "null"
                                ,TypeDefinition != null ? TypeDefinition.Value.ToString() : "null");
		}
	}

	/// <summary>
	/// A collection of ReferenceDescription objects.
	/// </summary>
        [Serializable]
	public class EpmReferenceDescriptionCollection : Collection<EpmReferenceDescription>
	{
		#region Constructors
		/// <summary>
		/// Initializes an empty collection.
		/// </summary>
		public EpmReferenceDescriptionCollection() { }
		/// <summary>
		/// Initializes the collection from another collection.
		/// </summary>
		public EpmReferenceDescriptionCollection(IList<EpmReferenceDescription> values) : base(values) { }
		#endregion
	}
}
