/*
 * Declares two node capabilities. The first is asynchronous history access: raw or modified reads,
 * processed reads and updates, each cancellable through a token. The second is a push stream of
 * data values.
 */
using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    public interface IHistoryNode
    {
        System.Threading.Tasks.Task<IHistoryReadDataResult> HistoryReadAsync(
            ReadRawModifiedDetails details,
            System.Threading.CancellationToken token);

        System.Threading.Tasks.Task<IHistoryReadDataResult> HistoryReadProcessedAsync(ReadProcessedDetails details,
            System.Threading.CancellationToken token);

        System.Threading.Tasks.Task<StatusResult> HistoryUpdateAsync(
            HistoryUpdateDataDetails details,
            System.Threading.CancellationToken token);
    }

    public interface IValueObservableNode
    {
        /// <summary>
        /// Subscribers receive DataValue items through the standard IObservable pattern.
        /// </summary>
        IObservable<DataValue> ValueObservable { get; }
    }
}
