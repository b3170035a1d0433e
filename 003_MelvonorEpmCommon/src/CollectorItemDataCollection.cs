/*
 * A list of CollectorItemData with a bulk AddRange. A List argument selects the IList constructor,
 * which hands the list to the base Collection. Any other sequence is added item by item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
	#region CollectorItemDataCollection
	public class CollectorItemDataCollection : Collection<CollectorItemData>
	{
		public CollectorItemDataCollection()
		{
		}
		public CollectorItemDataCollection(IEnumerable<CollectorItemData> values)
		{
			AddRange(values);
		}
		public CollectorItemDataCollection(IList<CollectorItemData> values) : base(values)
		{
		}
		/// <summary>
		/// Adds through Items, which bypasses InsertItem. Null items are accepted, and a null
		/// sequence throws ArgumentNullException.
		/// </summary>
		public void AddRange(IEnumerable<CollectorItemData> items)
		{
			if (items == null) throw new ArgumentNullException("items");
			foreach (var item in items)
			{
				Items.Add(item);
			}
		}
	}
	#endregion
}
