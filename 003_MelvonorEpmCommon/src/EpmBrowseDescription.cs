using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
	/// <summary>
	/// An object that describes a browse operation on the EpmServer Address Space.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = EpmNamespaces.EpmXsd)]
	public class EpmBrowseDescription
	{
		/// <summary>
		/// Initializes the object with default values.
		/// </summary>
		public EpmBrowseDescription()
		{
		}

		/// <summary>
		/// Initializes the object with the specified values.
		/// </summary>
		/// <param name="nodeId"></param>
		/// <param name="browseDirection"></param>
		/// <param name="referenceTypeId"></param>
		/// <param name="includeSubtypes"></param>
		/// <param name="nodeClassMask"></param>
		/// <param name="resultMask"></param>
		public EpmBrowseDescription(EpmNodeId nodeId, EpmBrowseDirection browseDirection, EpmNodeId? referenceTypeId, bool includeSubtypes, int nodeClassMask, int resultMask)
		{
			// Both overloads set NodeId and BrowseDirection; this one sets every member
			// explicitly, so a null referenceTypeId means the references are not filtered by type.
			NodeId = nodeId;
			BrowseDirection = browseDirection;
			ReferenceTypeId = referenceTypeId;
			IncludeSubtypes = includeSubtypes;
			NodeClassMask = nodeClassMask;
			ResultMask = resultMask;
		}

		/// <summary>
		/// Initializes the object with default values.
		/// forward;references
		/// </summary>
		public EpmBrowseDescription(EpmNodeId nodeId)
		{
			// This overload leaves ReferenceTypeId null and IncludeSubtypes false, so no
			// reference-type filter applies.
			NodeId = nodeId;
			BrowseDirection = EpmBrowseDirection.Forward;
			// Zero is passed as the node class mask, so no node class value is selected here.
			NodeClassMask = 0;
			// 63 is the six lowest bits set (1+2+4+8+16+32), so every flag of the result mask that
			// fits in those bits is requested.
			ResultMask = (int)EpmBrowseResultMasks.All;

		}

		/// <summary>
		/// The id of the node to browse.
		/// </summary>
		[DataMember(Order = 1)]
		public EpmNodeId NodeId { get; set; }

		/// <summary>
		/// The direction to browse.
		/// </summary>
		[DataMember(Order = 2)]
		public EpmBrowseDirection BrowseDirection { get; set; }

		/// <summary>
		/// Filters the references to follow.
		/// </summary>
		[DataMember(Order = 3)]
		public EpmNodeId? ReferenceTypeId { get; set; }

		/// <summary>
		/// Indicates whether subtypes should also be included in the results.
		/// </summary>
		[DataMember(Order = 4)]
		public bool IncludeSubtypes { get; set; }

		/// <summary>
		/// Filters the values being returned.
		/// </summary>
		[DataMember(Order = 5)]
		public int NodeClassMask { get; set; }

		/// <summary>
		/// Specifies what information should be returned in the references (see BrowseResultMask).
		/// </summary>
		[DataMember(Order = 6)]
		public int ResultMask { get; set; }
	}
		
	/// <summary>
	/// A collection of BrowseDescription objects.
	/// </summary>
        [Serializable]
	public class EpmBrowseDescriptionCollection : Collection<EpmBrowseDescription>
	{
		#region Constructors
		/// <summary>
		/// Initializes an empty collection.
		/// </summary>
		public EpmBrowseDescriptionCollection() { }

		/// <summary>
		/// Initializes the collection from another collection.
		/// </summary>
		public EpmBrowseDescriptionCollection(IList<EpmBrowseDescription> values) : base(values) { }
			#endregion
	}
}
