using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Salva e busca os resultados de um serviço em um IProperManager.
    /// </summary>
    [Serializable]
    public class PropertyManagerException : Exception
    {
        /// <summary>
        /// Prefixo de um item em um GetObjectData.
        /// </summary>
        private const string ItemPrefix = "Result";

        /// <summary>
        /// Campo Result em um GetObjectData.
        /// </summary>
        private const string ResultCountField = "ResultCount";

        /// <summary>
        /// Only this list is written by GetObjectData and read back by the serialization
        /// constructor, so any new state needs to be added to both.
        /// </summary>
        private List<PropertyManagerError> m_results = new List<PropertyManagerError>();

        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyManagerException()
        {
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="message">
        /// Mensagem de erro.
        /// </param>
        public PropertyManagerException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">
        /// Mensagem de erro.
        /// </param> 
        /// <param name="inner">
        /// Exception interna
        /// </param>
        public PropertyManagerException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">
        /// Serialization info.
        /// </param>
        /// <param name="context">
        /// Streaming context
        /// </param>
        protected PropertyManagerException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
            // Each result is read from the entries "Result0", "Result1", and so on, up to
            // ResultCount, the same names GetObjectData writes. For example, ResultCount 2 reads
            // Result0 and Result1.
            int resultCount = info.GetInt32(ResultCountField);
            for (int cont = 0; cont < resultCount; cont++)
            {
                string itemName = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}{1}",
                    ItemPrefix,
                    cont);
                // Results travel as int and are cast back, so an enum value that is not defined
                // still deserializes without an error.
                int value = info.GetInt32(itemName);

                m_results.Add((PropertyManagerError)value);
            }
        }

        /// <summary>
        /// Lista de resultados.
        /// </summary>
        public IList<PropertyManagerError> Results
        {
            get
            {
                return m_results;
            }
        }

        /// <summary>
        /// Serialization method.
        /// </summary>
        /// <param name="info">
        /// Serializaton info.
        /// </param>
        /// <param name="context">
        /// Streaming context
        /// </param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base exception state is written first, so the message and inner exception survive
            // together with the result list.
            base.GetObjectData(info, context);

            // salva o número de resultados.
            info.AddValue(ResultCountField, m_results.Count);

            // salva cada resultado.
            for (int cont = 0; cont < m_results.Count; cont++)
            {
                string itemName = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}{1}",
                    ItemPrefix,
                    cont);
                // InvariantCulture keeps the entry names the same whatever the thread culture is,
                // so the reading side finds them.
                info.AddValue(itemName, (int)m_results[cont]);
            }
        }
    }
}
