using System.Collections.ObjectModel;

namespace NorveVia.UI.Core
{
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// A new observable collection holding the sequence's items in order.
        /// </summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }
    }
}
