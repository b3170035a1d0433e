/*
 * Holds a single value together with a BuiltInType tag naming its kind. Each public constructor
 * sets both for one supported CLR type. FromObject picks the matching constructor from a boxed
 * value's runtime type, and the shared Null instance stands for a missing value. No setters are
 * exposed, so the value and its tag stay paired after construction.
 */
using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    public class Variant
    {
        /// <summary>
        /// Private, so the only untyped instance is the shared Null, whose value stays null.
        /// </summary>
        private Variant()
        {
            m_builtInType = BuiltInType.Null;
        }

        public Variant(bool value)
        {
            m_value = value;
            m_builtInType = BuiltInType.Boolean;
        }

        public Variant(Guid value)
        {
            m_value = value;
            m_builtInType = BuiltInType.Guid;
        }

        /// <summary>
        /// The array is stored by reference and not copied, so later changes by the caller show
        /// through Value.
        /// </summary>
        public Variant(byte[] value)
        {
            m_value = value;
            m_builtInType = BuiltInType.ByteString;
        }

        /// <summary>
        /// A null string still gets the String tag, whereas FromObject(null) returns Null.
        /// </summary>
        public Variant(string value)
        {
            m_value = value;
            m_builtInType = BuiltInType.String;
        }

        public Variant(byte value)
        {
            m_value = value;
            m_builtInType = BuiltInType.Byte;
        }

        public Variant(int value)
        {
            m_value = value;
            m_builtInType = BuiltInType.Int32;
        }

        public Variant(long value)
        {
            m_value = value;
            m_builtInType = BuiltInType.Int64;
        }

        public Variant(double value)
        {
            m_value = value;
            m_builtInType = BuiltInType.Double;
        }

        public Variant(DateTime value)
        {
            m_value = value;
            m_builtInType = BuiltInType.DateTime;
        }

        public Variant(NodeIdentifier value)
        {
            m_value = value;
            m_builtInType = BuiltInType.NodeIdentifier;
        }

        public object Value
        {
            get { return m_value; }
        }

        /// <summary>
        /// Matches on exact runtime type, so no widening conversion happens: a boxed short, float
        /// or enum throws ArgumentException instead of becoming Int32 or Double. Each supported
        /// type is tested once, so the order of the checks does not change the result.
        /// </summary>
        public static Variant FromObject(object value)
        {
            if (value == null)
            {
                return Null;
            }

            var type = value.GetType();

            if (type == typeof(Guid))
            {
                return new Variant((Guid)value);
            }

            if (value is byte[] b)
            {
                return new Variant(b);
            }

            if (value is string s)
            {
                return new Variant(s);
            }

            if (type == typeof(bool))
            {
                return new Variant((bool)value);
            }

            if (type == typeof(int))
            {
                return new Variant((int)value);
            }

            if (type == typeof(long))
            {
                return new Variant((long)value);
            }

            if (type == typeof(DateTime))
            {
                return new Variant((DateTime)value);
            }

            if (type == typeof(double))
            {
                return new Variant((double)value);
            }

            if (type == typeof(NodeIdentifier))
            {
                return new Variant((NodeIdentifier)value);
            }

            if (type == typeof(byte))
            {
                return new Variant((byte)value);
            }

            throw new ArgumentException("Variant cannot be constructed from type " + type.FullName, "value");
        }

        /// <summary>
        /// Every null input to FromObject returns this same instance, so a reference comparison
        /// against Null identifies it.
        /// </summary>
        public static Variant Null
        {
            get { return s_null; }
        }

        /// <summary>
        /// Internal, so code outside this assembly sees only Value and cannot read the tag.
        /// </summary>
        internal BuiltInType BuiltInType
        {
            get { return m_builtInType; }
        }

        private static Variant s_null = new Variant();

        private BuiltInType m_builtInType;
        private object      m_value;
    }
}
