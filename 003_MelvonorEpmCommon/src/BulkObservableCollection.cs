using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// Suppresses per-item notices while DeferNotification is set, so a batch raises one Count, one
  /// indexer and one collection change.
  /// </summary>
  public class BulkObservableCollection<T> : ObservableCollection<T>
  {
    protected bool DeferNotification { get; set; }

    /// <summary>
    /// Removes a group of items from the collection. This extends the
    /// original RemoveRange method by firing a single CollectionChanged
    /// event after the specified range of items are removed.
    ///
    /// Note that no CollectionChanged events are raised while the items
    /// are removed, and instead a single NotifyCollectionChangedAction.Remove
    /// event is raised when the operation is complete.
    /// </summary>
    /// <param name="collection">The collection of items to be removed from the collection</param>
    public void RemoveRange(IEnumerable<T> collection)
    {
      // Enumerates the input only once, so a lazy sequence is not evaluated twice.
      var items = collection as IList<T> ?? collection.ToList();

      // An empty batch returns without raising any notice.
      if (items.Count < 1)
        return;

      // While this flag is set, each Remove raises no event, so listeners see the batch only after
      // it is complete.
      DeferNotification = true;

      // Only the items actually removed go into the notice.
      var removed = new List<T>();
      foreach (var item in items)
        if (Remove(item))
          removed.Add(item);

      DeferNotification = false;

      // These are raised manually because the per-item property notices were suppressed.
      OnPropertyChanged("Count");
      OnPropertyChanged("Item[]");

      // The event args take a non-generic IList.
      IList list = removed;

      // The Remove notice carries no index, so listeners must locate the removed items themselves.
      var arg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, list);

      OnCollectionChanged(arg);
    }

    /// <summary>
    /// The Add still happens but raises no event, so bound views miss it until a later notice.
    /// </summary>
    public void AddItemWithoutNotification(T item)
    {
      DeferNotification = true;
      Add(item);
      DeferNotification = false;
    }

    /// <summary>
    /// Adds a group of items to the collection. This extends the original
    /// AddRange method by firing a single CollectionChanged event after
    /// the specified range of items are added.
    /// 
    /// Note that no CollectionChanged events are raised while the items
    /// are added, and instead a single NotifyCollectionChangedAction.Add event is raised
    /// when the operation is complete.
    /// </summary>
    /// <param name="collection">The collection of items to be added to the end of the collection</param>
    public void AddRange(IEnumerable<T> collection)
    {
      var items = collection as IList<T> ?? collection.ToList();

      if (items.Count < 1)
        return;

      // Each Add inside the loop raises no notice, so listeners are told about the whole batch
      // once.
      DeferNotification = true;

      foreach (var item in items)
        Add(item);

      DeferNotification = false;

      OnPropertyChanged("Count");
      OnPropertyChanged("Item[]");

      var list = items as IList ?? items.ToList();

      // With no starting index, listeners must handle a multi-item Add without a position.
      var arg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, list);

      OnCollectionChanged(arg);
    }

    /// <summary>
    /// Sends the item change notification.
    /// </summary>
    /// <param name="item">The item.</param>
    public void SendItemChangeNotification(T item)
    {
      // An empty collection raises nothing, but a non-empty one raises the notice even when the
      // item is not in it.
      if (Count < 1)
        return;

      // The same item is passed as both old and new so that bound views refresh it in place.
      var arg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, new object[] { item }, new object[] { item });
      OnCollectionChanged(arg);
    }

    /// <summary>
    /// Every raised collection notice passes through here, so the flag silences all of them.
    /// </summary>
    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
      if (!DeferNotification)
        base.OnCollectionChanged(e);
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
      if (!DeferNotification)
        base.OnPropertyChanged(e);
    }

    /// <summary>
    /// Convenience overload that routes through the deferred check above.
    /// </summary>
    protected void OnPropertyChanged(string property)
    {
      var e = new PropertyChangedEventArgs(property);
      OnPropertyChanged(e);
    }
  }
}
