using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;


namespace Melvonor.Epm.Common
{
        /// <summary>
        /// References is marked XmlIgnore, so an XmlSerializer round trip carries only StatusCode;
        /// the data contract keeps both members.
        /// </summary>
        [DataContract(Namespace = EpmNamespaces.EpmXsd)]
        [Serializable]
	public class EpmBrowseResult
	{
		public EpmBrowseResult()
		{
			// The collection is created here because its setter is private; callers add to it and
			// never receive null from a new instance.
			References = new EpmReferenceDescriptionCollection();
		}
		 
		/// <summary>
		/// The status code associated with the browse operation.
		/// </summary>
		[DataMember(Order = 1)]
		public StatusCode StatusCode {get;set;}

		/// <summary>
		/// The list of references of the node.
		/// </summary>
		[XmlIgnore]
		[DataMember(Order = 2)]
		public EpmReferenceDescriptionCollection References {get;private set; }
	}

	/// <summary>
	/// A collection of BrowseResult objects.
	/// </summary>
        [Serializable]
	public class EpmBrowseResultCollection : Collection<EpmBrowseResult>
	{
		#region Constructors
		/// <summary>
		/// Initializes an empty collection.
		/// </summary>
		public EpmBrowseResultCollection() { }
		/// <summary>
		/// Initializes the collection from another collection.
		/// </summary>
		public EpmBrowseResultCollection(IList<EpmBrowseResult> values) : base(values) { }
		#endregion
	}
}
