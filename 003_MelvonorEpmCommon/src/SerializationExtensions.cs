using Melvonor.Epm.Common;
using Melvonor.Epm.Deprecated;
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Extension methods.
    /// </summary>
    public static class SerializationExtensions
    {
        /// <summary>
        /// Desserializa um EpmExtensionObject criado pelo Melvonor Plant Manager Address Space.
        /// </summary>
        /// <param name="extensionObject">EpmExtensionObject para ser desserializado.</param>
        /// <returns>Retorna uma instancia de DatasetAndChartData correspondente </returns>
        public static DatasetAndChartData ReadDatasetAndChartData(this EpmExtensionObject extensionObject)
        {
            // Only tags v1.1 and v1.0 are accepted; v1.1 is read directly.
            if (extensionObject.Tag == "Melvonor Plant Manager Dataset And Chart Data v1.1")
            {
                // boa
                return DatasetAndChartData.FromXml(extensionObject.Content);
            }
            else if (extensionObject.Tag == "Melvonor Plant Manager Dataset And Chart Data v1.0")
            {
                //ruim, porém ja utilizado.
                DatasetAndChartDataDeprecated dataDeprecated = DatasetAndChartDataDeprecated.FromXml(extensionObject.Content);
                // A v1.0 payload with no dataset falls through to the unknown-tag exception, even
                // though its tag is known.
                if (dataDeprecated != null && dataDeprecated.Dataset != null)
                {
                    // The old dataset is converted to the current type, and the chart is passed on
                    // as it is.
                    return new DatasetAndChartData(ConversionExtensions.ToDatasetData(dataDeprecated.Dataset), dataDeprecated.Chart);
                }
            }
            throw new EpmExtensionUnknownTagException(extensionObject.Tag);
        }

        /// <summary>
        /// Desserializa um EpmExtensionObject criado pelo Melvonor Plant Manager Address Space.
        /// </summary>
        /// <param name="extensionObject">EpmExtensionObject para ser desserializado.</param>
        /// <returns>Retorna uma instancia de <seealso cref="FileContentData">FileContentData.</seealso> correspondente </returns>
        public static FileContentData ReadFileResourceContent(this EpmExtensionObject extensionObject)
        {
            // The tag must match FileContentData.Tag exactly, by an ordinal string comparison.
            if (extensionObject.Tag == FileContentData.Tag)
            {
                return FileContentData.FromXml(extensionObject.Content);
            }
            throw new EpmExtensionUnknownTagException(extensionObject.Tag);
        }
    }
}
