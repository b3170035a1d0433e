/*
 * Holds an RGB colour as three bytes and compares colours by packing them into one int through the
 * private Value property. Equality, the operators and hashing all go through that packed value.
 * CompareTo also accepts a plain int, so a colour can be checked against an already packed number.
 */
namespace Melvonor.Epm.Common
{
    using System;
    using System.Runtime.Serialization;

    [Serializable()]
    public struct Color : IComparable
    {
        [DataMember]
        private byte m_red;
        [DataMember]
        private byte m_green;
        [DataMember]
        private byte m_blue;

        /// <summary>
        /// A single shared generator for CreateRandom, so successive calls draw from one sequence
        /// rather than from new instances.
        /// </summary>
        private static readonly Random s_rnd = new Random();

        /// <summary>
        /// Constructor
        /// </summary>
        public Color(byte red, byte green, byte blue)
        {
            m_red = red;
            m_green = green;
            m_blue = blue;
        }

        public static Color CreateRandom()
        {
            Color color = new Color();
            // Each of the three bytes is filled independently with a value from 0 to 255.
            var bytes = new byte[3];
            s_rnd.NextBytes(bytes);
            color.Red = bytes[0];
            color.Green = bytes[1];
            color.Blue = bytes[2];
            return color;
        }

        #region Operators

        public static bool operator ==(Color color1, Color color2)
        {
            return color1.Equals(color2);
        }

        public static bool operator !=(Color color1, Color color2)
        {
            return !(color1.Equals(color2));
        }

        /// <summary>
        /// The colour equals an int only when the int matches the packed Value.
        /// </summary>
        public static bool operator ==(Color color1, int color2)
        {
            return color1.Equals(color2);
        }

        public static bool operator !=(Color color1, int color2)
        {
            return !(color1.Equals(color2));
        }

        public static bool operator <(Color color1, Color color2)
        {
            return (color1.CompareTo(color2) < 0);
        }

        public static bool operator >(Color color1, Color color2)
        {
            return (color1.CompareTo(color2) > 0);
        }

        #endregion

        #region Overriden methods

        public override bool Equals(object obj)
        {
            return (this.CompareTo(obj) == 0);
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        #endregion

        private int Value
        {
            get
            {
                // The bytes take the second, third and fourth least significant positions, so Blue
                // weighs most in ordering; for example, Red=1 with Green=Blue=0 gives 256.
                return BitConverter.ToInt32(new byte[] { 0, this.Red, this.Green, this.Blue }, 0);
            }
        }

        #region Public properties

        public byte Red
        {
            get { return m_red; }
            set { m_red = value; }
        }

        public byte Green
        {
            get { return m_green; }
            set { m_green = value; }
        }

        public byte Blue
        {
            get { return m_blue; }
            set { m_blue = value; }
        }

        #endregion

        public int CompareTo(object obj)
        {
            if ((System.Object)this == obj)
            {
                return 0;
            }

            if (obj is Color)
            {
                return this.Value.CompareTo(((Color)obj).Value);
            }

            if (obj is int)
            {
                return this.Value.CompareTo((int)obj);
            }

            // Any other type, null included, reports this colour as greater, so Equals returns
            // false for it.
            return 1;
        }

    }
}
