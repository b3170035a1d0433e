/*
 * Receives event data of type TModel from the sources that report it.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public interface IEventNotifier<TModel> where TModel : IBaseEvent
    {
        void ReportEvent(TModel data);
    }
}
