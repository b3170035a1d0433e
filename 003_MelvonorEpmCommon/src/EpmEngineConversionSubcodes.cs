namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Possible problems that can occur when producing the EPM Load XML check-in using the Melvonor Epm Engine library.
    /// </summary>
    internal class EpmEngineConversionSubcodes
    {
    }
}
