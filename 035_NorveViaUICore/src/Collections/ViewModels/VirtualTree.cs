/*
 * Shows a source list as one flat list in which each expanded item is followed by its child rows.
 * Those rows are held in a child VirtualTree that may itself expand. The source's
 * ItemExpandedStateChanged event inserts or removes a GroupInfo in _expandedGroups and shifts
 * every later group. The indexer maps a flat index back to either a source item or a child row
 * through those groups. Collection changes in the source or in any child rebuild the counts, and
 * each change ends in Changed.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Core.Collections.ViewModels
{
    public class VirtualTree : VirtualSource, ISourceFiltering
    {
        /// <summary>
        /// Orders groups by the flat position of their header row; TryFindInfo searches with it.
        /// </summary>
        private class GroupInfoVirtualIndexComparer : IComparer<GroupInfo>
        {
            public static readonly GroupInfoVirtualIndexComparer Instance = new GroupInfoVirtualIndexComparer();

            public int Compare(GroupInfo x, GroupInfo y)
            {
                return x.VirtualIndex - y.VirtualIndex;
            }
        }

        /// <summary>
        /// Orders groups by the source item they expand; expanding, collapsing and trimming after a
        /// shrink all search with it.
        /// </summary>
        private class GroupInfoSourceIndexComparer : IComparer<GroupInfo>
        {
            public static readonly GroupInfoSourceIndexComparer Instance = new GroupInfoSourceIndexComparer();

            public int Compare(GroupInfo x, GroupInfo y)
            {
                return x.SourceIndex - y.SourceIndex;
            }
        }

        /// <summary>
        /// Sorted by SourceIndex without duplicates. Because child rows follow their header,
        /// VirtualIndex rises in the same order, so either comparer can binary-search this list.
        /// </summary>
        private readonly List<GroupInfo> _expandedGroups = new List<GroupInfo>();

        /// <summary>
        /// Total flat row count: the source count plus the Count of each expanded group.
        /// </summary>
        private int _virtualCount;
        /// <summary>
        /// Source count as last seen, used to tell growth from shrinkage.
        /// </summary>
        private int _count;

        protected VirtualTree()
        {
        }

        public VirtualTree(IVirtualSource source)
        {
            SetSource(source);
        }

        /// <summary>
        /// Used only by Source_ItemExpandedStateChanged. The this(source) call subscribes to the
        /// child items before the parent is recorded.
        /// </summary>
        private VirtualTree(VirtualTree parent, IVirtualSource source)
            : this(source)
        {
            if (parent == null)
                throw new ArgumentNullException(nameof(parent));
            Parent = parent;
        }

        public VirtualTree Parent { get; }
        public IVirtualSource Source { get; protected set; }

        /// <summary>
        /// Detaches the handlers from the previous source and clears Source, so that SetSource's
        /// null precondition holds.
        /// </summary>
        protected void ChangeSource(IVirtualSource source)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            var oldSource = Source;
            if (oldSource != null)
            {
                oldSource.CollectionChanged -= Source_CollectionChanged;
                oldSource.ItemExpandedStateChanged -= Source_ItemExpandedStateChanged;
                Source = null;
            }

            SetSource(source);
        }

        /// <summary>
        /// Requires Source to be null. Both counts start equal because nothing is expanded yet.
        /// </summary>
        private void SetSource(IVirtualSource source)
        {
            if (Source != null)
                throw new InvalidOperationException(nameof(Source) + @" must be null");

            if (source == null)
                throw new ArgumentNullException(nameof(source));

            var count = source.Count;
            _virtualCount = count;
            _count = count;

            source.CollectionChanged += Source_CollectionChanged;
            source.ItemExpandedStateChanged += Source_ItemExpandedStateChanged;

            Source = source;
        }

        private void Source_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var count = Source.Count;
            // Growth is counted as added rows and the groups are left alone. For example, going
            // from 10 to 12 items with 3 child rows moves _virtualCount from 13 to 15.
            if (count > _count)
            {
                _virtualCount += count - _count;
                _count = count;
            }
            else
            {
                // On shrink or any other change, groups whose source index reaches past the new
                // count are dropped and the total is rebuilt from the source count and the kept groups.
                _virtualCount = Source.Count;
                _count = Source.Count;

                var index = _expandedGroups.BinarySearch(new GroupInfo(-1, _count), GroupInfoSourceIndexComparer.Instance);
                var firstRemoveIndex = index >= 0 ? index : ~index;
                for (var i = _expandedGroups.Count - 1; i >= firstRemoveIndex; i--)
                    _expandedGroups.RemoveAt(i);
                foreach (var g in _expandedGroups)
                    _virtualCount += g.Count;
            }
            Changed();
        }

        private void Source_ItemExpandedStateChanged(int sourceIndex, bool isExpanded, IVirtualSource items)
        {
            var sourceInfoIndex = _expandedGroups.BinarySearch(new GroupInfo(-1, sourceIndex), GroupInfoSourceIndexComparer.Instance);
            if (isExpanded)
            {
                // When expanding, the search misses, and the complement of its result is where the
                // group must go to keep the list sorted.
                var insertIndex = ~sourceInfoIndex;
                var virtualIndex = sourceIndex;
                if (insertIndex > 0)
                {
                    var prevGroup = _expandedGroups[insertIndex - 1];
                    // Adds the rows pushed down by all groups up to and including the previous
                    // one. For example, with a previous group at source 2, virtual 2, count 3, a
                    // new group at source 5 gets 5 + 2 - 2 + 3 = 8, since rows 3 to 5 are children
                    // and rows 6 and 7 are source items 3 and 4.
                    virtualIndex = sourceIndex + prevGroup.VirtualIndex - prevGroup.SourceIndex + prevGroup.Count;
                }

                var count = items.Count;
                var groupInfo = new GroupInfo(virtualIndex, sourceIndex, count, new VirtualTree(this, items));

                var insertIndex_ = ~sourceInfoIndex;
                _expandedGroups.Insert(insertIndex_, groupInfo);
                // Changes inside the child reach Group_CollectionChanged, which recomputes every
                // offset.
                groupInfo.Group.CollectionChanged += Group_CollectionChanged;

                // Each later header moves down by the new child rows.
                for (var i = insertIndex_ + 1; i < _expandedGroups.Count; i++)
                {
                    var g = _expandedGroups[i];
                    _expandedGroups[i] = new GroupInfo(g.VirtualIndex + count, g.SourceIndex, g.Count, g.Group);
                }

                _virtualCount += count;
            }
            else
            {
                // Collapsing expects the group to be present and uses the search result directly
                // as its list index.
                var groupInfo = _expandedGroups[sourceInfoIndex];
                var prevCount = groupInfo.Count;
                _virtualCount -= prevCount;
                groupInfo.Group.CollectionChanged -= Group_CollectionChanged;

                _expandedGroups.RemoveAt(sourceInfoIndex);

                // Later headers move back up by the removed child rows.
                for (var i = sourceInfoIndex; i < _expandedGroups.Count; i++)
                {
                    var g = _expandedGroups[i];
                    _expandedGroups[i] = new GroupInfo(g.VirtualIndex - prevCount, g.SourceIndex, g.Count, g.Group);
                }
            }

            Changed();
        }

        /// <summary>
        /// A group's own row count changed (one of its items was expanded or collapsed, or its items
        /// changed), so every group's Count and VirtualIndex and the total are taken afresh.
        /// </summary>
        private void Group_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            _virtualCount = _count;
            for (var i = 0; i < _expandedGroups.Count; i++)
            {
                var g = _expandedGroups[i];
                // The running difference _virtualCount - _count is the number of child rows in all
                // earlier groups. For example, groups at sources 1 and 4 with 2 rows each get
                // virtual indexes 1 and 4 + 2 = 6.
                _expandedGroups[i] = new GroupInfo(g.SourceIndex + _virtualCount - _count, g.SourceIndex, g.Group.Count, g.Group);
                _virtualCount += g.Group.Count;
            }
            Changed();
        }

        /// <summary>
        /// Returns the group whose header is at the index, otherwise the nearest group above it. If
        /// the index lies above every header, it returns the first group; with no groups, it
        /// returns a default GroupInfo whose VirtualIndex is -1.
        /// </summary>
        private GroupInfo TryFindInfo(int index)
        {
            var virtualInfoIndex = _expandedGroups.BinarySearch(new GroupInfo(index), GroupInfoVirtualIndexComparer.Instance);
            if (virtualInfoIndex >= 0)
            {
                return _expandedGroups[virtualInfoIndex];
            }
            else
            {
                var insertIndex = ~virtualInfoIndex;

                if (insertIndex > 0)
                {
                    var group = _expandedGroups[insertIndex - 1];
                    return group;
                }

                return insertIndex < _expandedGroups.Count ? _expandedGroups[insertIndex] : new GroupInfo();
            }
        }

        /// <summary>
        /// Example with one group at virtual 2, source 2, count 3: index 4 is child row 4 - 2 - 1 =
        /// 1, and index 6 is source item 6 - 5 + 2 = 3.
        /// </summary>
        protected override object this[int virtualIndex]
        {
            get
            {
                var findedInfo = TryFindInfo(virtualIndex);
                // With no expanded groups, flat and source indexes are the same.
                if (findedInfo.VirtualIndex == -1)
                    return Source[virtualIndex];

                // Бежим до группы - это просто элементы из бэкенда
                if (virtualIndex < findedInfo.VirtualIndex)
                    return Source[virtualIndex];

                // Нашли группу - сама группа
                if (virtualIndex == findedInfo.VirtualIndex)
                    return Source[findedInfo.SourceIndex];

                // Элемент внутри сгруппы - бежим по группе
                if (findedInfo.IntersectWith(virtualIndex))
                    return findedInfo.Group[virtualIndex - findedInfo.VirtualIndex - 1];

                // Бежим за группой
                return Source[virtualIndex - findedInfo.LastVirtualIndex + findedInfo.SourceIndex];
            }
        }

        /// <summary>
        /// The setter throws because the row count follows only the source and the groups.
        /// </summary>
        public override int Count
        {
            get
            {
                return _virtualCount;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Sorting is left entirely to the source, and its result is returned as is.
        /// </summary>
        public override bool OrderBy(object columnId, System.ComponentModel.ListSortDirection direction)
        {
            return Source.OrderBy(columnId, direction);
        }

        /// <summary>
        /// Filter calls are forwarded only when the source implements ISourceFiltering; otherwise
        /// they are ignored.
        /// </summary>
        void ISourceFiltering.AddFilter(object columnId, object item)
        {
            (Source as ISourceFiltering)?.AddFilter(columnId, item);
        }

        void ISourceFiltering.RemoveFilter(object columnId)
        {
            (Source as ISourceFiltering)?.RemoveFilter(columnId);
        }

        void ISourceFiltering.RemoveAllFiltersCommand()
        {
            (Source as ISourceFiltering)?.RemoveAllFiltersCommand();
        }

        /// <summary>
        /// A child passes the request to its parent, so the request climbs to the top tree; a tree
        /// with no parent throws.
        /// </summary>
        public override void BeginExpanding(IVirtualGroup group)
        {
            if (Parent == null)
                throw new InvalidOperationException(nameof(Parent)+@" must be not null");

            Parent.BeginExpanding(group);
        }

        /// <summary>
        /// Items are returned unchanged, with no per-index setup.
        /// </summary>
        protected override T InitItem<T>(T value, int index)
        {
            return value;
        }

        /// <summary>
        /// Drops every group so that Count falls back to the source count; no Changed is raised
        /// here.
        /// </summary>
        protected void ResetExpanded()
        {
            _expandedGroups.Clear();
            _virtualCount = _count;
        }

        protected IEnumerable<IVirtualSource> GetExpandedGroups()
        {
            foreach (var item in _expandedGroups)
                yield return item.Group;
        }

        /// <summary>
        /// One expanded item: its header's flat position, its source position, its child row count
        /// and the child tree. A value of -1 in a field means none.
        /// </summary>
        private struct GroupInfo
        {
            public readonly int VirtualIndex;
            public readonly int SourceIndex;
            public readonly int Count;
            public readonly VirtualTree Group;

            public GroupInfo(int virtualIndex = -1, int sourceIndex = -1, int count = -1, VirtualTree group = null)
            {
                VirtualIndex = virtualIndex;
                SourceIndex = sourceIndex;
                Count = count;
                Group = group;
            }

            /// <summary>
            /// Inclusive at both ends, so it covers the header and all of its Count child rows.
            /// </summary>
            public bool IntersectWith(int virtualIndex)
            {
                return virtualIndex >= VirtualIndex && virtualIndex <= LastVirtualIndex;
            }

            /// <summary>
            /// Flat index of the last child row, or of the header itself when Count is 0.
            /// </summary>
            public int LastVirtualIndex
            {
                get
                {
                    return VirtualIndex + Count;
                }
            }

            public override string ToString()
            {
                return $@"{nameof(VirtualIndex)}={VirtualIndex} {nameof(SourceIndex)}={SourceIndex} {nameof(Count)}={Count} {nameof(LastVirtualIndex)}={LastVirtualIndex} {nameof(Group)}.Count={Group.Count}";
            }
        }
    }
}
