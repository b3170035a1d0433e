using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Melvonor.Epm.Common
{
        /// <summary>
        /// AttributesToRead is marked XmlIgnore, so an XmlSerializer round trip carries only
        /// NodeId; the data contract keeps both members.
        /// </summary>
        [DataContract(Namespace = EpmNamespaces.EpmXsd)]
        [Serializable]
	public class EpmReadValueId
	{	
		 /// <summary>
		 /// The attribute list is created here because its setter is private; a new instance starts
		 /// empty, never null.
		 /// </summary>
		 public EpmReadValueId()
		{
			// An empty list means no attributes are named for the node.
			AttributesToRead = new Collection<EpmAttributeId>();
		}
		
		/// <summary>
		/// The node to read.
		/// </summary>
		[DataMember(Order = 1)]
        public EpmNodeId NodeId { get; set; }

		/// <summary>
		/// The attributes to read.
		/// </summary>
		[XmlIgnore]
		[DataMember(Order = 2)]
		public Collection<EpmAttributeId> AttributesToRead { get;private set; }
	}

	/// <summary>
	/// A collection of ReadValueId objects.
	/// </summary>
        [Serializable]
	public class EpmReadValueIdCollection : Collection<EpmReadValueId>
	{
		#region Constructors
		/// <summary>
		/// Initializes an empty collection.
		/// </summary>
		public EpmReadValueIdCollection() { }

		/// <summary>
		/// Initializes the collection from another collection.
		/// </summary>
		public EpmReadValueIdCollection(IList<EpmReadValueId> values) : base(values) { }
		#endregion
	}
}
