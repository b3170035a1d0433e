/*
 * Describes a collector type by name, description, assembly name and a deleted flag. The
 * DataMember attributes sit on the properties rather than the fields, so serialization goes
 * through the getters and setters. CollectorTypeDataCollection is a serializable list of these
 * records, and its IList constructor passes the list to the base Collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
	#region CollectorTypeData
	[Serializable]
	[DataContract]
	public class CollectorTypeData
	{
		#region Fields
		private string m_name;
		private string m_description;
		private string m_assemblyName;
		private bool m_deleted;
		#endregion
		#region Public properties
		[DataMember]
		public string Name
		{
			get
			{
				return m_name;
			}

			set
			{
				m_name = value;
			}
		}
		[DataMember]
		public string Description
		{
			get
			{
				return m_description;
			}

			set
			{
				m_description = value;
			}
		}
		[DataMember]
		public string AssemblyName
		{
			get
			{
				return m_assemblyName;
			}

			set
			{
				m_assemblyName = value;
			}
		}
		[DataMember]
		public bool Deleted
		{
			get
			{
				return m_deleted;
			}

			set
			{
				m_deleted = value;
			}
		}
		#endregion
	}
	#endregion

	#region CollectorTypeDataCollection
	[Serializable]
	public class CollectorTypeDataCollection : Collection<CollectorTypeData>
	{
		public CollectorTypeDataCollection()
		{

		}

		public CollectorTypeDataCollection(IList<CollectorTypeData> values) : base(values)
		{
		}
	}
	#endregion
}
