/*
 * Models one exclusion preset entry, which is either a leaf with its own enabled and read-only
 * flags or a group whose state comes from its child entries. The group constructor tags each child
 * with the group's name and category id. It also subscribes to every child change so that the
 * group re-raises Enabled and its tri-state checkbox refreshes. Setting Enabled on a group pushes
 * the value down to all children.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public sealed
    class ExclusionPresetListItem
        : BaseViewModel
    {
        /// <summary>
        /// Leaf constructor: chains with an empty child list and an empty category id, so the leaf
        /// reads and writes its own backing fields.
        /// </summary>
        public
        ExclusionPresetListItem(string name, bool isCritical)
            : this(name, string.Empty, Array.Empty<ExclusionPresetListItem>())
        {
            IsCritical = isCritical;
        }

        public
        ExclusionPresetListItem(string name, string categoryId, IEnumerable<ExclusionPresetListItem> exclusions)
        {
            Name = Guard.EnsureArgumentIsNotNullOrWhiteSpace(name);
            Exclusions = Guard.EnsureIsNotNull(exclusions);
            // The count is taken once here, and it alone decides whether the entry behaves as a
            // leaf or as a group.
            _exclusionsCount = (uint)Exclusions.Count();

            Exclusions.ForEach(e =>
            {
                // Any child property change, not only Enabled, makes the group re-raise its own
                // Enabled.
                e.PropertyChanged += (s, a) => RaisePropertyChanged(nameof(Enabled));
                e.CategoryId = categoryId;
                e.CategoryName = name;
            });
        }

        public bool? Enabled
        {
            get
            {
                if (_exclusionsCount == 0)
                {
                    return _enabled;
                }

                // Example: children true, false, true fail both this check and the None check, so
                // the getter returns null. A child whose Enabled is null counts as not enabled.
                if (Exclusions.All(e => e.Enabled is true))
                {
                    return true;
                }

                if (Exclusions.None(e => e.Enabled is true))
                {
                    return false;
                }

                return null;
            }
            set
            {
                // Null, the indeterminate checkbox state, is ignored, so only true or false ever
                // reaches the children.
                if (value is null)
                {
                    return;
                }

                _enabled = value.Value;
                Exclusions.ForEach(e => e.Enabled = value);
                RaisePropertyChanged(nameof(Enabled));
            }
        }

        public IEnumerable<ExclusionPresetListItem> Exclusions
        {
            get;
        }

        public bool IsCritical
        {
            get;
        }

        public string Name
        {
            get;
        }

        public string CategoryName
        {
            get;
            private set;
        }

        public string CategoryId
        {
            get;
            private set;
        }

        public bool IsReadonly
        {
            // A group is read-only when any child is, and its setter does nothing for groups.
            get => _exclusionsCount == 0 ? _isReadonly : Exclusions.Any(e => e.IsReadonly);
            set
            {
                if (_exclusionsCount == 0)
                {
                    _isReadonly = value;
                    RaisePropertyChanged(nameof(IsReadonly));
                }
            }
        }

        private readonly uint _exclusionsCount;

        private bool _enabled;

        private bool _isReadonly;
    }
}
