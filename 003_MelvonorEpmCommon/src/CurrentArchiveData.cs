/*
 * Carries three estimates for the current archive (growth velocity, final date and final size) as
 * serialized fields. Integer member ids are exposed through Members, and the static Get and Set
 * read and write a field chosen by id, converting boxed values with the invariant culture. Get and
 * Set have cases for the three estimate ids. Code outside this assembly can read the estimates
 * through the properties but can change them only through Set, because the property setters are
 * internal. Equals, GetHashCode and Clone work on the same three values.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
    [DataContract()]
    public class CurrentArchiveData : ICloneable
    {
        #region Memberid's

        /// <summary>
        /// The ids are distinct numbers. Members lists them in this order, and Get and Set switch
        /// on them.
        /// </summary>
        public const int PathMemberName = 1;
        public const int FileSizeMemberName = 2;
        public const int UsedSizeMemberName = 3;
        public const int MaxSizeMemberName = 4;
        public const int StartTimeMemberName = 5;
        public const int PeriodTypeMemberName = 6;
        public const int EstimatedVelocityMemberName = 7;
        public const int EstimatedFinalDateMemberName = 8;
        public const int EstimatedFinalSizeMemberName = 9;

        private static readonly int[] s_members = new int[] {
            PathMemberName
            , FileSizeMemberName
            , UsedSizeMemberName
            , MaxSizeMemberName
            , StartTimeMemberName
            , PeriodTypeMemberName
            , EstimatedVelocityMemberName
            , EstimatedFinalDateMemberName
            , EstimatedFinalSizeMemberName
        };

        // Return all IDs
        public static Collection<int> Members
        {
            // Each call wraps the static array in a new fixed-size Collection, so Add or Remove on
            // it throws NotSupportedException.
            get
            {
                return new Collection<int>(s_members);
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// These three fields are what the data contract serializes. They start at
        /// DateTime.MinValue, 0 and 0.0.
        /// </summary>
        [DataMember]
        private DateTime m_estimatedFinalDate;
        [DataMember]
        private long m_estimatedFinalSize;
        [DataMember]
        private double m_estimatedVelocity;

        #endregion

        #region Public

        #region Properties

        public double EstimatedVelocity
        {
            get
            {
                return m_estimatedVelocity;
            }
            // Internal, so only this assembly writes through the property. Because of the
            // comparison, the field is assigned only when the value differs.
            internal set
            {
                if (value != m_estimatedVelocity)
                {
                    m_estimatedVelocity = value;
                }
            }
        }

        public DateTime EstimatedFinalDate
        {
            get
            {
                return m_estimatedFinalDate;
            }
            internal set
            {
                if (value != m_estimatedFinalDate)
                {
                    m_estimatedFinalDate = value;
                }
            }
        }

        public long EstimatedFinalSize
        {
            get
            {
                return m_estimatedFinalSize;
            }
            internal set
            {
                if (value != m_estimatedFinalSize)
                {
                    m_estimatedFinalSize = value;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the fields directly and returns them boxed. Any id without a case, such as 0,
        /// throws ArgumentException.
        /// </summary>
        public static object Get(CurrentArchiveData data, int propertyId)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            switch (propertyId)
            {

                case EstimatedVelocityMemberName:
                    return data.m_estimatedVelocity;
                case EstimatedFinalDateMemberName:
                    return data.m_estimatedFinalDate;
                case EstimatedFinalSizeMemberName:
                    return data.m_estimatedFinalSize;
                default:
                    throw new ArgumentException("Invalid member identification");
            }
        }

        /// <summary>
        /// Writes the fields directly rather than through the internal setters. It converts with
        /// the invariant culture, so the string 1234.5 gives 1234.5 for velocity whatever the
        /// machine's culture. Null converts to 0 or DateTime.MinValue, and a string that does not
        /// parse throws FormatException.
        /// </summary>
        public static void Set(CurrentArchiveData data, int propertyId, object value)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            switch (propertyId)
            {

                case EstimatedVelocityMemberName:
                    data.m_estimatedVelocity = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    break;
                case EstimatedFinalDateMemberName:
                    data.m_estimatedFinalDate = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                    break;
                case EstimatedFinalSizeMemberName:
                    data.m_estimatedFinalSize = Convert.ToInt64(value, CultureInfo.InvariantCulture);
                    break;
                default:
                    throw new ArgumentException("Invalid member identification");
            }
        }

        public override bool Equals(object obj)
        {
            CurrentArchiveData target = obj as CurrentArchiveData;

            if (target != null)
            {
                // Doubles are compared with ==, so the velocities must match exactly.
                return EstimatedVelocity == target.EstimatedVelocity &&
                    EstimatedFinalDate == target.EstimatedFinalDate &&
                    EstimatedFinalSize == target.EstimatedFinalSize;
            }

            // Any object that is not a CurrentArchiveData, null included, falls back to reference
            // equality, which returns false here.
            return base.Equals(obj);
        }

        /// <summary>
        /// Combines the same three values that Equals compares, using XOR.
        /// </summary>
        public override int GetHashCode()
        {
            return EstimatedVelocity.GetHashCode() ^
                EstimatedFinalDate.GetHashCode() ^
                EstimatedFinalSize.GetHashCode();
        }

        /// <summary>
        /// Copies the three estimates into a new instance through the internal setters, which this
        /// class may call. A value equal to its default is skipped by the change check, but the new
        /// field already holds that default.
        /// </summary>
        public object Clone()
        {

            CurrentArchiveData ret = new CurrentArchiveData();

            ret.EstimatedVelocity = EstimatedVelocity;
            ret.EstimatedFinalDate = EstimatedFinalDate;
            ret.EstimatedFinalSize = EstimatedFinalSize;

            return ret;

        }

        #endregion

        #endregion

    }
}
