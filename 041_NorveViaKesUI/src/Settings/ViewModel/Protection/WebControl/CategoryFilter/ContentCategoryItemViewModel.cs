/*
 * Represents one node of a category tree with a tri-state Enabled flag. A parent's Enabled is
 * derived from its children, and setting it pushes the value down to each child. Changes to a
 * child's Enabled are relayed as the parent's own Enabled change, so a listener watching parents
 * sees state set on children. Nodes created here as children get no children of their own, so the
 * tree is two levels deep.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.CategoryFilter
{
    public class ContentCategoryItemViewModel : CategoryItemViewModel<ContentCategory>
    {
        public ContentCategoryItemViewModel(ContentCategory category, IEnumerable<ContentCategory> children) : base(category)
        {
            Guard.ArgumentIsNotNull(children, nameof(children));
            // Children are built with empty child lists, so they always use the stored base value.
            Children = new ItemsCollection<ContentCategoryItemViewModel>(
                children.Select(c => new ContentCategoryItemViewModel(c, Enumerable.Empty<ContentCategory>())));

            Children.ItemPropertyChanged += OnChildrenItemPropertyChanged;
        }

        public ItemsCollection<ContentCategoryItemViewModel> Children { get; }

        /// <summary>
        /// For children [true, false] the getter returns null, for all false it returns false, and
        /// for all true it returns true; a child whose value is null makes the parent null too.
        /// </summary>
        public override bool? Enabled
        {
            get
            {
                if (Children.Count > 0)
                {
                    if (Children.All(i => i.Enabled.GetValueOrDefault()))
                        return true;
                    else if (Children.All(i => i.Enabled == false))
                        return false;
                    else
                        return null;
                }

                return base.Enabled;
            }

            set
            {
                if (Children.Count > 0)
                {
                    // Assigning null pushes null to each child. Each child's change also bubbles
                    // through OnChildrenItemPropertyChanged, so listeners may see several Enabled
                    // notifications for one assignment.
                    Children.ForEach(c => c.Enabled = value);
                    RaisePropertyChanged(nameof(Enabled));
                }
                else
                {
                    base.Enabled = value;
                }
            }
        }

        private void OnChildrenItemPropertyChanged(
            object sender,
            ItemPropertyChangedEventArgs<ContentCategoryItemViewModel> e)
        {
            Guard.ArgumentIsNotNull(sender, nameof(sender));
            Guard.ArgumentIsNotNull(e, nameof(e));

            // Only Enabled changes are relayed, because the parent's value is computed from its
            // children.
            if (e.PropertyName == nameof(Enabled))
                RaisePropertyChanged(nameof(Enabled));
        }
    }
}
