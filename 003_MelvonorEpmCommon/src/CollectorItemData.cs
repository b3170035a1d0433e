/*
 * Describes one browsable collector item: a name, the item name, whether it has children, and an
 * initial value. The first three are serialized through their properties. The initial value is
 * serialized only as bytes: InitialValue encodes a value with DataValue.WriteValue on set and
 * decodes it with DataValue.ReadValue on get.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
	#region CollectorItemData
	[DataContract]
	public class CollectorItemData
	{
		#region Fields
		string m_name;
		string m_itemName;
		bool m_hasChildren;
		/// <summary>
		/// The only field carrying DataMember. The other fields travel through the attributed
		/// properties.
		/// </summary>
		[DataMember]
		Collection<byte> m_initialValueStream;
		#endregion
		#region Public properties
		[DataMember]
		// ReSharper disable once ConvertToAutoProperty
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
		// ReSharper disable once ConvertToAutoProperty
		public string ItemName
		{
			get
			{
				return m_itemName;
			}

			set
			{
				m_itemName = value;
			}
		}
		[DataMember]
		// ReSharper disable once ConvertToAutoProperty
		public bool HasChildren
		{
			get
			{
				return m_hasChildren;
			}

			set
			{
				m_hasChildren = value;
			}
		}
		public object InitialValue
		{
			get
			{
				if (m_initialValueStream == null)
				{
					return null;
				}

				// The byte collection is turned into an array for the reader, and every get
				// decodes the bytes again.
				byte[] streamBytes = new byte[m_initialValueStream.Count];
				m_initialValueStream.CopyTo(streamBytes, 0);
				using (var stream = new MemoryStream(streamBytes))
				{
					using (var br = new BinaryReader(stream))
					{
						var dv = new DataValue();
						DataValue.ReadValue(dv, br);
						return dv.Value;
					}
				}
			}

			// After any set, including null, the byte collection is non-null. The getter then
			// decodes instead of returning null directly.
			set
			{
				using (var stream = new MemoryStream())
				{
					using (var bw = new BinaryWriter(stream))
					{
						var dv = new DataValue { Value = value };
						DataValue.WriteValue(dv, bw);
					}

					// The writer's using block has already closed the stream, so its output is
					// complete. MemoryStream.ToArray still works on a closed stream.
					m_initialValueStream = new Collection<byte>(stream.ToArray());
				}
			}
		}
		#endregion
	}
	#endregion
}
