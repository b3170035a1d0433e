using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
    #region class RetentivePropertyDefinitions
    /// <summary>
    /// Define propriedades retentivas associadas a um Node.
    /// </summary>
    [DataContract]
    [KnownType(typeof(object[]))]
    public class RetentivePropertyDefinitions
    {
        #region Public Constructors

        /// <summary>
        /// Construtor default.
        /// </summary>
        public RetentivePropertyDefinitions()
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="names">Nomes das propriedades retentivas.</param>
        /// <param name="propertyIds">Id das propriedades.</param>
        /// <param name="initialValues">Valores iniciais das propriedades.</param>
        public RetentivePropertyDefinitions(
            IList<string> names,
            IList<int> propertyIds,
            IList<Variant> initialValues)
        {
            // All three lists are required and must be the same length, since one index refers to
            // the same property in each list.
            if (names == null)
            {
                throw new ArgumentNullException("names");
            }

            if (propertyIds == null)
            {
                throw new ArgumentNullException("propertyIds");
            }

            if (initialValues == null)
            {
                throw new ArgumentNullException("initialValues");
            }

            if (names.Count != propertyIds.Count)
            {
                throw new ArgumentException(
                    "names.Count must be equal to propertyIds.Count",
                    "names");
            }

            if (names.Count != initialValues.Count)
            {
                throw new ArgumentException(
                    "names.Count must be equal to initialValues.Count",
                    "names");
            }

            // The lists are kept by reference, not copied, so later changes by the caller show up
            // here.
            Names = names;
            PropertyIds = propertyIds;


            // variants não são facilmente serializáveis.
            SerializedInitialValues = new List<byte[]>();
            // Each Variant is turned into bytes up front, so SerializedInitialValues[i] matches
            // Names[i] and PropertyIds[i].
            foreach (Variant initialValue in initialValues)
            {
                byte[] bytes = VariantSerializationHelpers.GetBytes(initialValue);
                SerializedInitialValues.Add(bytes);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Nomes das propriedades retentivas.
        /// </summary>
        [DataMember]
        public IList<string> Names { get; private set; }

        /// <summary>
        /// Id das propriedades.
        /// </summary>
        [DataMember]
        public IList<int> PropertyIds { get; private set; }

        /// <summary>
        ///  Variants serializadas.
        /// </summary>
        /// <remarks>
        /// Estamos serializando Variants serializadas pois um Variant não é 
        /// serializável de forma simples, ou seja usando a anotações comuns de 
        /// serialização do .NET.
        /// </remarks>        
        [DataMember]
        public IList<byte[]> SerializedInitialValues { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Converts the Retentive Property Definitions to an XML.
        /// </summary>
        /// <returns>An XML containing Retentive Property Definitions.</returns>
        public string ToXml()
        {
            return DataContractXmlHelper.ToXml(this);
        }

        /// <summary>
        /// Converts from an XML to a Retentive Property Definition
        /// </summary>
        /// <param name="xml">XML containing the Retentive Property Definition in serialized form.</param>
        /// <returns>Retentive Property Definition generated.</returns>
        public static RetentivePropertyDefinitions FromXml(string xml)
        {
            return DataContractXmlHelper.FromXml<RetentivePropertyDefinitions>(xml);
        }

        /// <summary>
        /// Retorna o valor inicial do variant.
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>Variant for the specified index.</returns>
        public Variant GetInitialValue(int index)
        {
            // The range is checked against the serialized values only, not against Names.
            if (index < 0 || index >= SerializedInitialValues.Count)
            {
                throw new ArgumentException("index is out of range", "index");
            }

            // A new Variant is rebuilt from the stored bytes on every call.
            return VariantSerializationHelpers.GetVariant(SerializedInitialValues[index]);
        }

        #endregion
    }
    #endregion
}
