using System.Collections;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

public static class TreeModelFlattenExtensions
{
    /// <summary>
    /// A live flat view of the tree: the items of type <typeparamref name="T"/> on every level,
    /// parents before their children, read again on each enumeration.
    /// </summary>
    public static ICollection<T> Flatten<T>(this ITreeModel treeModel) => new FlatTreeCollection<T>(treeModel);

    public static ICollection<T> Flatten<T>(this TreeModelWhereProjection<T> treeModel) => new FlatTreeCollection<T>(treeModel);

    /// <summary>
    /// Calls <paramref name="action"/> on the items of type <typeparamref name="T"/>, parents
    /// before their children.
    /// </summary>
    public static void ForEachAsDepthFirst<T>(this ITreeModel treeModel, Action<T> action)
    {
        foreach (var item in treeModel.Flatten<T>())
            action(item);
    }

    private sealed class FlatTreeCollection<T> : ICollection<T>
    {
        private readonly ITreeModel _treeModel;

        public FlatTreeCollection(ITreeModel treeModel) => _treeModel = treeModel;

        public int Count => this.Count();

        public bool IsReadOnly => true;

        public IEnumerator<T> GetEnumerator() => Walk(_treeModel.Roots).OfType<T>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public bool Contains(T item) => Enumerable.Contains(this, item);

        public void CopyTo(T[] array, int arrayIndex) => this.ToList().CopyTo(array, arrayIndex);

        public void Add(T item) => throw new NotSupportedException();

        public bool Remove(T item) => throw new NotSupportedException();

        public void Clear() => throw new NotSupportedException();

        private IEnumerable<object> Walk(IEnumerable level)
        {
            if (level == null)
                yield break;

            foreach (var item in level.Cast<object>().ToList())
            {
                yield return item;
                foreach (var child in Walk(_treeModel.GetChildren(item)))
                    yield return child;
            }
        }
    }
}
