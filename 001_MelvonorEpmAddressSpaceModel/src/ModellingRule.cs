/*
 * Lists five modelling rules, including placeholder variants and an ExposesItsArray option.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public enum ModellingRule
    {
        Optional,
        Mandatory,
        OptionalPlaceholder,
        MandatoryPlaceholder,
        ExposesItsArray
    }
}
