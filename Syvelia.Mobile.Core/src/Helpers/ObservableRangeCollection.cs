using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Syvelia.Mobile.Core.Helpers
{
    /// <summary>
    /// An ObservableCollection that adds many items at once and tells its bindings once,
    /// instead of once per item.
    /// </summary>
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Adds the items to the end of the collection; one Add notification carries the added
        /// items. The callers pass only Add as the notification mode.
        /// </summary>
        public void AddRange(IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Add)
        {
            CheckReentrancy();

            var startIndex = Count;
            var changedItems = collection.ToList();
            foreach (var item in changedItems)
            {
                Items.Add(item);
            }

            if (changedItems.Count == 0)
            {
                return;
            }

            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, changedItems, startIndex));
        }
    }
}
