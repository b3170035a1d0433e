/*
 * The three directions a browse can follow: forward, inverse or both.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public enum BrowseDirection { Forward, Inverse, Both }
}
