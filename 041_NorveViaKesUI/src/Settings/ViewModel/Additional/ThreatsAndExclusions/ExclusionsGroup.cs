/*
 * Generic checkable group over switchable items with two tri-state aggregates: Enabled from the
 * children's Enabled switches and IsCheckedGroup from their IsChecked flags. The constructor
 * subscribes to each child's PropertyChanged. OnExclusionChanged forwards Enabled notifications
 * and resets the explicit group check when a child's IsChecked changes. Both setters push a
 * non-null value down to every child and ignore null.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public
    class ExclusionsGroup<TExclusionItem>
        : CheckableListItemBase
        where TExclusionItem
        : SwitchableAndCheckableListItemBase
    {
        protected
        ExclusionsGroup(string categoryName, string id, IEnumerable<TExclusionItem> exclusions)
        {
            Exclusions = Guard.EnsureArgumentIsNotNull(exclusions);
            CategoryName = Guard.EnsureArgumentIsNotNull(categoryName);
            // Id is stored without a null check, unlike the other two arguments.
            Id = id;

            exclusions.ForEach(e => { e.PropertyChanged += OnExclusionChanged; });
        }

        public IEnumerable<TExclusionItem> Exclusions
        {
            get;
        }

        public string CategoryName
        {
            get => _categoryName;
            set
            {
                _categoryName = value;
                RaisePropertyChanged(nameof(CategoryName));
            }
        }

        public bool? Enabled
        {
            get
            {
                if (!Exclusions.Any())
                {
                    return false;
                }

                // Example: with switches on, off, on, neither None nor All holds, so the getter
                // returns null.
                if (Exclusions.None(x => x.Enabled))
                {
                    return false;
                }

                if (Exclusions.All(x => x.Enabled))
                {
                    return true;
                }

                return null; // neither is true or false - tri state
            }
            set
            {
                if (value is null)
                {
                    return;
                }

                // No notification is raised here. The group's Enabled refresh comes from children
                // raising Enabled, which OnExclusionChanged forwards.
                Exclusions.ForEach(x => x.Enabled = value.Value);
            }
        }

        public bool? IsCheckedGroup
        {
            get
            {
                // A value set through the setter takes precedence until a child's IsChecked
                // notification clears it.
                if (_isCheckedGroup is not null)
                {
                    return _isCheckedGroup.Value;
                }

                // Without an explicit group choice, all children checked yields true and any other
                // checked child yields the indeterminate state.
                if (Exclusions.Any() && Exclusions.All(e => e.IsChecked))
                {
                    return true;
                }

                if (Exclusions.Any(e => e.IsChecked))
                {
                    return null;
                }

                return false;
            }
            set
            {
                if (value is not null)
                {
                    Exclusions.ForEach(x => x.IsChecked = value.Value);
                    // This is stored after the loop because any IsChecked notifications the
                    // children raise during the loop go through OnExclusionChanged and reset this
                    // field.
                    _isCheckedGroup = value.Value;
                    RaisePropertyChanged(nameof(IsCheckedGroup));
                }
            }
        }

        public string Name => CategoryName;

        public string Id
        {
            get;
        }

        public override bool IsValid() => true;

        private void OnExclusionChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The nameof expressions give the plain strings "Enabled" and "IsChecked", which are
            // compared against the property names the children report.
            if (e.PropertyName == nameof(Enabled))
            {
                RaisePropertyChanged(nameof(Enabled));
            }
            else if (e.PropertyName == nameof(IsChecked))
            {
                _isCheckedGroup = null;
                RaisePropertyChanged(nameof(IsCheckedGroup));
            }
        }

        private string _categoryName;

        /// <summary>
        /// Null means there is no explicit group choice, so the getter derives the state from the
        /// children.
        /// </summary>
        private bool? _isCheckedGroup;
    }
}
