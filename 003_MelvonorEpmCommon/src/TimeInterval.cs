using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Períodos fixos
    /// </summary>
    [XmlRoot(ElementName = "TimeInterval", Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    [DataContract(Name = "TimeInterval", Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class TimeInterval : DatasetPeriod
    {
        /// <summary>
        /// Início do intervalo.
        /// </summary>
        [DataMember(Name = "Start", Order = 0)]
        private DateTime m_start = DateTime.Now - TimeSpan.FromHours(1);

        /// <summary>
        /// Fim do intervalo.
        /// </summary>
        [DataMember(Name = "End", Order = 1)]
        private DateTime m_end = DateTime.Now;

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="start">StartTime date.</param>
        /// <param name="end">EndTime date.</param>
        public TimeInterval(DateTime start, DateTime end)
        {
            // Sub-second ticks are dropped. For example, 10:00:05.730 becomes 10:00:05. The Kind
            // is reset to Unspecified.
            m_start = new DateTime((start.Ticks / TimeSpan.TicksPerSecond) * TimeSpan.TicksPerSecond);
            m_end = new DateTime((end.Ticks / TimeSpan.TicksPerSecond) * TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        public TimeInterval()
        {
        }

        /// <summary>
        /// Cloneable
        /// </summary>
        /// <returns>The cloned object.</returns>
        public override object Clone()
        {
            // Cloning goes through truncation again, so values set through the setters with
            // fractions lose them in the clone.
            return new TimeInterval(m_start, m_end);
        }

        /// <summary>
        /// Retorna o hashcode.
        /// </summary>
        /// <returns>Hashcode.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Verifica se é igual a um outro objeto.
        /// </summary>
        /// <param name="obj">Objeto para comparar.</param>
        /// <returns>
        /// retona true se for igual, e false caso contrário.
        /// Lança uma exceção se o objeto envolvido não for do mesmo tipo dessa instância.
        /// </returns>
        public override bool Equals(object obj)
        {
            TimeInterval other = obj as TimeInterval;
            if (other != null)
            {
                // Start and end are compared by ticks.
                return StartTime == other.StartTime && EndTime == other.EndTime;
            }
            
            return base.Equals(obj);
        }

        /// <summary>
        /// StartTime time.
        /// </summary>
        [XmlElement(ElementName = "Start", Order = 0)]
        public DateTime StartTime
        {
            get { return m_start; }
            set { m_start = value; }
        }

        /// <summary>
        /// EndTime time.
        /// </summary>
        [XmlElement(ElementName = "End", Order = 1)]
        public DateTime EndTime
        {
            get { return m_end; }
            set { m_end = value; }
        }
    }
}
