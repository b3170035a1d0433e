using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A browse path: the browse names followed from a starting node to the target.
    /// </summary>
    [DataContract(Name = "RelativePath")]
    public class RelativePath
    {
        [DataMember(Name = "Elements", Order = 0)]
        private List<QualifiedName> m_elements;

        public RelativePath()
        {
            m_elements = new List<QualifiedName>();
        }

        public RelativePath(IEnumerable<QualifiedName> elements)
        {
            m_elements = new List<QualifiedName>(elements);
        }

        /// <summary>
        /// The browse names along the path, in order.
        /// </summary>
        public IList<QualifiedName> Elements
        {
            get { return m_elements; }
        }
    }
}
