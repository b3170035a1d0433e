using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
    /// <summary>It holds all the nodes that take part in an EPM test.</summary>
    [DataContract]
    [KnownType(typeof(object[]))]
    public class InputTable
    {

        /// <summary>Nodes that take part in the EPM test.</summary>
        [DataMember]
        public SerializableNodeSet NodeSet { get; private set; }

        /// <summary>Symbols where values will be written.</summary>
        [DataMember]
        public IList<string> Symbols { get; private set; }

        /// <summary>Value monitor-change flag of the symbols.</summary>
        [DataMember]
        public IList<bool> MonitorChanges { get; private set; }

        /// <summary>
        /// Holds one buffer size per symbol. When it is absent from the XML, FromXml sets 1 for
        /// each symbol.
        /// </summary>
        [DataMember]
        public IList<int> BufferSize { get; private set; }

        /// <summary>
        /// Holds one entry per symbol. object[] is a known type because FromXml stores an array
        /// here.
        /// </summary>
        [DataMember]
        public IList<object> InitialValues { get; private set; }

        /// <summary>Those are the values that will be generated during the EPM test.</summary>
        [DataMember]
        public IList<object> TestValues { get; private set; }
        
        /// <summary>FromXml creator.</summary>
        public InputTable()
        {
        }

        /// <summary>Constructor.</summary>
        public InputTable(SerializableNodeSet nodeSet, IList<string> symbols, IList<bool> monitorChanges, IList<int> bufferSize, IList<object> initialValues, IList<object> testValues)
        {
            NodeSet = nodeSet;
            Symbols = symbols;
            MonitorChanges = monitorChanges;
            BufferSize = bufferSize;
            InitialValues = initialValues;
            TestValues = testValues;
        }

        /// <summary>Gets itself as XML.</summary>
        public string ToXml()
        {
            return DataContractXmlHelper.ToXml(this);
        }

        /// <summary>Gets itself from XML.</summary>
        public static InputTable FromXml(string xml)
        {
            var inputTable = DataContractXmlHelper.FromXml<InputTable>(xml);

            // The lists are aligned by symbol index. With 3 symbols, a missing BufferSize becomes
            // [1, 1, 1]. If Symbols is null, both lists stay null.
            if (inputTable.BufferSize == null && inputTable.Symbols != null)
            {
                var symbolCount = inputTable.Symbols.Count;
                // This is a fixed-size array: indexer writes work, but Add and Remove throw
                // NotSupportedException.
                inputTable.BufferSize = new int[symbolCount];

                for (int i = 0; i < symbolCount; i++)
                {
                    inputTable.BufferSize[i] = 1;
                }
            }

            if (inputTable.InitialValues == null && inputTable.Symbols != null)
            {
                var symbolCount = inputTable.Symbols.Count;
                // Every initial value starts as null.
                inputTable.InitialValues = new object[symbolCount];
            }

            return inputTable;
        }
    }
}
