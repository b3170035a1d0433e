/*
 * Holds a named tag with a description and a DataValue, plus integer ids for the name and
 * description, which Members lists. The two-argument constructor also creates an empty DataValue,
 * while the parameterless one leaves Value null. CopyTo transfers only the name and description to
 * another instance.
 */
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
    public class DataTagData
    {

        #region MemberIds

        /// <summary>
        /// These are the ids Members lists; Value has no id.
        /// </summary>
        public const int NameMember = 1;
        public const int DescriptionMember = 2;

        #endregion

        #region Member Fields

        private string m_name;
        private string m_description;
        private DataValue m_value;

        #endregion

        #region Private

        private static readonly int[] s_members = new int[] {
            NameMember
            , DescriptionMember
        };

        #endregion

        #region Public

        public DataTagData()
        {
        }

        public DataTagData(string name, string description)
        {
            m_name = name;
            m_description = description;
            m_value = new DataValue();
        }

        #region Properties

        /// <summary>
        /// Return all valid ids
        /// </summary>
        public static Collection<int> Members
        {
            get
            {
                return new Collection<int>(s_members);
            }
        }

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

        public DataValue Value
        {
            get
            {
                return m_value;
            }
            set
            {
                // Reference check: assigning the same object is skipped, while any other object,
                // or null, replaces the field.
                if (!object.ReferenceEquals(value, m_value))
                {
                    m_value = value;
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Value is not copied, so the target keeps its own. A null target throws
        /// NullReferenceException.
        /// </summary>
        public void CopyTo(DataTagData target)
        {
            target.Name = Name;
            target.Description = Description;
        }

        #endregion Methods

        #endregion Public
    }
}
