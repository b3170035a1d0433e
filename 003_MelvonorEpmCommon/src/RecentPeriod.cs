using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Períodos recentes
    /// </summary>
    [XmlRoot(ElementName = "RecentPeriod", Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    [DataContract(Name = "RecentPeriod", Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class RecentPeriod : DatasetPeriod
    {
        /// <summary>
        /// Quantidade de períodos.
        /// </summary>
        [DataMember(Name = "Count", Order = 0)]
        private short m_count = 1;

        /// <summary>
        /// Tipo do período.
        /// </summary>
        [DataMember(Name = "Period", Order = 1)]
        private Common.PeriodType m_type = PeriodType.Hour;

        /// <summary>
        /// Construtor.
        /// </summary>
        public RecentPeriod()
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="count">Quantidade.</param>
        /// <param name="type">Tipo.</param>
        public RecentPeriod(short count, PeriodType type)
        {
            // A None type or a count of zero or less is rejected here, but the Count setter does
            // no such check.
            if (type == PeriodType.None)
            {
                throw new ArgumentException("Invalid period type!");
            }

            if (count <= 0)
            {
                throw new ArgumentException("Invalid period count!");
            }
                       
            m_count = count;
            m_type = type;
        }

        /// <summary>
        /// Cloneable
        /// </summary>
        /// <returns>The cloned object.</returns>
        public override object Clone()
        {
            return new RecentPeriod(m_count, m_type);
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
            RecentPeriod recent = obj as RecentPeriod;
            if (recent != null)
            {
                return this.Count == recent.Count && this.PeriodType == recent.PeriodType;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Calcula o StartTime Period baseado no período atual <paramref name="end">endTime</paramref>.
        /// </summary>
        /// <param name="end">EndTime time value.</param>
        /// <returns>StartTime Period.</returns>
        private DateTime CalculateStartPeriod(DateTime end)
        {
            switch (m_type)
            {
                case PeriodType.Second:
                    return end.AddSeconds(-m_count);
                case PeriodType.Minute:
                    return end.AddMinutes(-m_count);
                case PeriodType.Hour:
                    return end.AddHours(-m_count);
                case PeriodType.Day:
                    return end.AddDays(-m_count);
                case PeriodType.Month:
                    // AddMonths clamps the day. For example, March 31 minus 1 month gives February
                    // 28 or 29.
                    return end.AddMonths(-m_count);
                default:
                    // Reached when the type is None or a value that is not handled, which can come
                    // from deserialized data.
                    throw new InvalidOperationException("invalid type");
            }
        }

        /// <summary>
        /// Converts an Epm time period object to the Epm kernel time period object.
        /// </summary>
        /// <param name="period">Epm time period object</param>
        /// <returns>TimeInterval.</returns>
        public static TimeInterval ToTimeInterval(RecentPeriod period)
        {
            if (period == null)
            {
                throw new ArgumentNullException("period");
            }

            // The end time is taken from the local clock on each call, so two calls give different
            // intervals.
            DateTime endTime = DateTime.Now;

            // The result is truncated to whole seconds by the TimeInterval constructor.
            return new TimeInterval(period.CalculateStartPeriod(endTime), endTime);
        }

        /// <summary>
        /// Count, agregação dos períodos.
        /// </summary>
        [XmlElement(ElementName = "Count", Order = 0)]
        public short Count
        {
            get { return m_count; }
            set { m_count = value; }
        }

        /// <summary>
        /// Tipo do período de agregação
        /// </summary>
        [XmlElement(ElementName = "Period", Order = 1)]
        public PeriodType PeriodType
        {
            get { return m_type; }
            set 
            {
                if (value == PeriodType.None)
                {
                    throw new ArgumentException("Invalid period type");
                }

                m_type = value; 
            }            
        }
    }
}
