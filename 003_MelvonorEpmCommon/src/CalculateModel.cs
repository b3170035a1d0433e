using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Interface para alterar o DataSetMode em ajuste.
    /// </summary>
    [DataContract(Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    [KnownType(typeof(TrendMode))]
    [KnownType(typeof(RawByNumberOfValues))]
    [KnownType(typeof(RawByPeriod))]
    [KnownType(typeof(CalculateMode))]
    public abstract class DatasetMode : ICloneable
    {
        /// <summary>
        /// The default sampling interval is 10 seconds.
        /// </summary>
        protected static readonly TimeSpan DefaultTimeSpan = new TimeSpan(0, 0, 10);

        /// <summary>
        /// Constructor.
        /// </summary>
        protected DatasetMode()
        {
        }

        /// <summary>
        /// Converts this mode into <seealso cref="HistoryReadDetails"/>.
        /// </summary>
        /// <param name="period">A time period.</param>
        /// <param name="baseUtcOffset">Offset to apply to historical retrieving.</param>
        /// <returns>The converted <seealso cref="HistoryReadDetails"/></returns>
        public abstract HistoryReadDetails ToHistoryReadDetails(DatasetPeriod period, TimeSpan baseUtcOffset);

        /// <summary>
        /// Converts this mode into <seealso cref="HistoryReadDetails"/>.
        /// </summary>
        /// <param name="period">A time period.</param>        
        /// <returns>The converted <seealso cref="HistoryReadDetails"/></returns>
        public abstract HistoryReadDetails ToHistoryReadDetails(DatasetPeriod period);

        /// <summary>
        /// Accepts a visitor.
        /// </summary>
        /// <param name="visitor">Visitor that will be notified.</param>
        public abstract void Accept(IDatasetModeVisitor visitor);

        /// <summary>
        /// Clone a instance.
        /// </summary>
        /// <returns>Return a shallow instance.</returns>
        public abstract object Clone();
    }

    /// <summary>
    /// Calculate state mode.
    /// </summary>    
    [DataContract(Name = "CalculateMode", Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class CalculateMode : DatasetMode
    {
        /// <summary>
        /// Tipo de agregação do campo de tabela.
        /// </summary>
        [DataMember(Name = "Type", Order = 0)]
        private AggregateType m_type;

        /// <summary>
        /// Sampling.
        /// </summary>
        private TimeSpan m_sampleInterval = DefaultTimeSpan;

        /// <summary>
        /// Construtor.
        /// </summary>        
        public CalculateMode()
        {
            // Unlike TrendMode, CalculateMode carries an aggregate type along with its interval.
            Init(AggregateType.Trend, DefaultTimeSpan);
        }

        /// <summary>
        /// Construtor.
        /// </summary>        
        public CalculateMode(AggregateType calculateType)
        {
            Init(calculateType, DefaultTimeSpan);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="calculateType">Aggregate type</param>
        /// <param name="sampleInterval">Sampling time span</param>
        public CalculateMode(AggregateType calculateType, TimeSpan sampleInterval)
        {
            Init(calculateType, sampleInterval);
        }

        private void Init(AggregateType calculateType, TimeSpan sampleInterval)
        {
            // AggregateType.Unspecified is rejected here and in the CalculateType setter, so m_type is
            // never Unspecified after construction or assignment.
            if (calculateType == AggregateType.Unspecified)
            {
                throw new ArgumentException("Invalid calculate type!");
            }

            m_type = calculateType;
            m_sampleInterval = sampleInterval;
        }

        /// <summary>
        /// Converte o Mode para um HistoryReadDetails.
        /// </summary>
        /// <param name="period">Period</param>
        /// <param name="baseUtcOffset">Base utc offset</param>
        /// <returns>O metodo te retorna um HistoryReadDetails apropriado.</returns>
        public override HistoryReadDetails ToHistoryReadDetails(DatasetPeriod period, TimeSpan baseUtcOffset)
        {
            // The period is turned into fixed start and end times; a RecentPeriod is measured back
            // from the current clock time.
            TimeInterval time = DatasetPeriod.ToTimeInterval(period);

            // Deixar sempre em UTC.
            // Nunca pode ser nulo pois o dataset nao aceita periodo nulo.
            DateTime startTime = DateTime.SpecifyKind(
                time.StartTime - baseUtcOffset,
                DateTimeKind.Utc);
            // Subtracting the offset moves local times to UTC. For example, with an offset of
            // -03:00, a time of 10:00 becomes 13:00 UTC. SpecifyKind only marks the result as UTC
            // and does not convert it again.
            DateTime endTime = DateTime.SpecifyKind(
                time.EndTime - baseUtcOffset,
                DateTimeKind.Utc);

            // The sampling interval is sent in milliseconds. For example, the 10 second default is
            // sent as 10000.
            return new ReadProcessedDetails(
                startTime,
                endTime,
                SampleInterval.TotalMilliseconds,
                m_type);

        }

        /// <summary>
        /// Converte o Mode para um HistoryReadDetails.
        /// </summary>
        /// <param name="period">Period</param>        
        /// <returns>O metodo te retorna um HistoryReadDetails apropriado.</returns>
        public override HistoryReadDetails ToHistoryReadDetails(DatasetPeriod period)
        {
            TimeInterval time = DatasetPeriod.ToTimeInterval(period);            

            // Without an offset, the machine's local time zone is used through ToUniversalTime.
            return new ReadProcessedDetails(
                time.StartTime.ToUniversalTime(),
                time.EndTime.ToUniversalTime(),
                SampleInterval.TotalMilliseconds,
                m_type);

        }

        /// <summary>
        /// Accepts a visitor.
        /// </summary>
        /// <param name="visitor">Visitor that will be notified.</param>
        public override void Accept(IDatasetModeVisitor visitor)
        {
            visitor.VisitCalculateMode(this);
        }

        /// <summary>
        /// Retorna o hashcode.
        /// </summary>
        /// <returns>Hashcode.</returns>
        public override int GetHashCode()
        {
            // Hashes the interval and type that Equals compares, so equal instances hash alike.
            return SampleInterval.GetHashCode() ^ CalculateType.GetHashCode();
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
            CalculateMode other = obj as CalculateMode;

            // Two values are equal when their interval and type match; otherwise the result falls
            // back to reference equality.
            if ((other != null) &&
                (other.SampleInterval == SampleInterval) &&
                (other.CalculateType == CalculateType))
            {
                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Clone a instance.
        /// </summary>
        /// <returns>Return a shallow instance.</returns>
        public override object Clone()
        {
            // The parameterless constructor sets Trend first; the setters then copy this
            // instance's values.
            return new CalculateMode
            {
                SampleInterval = this.SampleInterval,
                CalculateType = this.CalculateType
            };
        }

        /// <summary>
        /// Verifica se um <seealso cref="AggregateType"/> é baseado em timestamp ou intervalo de tempo.
        /// </summary>
        /// <param name="calculateType">Calculate type...</param>
        /// <returns>Se o <paramref name="calculateType"/> é baseado ou nao em timestamp e intervalo de tempo.</returns>
        public static bool HasSingleTimestamp(AggregateType calculateType)
        {
            // Trend, Interpolative and TimeAverage return false; every other aggregate, including
            // Unspecified, returns true.
            switch (calculateType)
            {
                case AggregateType.Trend:
                case AggregateType.Interpolative:
                case AggregateType.TimeAverage:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Tipo de agregação do intervalo.
        /// </summary>
        public AggregateType CalculateType
        {
            get { return m_type; }
            set
            {
                if (value == AggregateType.Unspecified)
                {
                    throw new ArgumentException("Invalid calculate mode type");
                }

                m_type = value;
            }
        }

        /// <summary>
        /// Sampling
        /// </summary>
        public TimeSpan SampleInterval
        {
            get { return m_sampleInterval; }
            set { m_sampleInterval = value; }
        }

        /// <summary>
        /// Tempo de sampling.
        /// </summary>
        [DataMember(Name = "Sampling", Order = 1)]
        public long SampleIntervalTicks
        {
            get { return m_sampleInterval.Ticks; }
            // For example, 100000000 ticks is 10 seconds.
            set { m_sampleInterval = new TimeSpan(value); }
        }
    }

    /// <summary>
    /// Trend state mode.
    /// </summary>    
    [DataContract(Name = "TrendMode", Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class TrendMode : DatasetMode
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public TrendMode()
            : this(DefaultTimeSpan)
        {
        }

        /// <summary>
        /// Sampling.
        /// </summary>
        private TimeSpan m_sampleInterval = DefaultTimeSpan;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="sampleInterval">Tempo de sampling.</param>
        public TrendMode(TimeSpan sampleInterval)
        {
            m_sampleInterval = sampleInterval;
        }

        /// <summary>
        /// Accepts a visitor.
        /// </summary>
        /// <param name="visitor">Visitor that will be notified.</param>
        public override void Accept(IDatasetModeVisitor visitor)
        {
            visitor.VisitTrendMode(this);
        }

        /// <summary>
        /// Converte o Mode para um HistoryReadDetails.
        /// </summary>
        /// <param name="period">Period</param>
        /// <param name="baseUtcOffset">Base UTC Offset</param>
        /// <returns>O metodo te retorna um HistoryReadDetails apropriado.</returns>
        public override HistoryReadDetails ToHistoryReadDetails(DatasetPeriod period, TimeSpan baseUtcOffset)
        {
            TimeInterval time = DatasetPeriod.ToTimeInterval(period);

            // Deixar sempre em UTC, nunca pode ser nulo...
            DateTime startTime = DateTime.SpecifyKind(
                time.StartTime - baseUtcOffset,
                DateTimeKind.Utc);
            DateTime endTime = DateTime.SpecifyKind(
                time.EndTime - baseUtcOffset,
                DateTimeKind.Utc);

            // The aggregate is always Trend here.
            return new ReadProcessedDetails(
                startTime,
                endTime,
                SampleInterval.TotalMilliseconds,
                AggregateType.Trend);
        }

        /// <summary>
        /// Converte o Mode para um HistoryReadDetails.
        /// </summary>
        /// <param name="period">Period</param>        
        /// <returns>O metodo te retorna um HistoryReadDetails apropriado.</returns>
        public override HistoryReadDetails ToHistoryReadDetails(DatasetPeriod period)
        {
            TimeInterval time = DatasetPeriod.ToTimeInterval(period);

            return new ReadProcessedDetails(
                time.StartTime.ToUniversalTime(),
                time.EndTime.ToUniversalTime(),
                SampleInterval.TotalMilliseconds,
                AggregateType.Trend);
        }

        /// <summary>
        /// Return the hashcode.
        /// </summary>
        /// <returns>Hashcode.</returns>
        public override int GetHashCode()
        {
            return SampleInterval.GetHashCode();
        }

        /// <summary>
        /// Compara se é igual a um outro objeto.
        /// </summary>
        /// <param name="obj">Objeto para comparar.</param>
        /// <returns>
        /// retona true se for igual, e false caso contrário.
        /// Lança uma exceção se o objeto envolvido não for do mesmo tipo dessa instância.
        /// </returns>
        public override bool Equals(object obj)
        {
            TrendMode other = obj as TrendMode;
            if (other != null)
            {
                if (other.SampleInterval == SampleInterval)
                {
                    return true;
                }
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Cloneable
        /// </summary>
        /// <returns>Thi cloned object</returns>
        public override object Clone()
        {
            return new TrendMode
            {
                SampleInterval = this.SampleInterval
            };
        }

        /// <summary>
        /// Sampling time span
        /// </summary>
        public TimeSpan SampleInterval
        {
            get { return m_sampleInterval; }
            set { m_sampleInterval = value; }
        }

        /// <summary>
        /// Sampling ticks
        /// </summary>
        [DataMember(Name = "Sampling", Order = 0)]
        public long SampleIntervalTicks
        {
            get { return m_sampleInterval.Ticks; }
            set { m_sampleInterval = new TimeSpan(value); }
        }
    }

    /// <summary>
    /// Raw by number of values state mode.
    /// </summary>    
    [DataContract(Name = "RawByNumberOfValues", Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class RawByNumberOfValues : DatasetMode
    {
        /// <summary>
        /// StartTime.
        /// </summary>
        [DataMember(Name = "Start", Order = 0)]
        private DateTime m_startDate;

        /// <summary>
        /// Number of values.
        /// </summary>
        [DataMember(Name = "ValuesPerField", Order = 1)]
        private int m_valuesPerField;

        /// <summary>
        /// Bound.
        /// </summary>
        [DataMember(Name = "Bound", Order = 2)]
        private bool m_bound;

        /// <summary>
        /// Constructor.
        /// </summary>
        public RawByNumberOfValues()
        {
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="startTime">StartTime data.</param>
        /// <param name="valuesPerField">Valores por field.</param>
        public RawByNumberOfValues(DateTime startTime, int valuesPerField)
        {
            InitializeRawByNumberOfValues(startTime, valuesPerField, false);
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="startTime">StartTime date.</param>
        /// <param name="valuesPerField">Valores por field.</param>
        /// <param name="boundValues">Bound.</param>
        public RawByNumberOfValues(DateTime startTime, int valuesPerField, bool boundValues)
        {
            InitializeRawByNumberOfValues(startTime, valuesPerField, boundValues);
        }

        /// <summary>
        /// Inicializa a classe.        
        /// </summary>
        /// <param name="startDate">StartTime date.</param>
        /// <param name="valuesPerField">Valores por field.</param>
        /// <param name="boundValues">Bound.</param>
        private void InitializeRawByNumberOfValues(DateTime startDate, int valuesPerField, bool boundValues)
        {
            m_startDate = startDate;
            m_valuesPerField = valuesPerField;
            m_bound = boundValues;
        }

        /// <summary>
        /// Accept a visitor.
        /// </summary>
        /// <param name="visitor">Visitor that will be notified.</param>
        public override void Accept(IDatasetModeVisitor visitor)
        {
            visitor.VisitRawByNumberOfValues(this);
        }

        /// <summary>
        /// Converte o Mode para um HistoryReadDetails.
        /// </summary>
        /// <param name="period">Period</param>
        /// <param name="baseUtcOffset">Base utc offset</param>
        /// <returns>O metodo te retorna um HistoryReadDetails apropriado.</returns>
        public override HistoryReadDetails ToHistoryReadDetails(DatasetPeriod period, TimeSpan baseUtcOffset)
        {
            // The period is ignored here; the read starts at StartTime and is limited by
            // ValuesPerField instead of an end time.
            return new ReadRawModifiedDetails(
                DateTime.SpecifyKind(StartTime - baseUtcOffset, DateTimeKind.Utc),
                ValuesPerField,
                m_bound);

        }

        /// <summary>
        /// Converte o Mode para um HistoryReadDetails.
        /// </summary>
        /// <param name="period">Period</param>        
        /// <returns>O metodo te retorna um HistoryReadDetails apropriado.</returns>
        public override HistoryReadDetails ToHistoryReadDetails(DatasetPeriod period)
        {
            // StartTime.ToUniversalTime treats an Unspecified kind as local time.
            return new ReadRawModifiedDetails(
                StartTime.ToUniversalTime(),
                ValuesPerField,
                m_bound);
        }


        /// <summary>
        /// Retorna o hashcode.
        /// </summary>
        /// <returns>Hashcode.</returns>
        public override int GetHashCode()
        {
            return StartTime.GetHashCode() ^ BoundValues.GetHashCode() ^ ValuesPerField.GetHashCode();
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
            RawByNumberOfValues raw = obj as RawByNumberOfValues;
            if (raw != null)
            {
                // DateTime.Equals compares ticks only, so the same ticks with different kinds
                // still count as equal.
                if (raw.StartTime.Equals(StartTime) &&
                    (raw.BoundValues == BoundValues) &&
                    (raw.ValuesPerField == ValuesPerField))
                {
                    return true;
                }
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Cloneable
        /// </summary>
        /// <returns>THe cloned object</returns>
        public override object Clone()
        {
            return new RawByNumberOfValues
            {
                StartTime = this.StartTime,
                ValuesPerField = this.ValuesPerField,
                BoundValues = this.BoundValues
            };
        }

        /// <summary>
        /// StartTime time.
        /// </summary>
        public DateTime StartTime
        {
            get { return m_startDate; }
            set { m_startDate = value; }
        }

        /// <summary>
        /// Number of values.
        /// </summary>
        public int ValuesPerField
        {
            get { return m_valuesPerField; }
            set { m_valuesPerField = value; }
        }

        /// <summary>
        /// Bound.
        /// </summary>
        public bool BoundValues
        {
            get { return m_bound; }
            set { m_bound = value; }
        }
    }

    /// <summary>
    /// Raw by period state mode.
    /// </summary>
    [DataContract(Name = "RawByPeriod", Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class RawByPeriod : DatasetMode
    {
        /// <summary>
        /// Indica se os campos devem retornar os dados com bound values.
        /// </summary>
        [DataMember(Name = "Bound", Order = 0)]
        private bool m_bound;

        /// <summary>
        /// Construtor.
        /// </summary>
        public RawByPeriod()
            : this(false)
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="boundValues">
        /// Indica se os campos devem retornar os dados com bound values.
        /// </param>
        public RawByPeriod(bool boundValues)
        {
            m_bound = boundValues;
        }

        /// <summary>
        /// Accepts a visitor.
        /// </summary>
        /// <param name="visitor">Visitor that will be notified.</param>
        public override void Accept(IDatasetModeVisitor visitor)
        {
            visitor.VisitRawByPeriod(this);
        }

        /// <summary>
        /// Converte o Mode para um HistoryReadDetails.
        /// </summary>
        /// <param name="period">Period</param>
        /// <param name="baseUtcOffset">Base utc offset</param>
        /// <returns>O metodo te retorna um HistoryReadDetails apropriado.</returns>
        public override HistoryReadDetails ToHistoryReadDetails(DatasetPeriod period, TimeSpan baseUtcOffset)
        {
            TimeInterval time = DatasetPeriod.ToTimeInterval(period);

            // Deixar sempre em UTC, nunca pode ser nulo...
            DateTime startTime = DateTime.SpecifyKind(
                time.StartTime - baseUtcOffset,
                DateTimeKind.Utc);
            DateTime endTime = DateTime.SpecifyKind(
                time.EndTime - baseUtcOffset,
                DateTimeKind.Utc);

            // The 0 passed here is the values-per-field count; the read is limited by the time
            // range instead.
            return new ReadRawModifiedDetails(startTime, endTime, 0, m_bound);
        }

        /// <summary>
        /// Converte o Mode para um HistoryReadDetails.
        /// </summary>
        /// <param name="period">Period</param>        
        /// <returns>O metodo te retorna um HistoryReadDetails apropriado.</returns>
        public override HistoryReadDetails ToHistoryReadDetails(DatasetPeriod period)
        {
            TimeInterval time = DatasetPeriod.ToTimeInterval(period);

            return new ReadRawModifiedDetails(
                time.StartTime.ToUniversalTime(),
                time.EndTime.ToUniversalTime(),
                0,
                m_bound);

        }

        /// <summary>
        /// Retorna o hashcode.
        /// </summary>
        /// <returns>Hashcode.</returns>
        public override int GetHashCode()
        {
            return BoundValues.GetHashCode();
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
            RawByPeriod other = obj as RawByPeriod;

            if ((other != null) &&
                (other.BoundValues == BoundValues))
            {
                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Cloneable
        /// </summary>
        /// <returns>The cloned object.</returns>
        public override object Clone()
        {
            return new RawByPeriod
            {
                BoundValues = this.BoundValues
            };
        }

        /// <summary>
        /// Recupera os dados com bound values
        /// </summary>
        public bool BoundValues
        {
            get { return m_bound; }
            set { m_bound = value; }
        }
    }
}
