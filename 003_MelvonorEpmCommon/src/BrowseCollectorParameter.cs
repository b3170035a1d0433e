/*
 * Describes a browse request against a collector. BrowseCollectorParameter names the collector,
 * the item to start from, a filter, and whether to descend recursively. BrowseCollectorFilter
 * narrows the results by an element-name string and by a branch/item kind. Both are serializable
 * data contracts, and their constructors and setters reject null for the string and filter
 * members.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
	#region BrowseCollectorFilter
	[Serializable]
	[DataContract]
	public class BrowseCollectorFilter
	{
		[DataMember]
		BrowseCollectorType m_type;
		/// <summary>
		/// Starts empty rather than null, matching the null checks in the constructors and the
		/// setter.
		/// </summary>
		[DataMember]
		string m_elementNameFilter = "";
		public BrowseCollectorFilter()
		{
		}
		public BrowseCollectorFilter(string elementNameFilter)
		{
			if (elementNameFilter == null)
				throw new ArgumentNullException("elementNameFilter");
			m_elementNameFilter = elementNameFilter;
		}		
		/// <summary>
		/// Leaves the name filter at its empty default.
		/// </summary>
		public BrowseCollectorFilter(BrowseCollectorType filterType)
		{
			m_type = filterType;
		}
		public BrowseCollectorFilter(string elementNameFilter, BrowseCollectorType filterType)
		{
			if (elementNameFilter == null)
				throw new ArgumentNullException("elementNameFilter");
			m_elementNameFilter = elementNameFilter;
			m_type = filterType;
		}

		public string ElementNameFilter
		{
			get { return m_elementNameFilter; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				m_elementNameFilter = value;
			}
		}
		/// <summary>
		/// Builds a new filter on each call, with an empty name and type None. Callers can change
		/// the result without affecting anyone else's.
		/// </summary>
		public static BrowseCollectorFilter None
		{
			get
			{
				return new BrowseCollectorFilter("", BrowseCollectorType.None);
			}
		}

		public BrowseCollectorType FilterType
		{
			get { return m_type; }
			set { m_type = value; }
		}
		/// <summary>
		/// True for type None. FilterAll, FilterBranch and FilterItem each test a different value,
		/// so at most one of them is true.
		/// </summary>
		public bool FilterAll
		{
			get { return m_type == BrowseCollectorType.None; }
		}
		public bool FilterBranch
		{
			get { return m_type == BrowseCollectorType.Branch; }
		}
		public bool FilterItem
		{
			get { return m_type == BrowseCollectorType.Item; }
		}
		/// <summary>
		/// False only when m_type holds a value other than None, Branch or Item, such as an
		/// arbitrary int cast to the enum.
		/// </summary>
		public bool IsValidFilter
		{
			get { return m_type == BrowseCollectorType.Branch || m_type == BrowseCollectorType.Item || m_type == BrowseCollectorType.None; }
		}
	}
	#endregion
	
	#region BrowseCollectorParameter
    [Serializable]
    [DataContract]
    public class BrowseCollectorParameter
	{
		[DataMember]
		EpmNodeId m_collectorId;
		[DataMember]
		string m_itemName = "";
		/// <summary>
		/// Defaults to a filter from the parameterless constructor: an empty name and the enum's
		/// default value.
		/// </summary>
		[DataMember]
		BrowseCollectorFilter m_filter = new BrowseCollectorFilter();
		[DataMember]
		bool m_recursive;
		public BrowseCollectorParameter()
		{
		}
		public BrowseCollectorParameter(string itemName)
		{
			if (itemName == null)
				throw new ArgumentNullException("itemName");
			m_itemName = itemName;
		}
		/// <summary>
		/// Both itemName and filter must be non-null. The filter instance is stored as given, not
		/// copied.
		/// </summary>
		public BrowseCollectorParameter(string itemName, BrowseCollectorFilter filter, bool recursive)
		{
			if (itemName == null)
				throw new ArgumentNullException("itemName");
			if (filter == null)
				throw new ArgumentNullException("filter");
			m_itemName = itemName;
			m_filter = filter;
			m_recursive = recursive;
		}

		public EpmNodeId CollectorId
		{
			get { return m_collectorId; }
			set { m_collectorId = value; }
		}
		
		public string ItemName
		{
			get { return m_itemName; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				m_itemName = value;
			}
		}
		
		public BrowseCollectorFilter Filter
		{
			get { return m_filter; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				m_filter = value;
			}
		}
		
		/// <summary>
		/// Whether the browse descends below the starting item; defaults to false.
		/// </summary>
		public bool Recursive
		{
			get { return m_recursive; }
			set { m_recursive = value; }
		}
	}
	#endregion
}
