/*
 * Holds one tag's collection settings (a source, an enabled flag, a deadband with its unit, and
 * low and high limits) in private fields marked for both binary and data-contract serialization.
 * Each property setter writes its field and raises PropertyChanged only when the new value
 * differs, so bound views avoid redundant refreshes.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [Serializable]
    [DataContract]
    public class TagCollectorData : INotifyPropertyChanged
    {
        [DataMember]
        private string m_source;
        [DataMember]
        private bool m_enable = true;
        [DataMember]
        private double m_deadBand;
        [DataMember]
        private DeadbandUnit m_deadBandUnit;
        [DataMember]
        private double m_low;
        [DataMember]
        private double m_high;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The name passed must match the property's own name for bindings to react; with no
        /// subscribers the event is null and nothing is raised.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string Source
        {
            get { return m_source; }
            set { if (value != m_source) { m_source = value; NotifyPropertyChanged("Source"); } }
        }

        public bool Enable
        {
            get { return m_enable; }
            set { if (value != m_enable) { m_enable = value; NotifyPropertyChanged("Enable"); } }
        }

        public double Deadband
        {
            get { return m_deadBand; }
            set { if (value != m_deadBand) { m_deadBand = value; NotifyPropertyChanged("Deadband"); } }
        }
        public DeadbandUnit DeadbandUnit
        {
            get { return m_deadBandUnit; }
            set { if (value != m_deadBandUnit) { m_deadBandUnit = value; NotifyPropertyChanged("DeadbandUnit"); } }
        }

        /// <summary>
        /// Low and High are stored independently, and neither setter checks one against the other.
        /// </summary>
        public double Low
        {
            get { return m_low; }
            set { if (value != m_low) { m_low = value; NotifyPropertyChanged("Low"); } }
        }

        public double High
        {
            get { return m_high; }
            set { if (value != m_high) { m_high = value; NotifyPropertyChanged("High"); } }
        }
    }
}
