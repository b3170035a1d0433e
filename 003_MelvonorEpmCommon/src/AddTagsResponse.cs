/*
 * Carries the result of an add-tags call as a data contract: a collection of errors and a
 * collection of the node ids that were added. Both are created empty on construction and exposed
 * read-only, so callers add to the existing collections rather than replacing them.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
	[DataContract]
	public class AddTagsResponse
	{		
		#region Fields
		[DataMember]		
		ErrorDataCollection m_errors = new ErrorDataCollection();		
		[DataMember]
		EpmNodeIdCollection m_addedTags = new EpmNodeIdCollection();
		#endregion
		#region Constructors
		public AddTagsResponse()
		{
			m_errors = new ErrorDataCollection();
			m_addedTags = new EpmNodeIdCollection();
		}		
		#endregion
		#region Public properties
        public ErrorDataCollection Errors { get { return m_errors; } }
        public EpmNodeIdCollection AddedTags { get { return m_addedTags; } } 
		#endregion       
    }
}
