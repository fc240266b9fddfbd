/*
 * Helpers over an ITreeModel of ResourceWrapper nodes. Searches return an Option instead of null.
 * Add, Update and Remove first find the parent node by the wrapper's ParentId and then change that
 * parent's Children collection, so the parent must already be in the tree.
 */
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using System.Linq;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public static class ResourceTreeModelExtentions
    {
        public static ITreeModel GetPublicSubset(this ITreeModel resourceTreeModel)
        {
            Guard.ArgumentIsNotNull(resourceTreeModel, "resourceTreeModel");

            return resourceTreeModel.Where<ResourceWrapper>(resourceViewModel => resourceViewModel.IsPublic);
        }

        public static Option<ResourceWrapper> SearchChild(this ITreeModel resourceTreeModel, uint resourceId)
        {
            Guard.ArgumentIsNotNull(resourceTreeModel, "resourceTreeModel");

            // Returns the first node whose Id matches, wrapped so a missing node becomes an empty
            // Option.
            return Option.FromReference(resourceTreeModel.FirstOrDefault<ResourceWrapper>(child => child.Id == resourceId));
        }

        public static Option<ResourceWrapper> SearchChild(this ITreeModel resourceTreeModel, string resourceName)
        {
            Guard.ArgumentIsNotNull(resourceTreeModel, "resourceTreeModel");
            Guard.ArgumentIsNotNull(resourceName, "resourceName");

            // Calling Equals on resourceName makes an ordinal, case-sensitive match and lets nodes
            // with a null CustomResourceName compare as unequal without throwing.
            return Option.FromReference(resourceTreeModel.FirstOrDefault<ResourceWrapper>(child => resourceName.Equals(child.CustomResourceName)));
        }

        public static void Add(this ITreeModel resourceTreeModel, ResourceWrapper resourceWrapper)
        {
            Guard.ArgumentIsNotNull(resourceTreeModel, "resourceTreeModel");
            Guard.ArgumentIsNotNull(resourceWrapper, "resourceWrapper");

            // Reads Value without checking for an empty Option, so the parent found through
            // ParentId must exist.
            resourceTreeModel.SearchChild(resourceWrapper.ParentId).Value.Children.Add(resourceWrapper);
        }

        public static void Update(this ITreeModel resourceTreeModel, ResourceWrapper resourceWrapper)
        {
            Guard.ArgumentIsNotNull(resourceTreeModel, "resourceTreeModel");
            Guard.ArgumentIsNotNull(resourceWrapper, "resourceWrapper");

            var children = resourceTreeModel.SearchChild(resourceWrapper.ParentId).Value.Children;
            // First throws InvalidOperationException when no child has the wrapper's Id; removing
            // and inserting at the same index keeps the child's position.
            int index = children.IndexOf(children.First(child => child.Id == resourceWrapper.Id));
            children.RemoveAt(index);
            children.Insert(index, resourceWrapper);
        }

        public static void Remove(this ITreeModel resourceTreeModel, ResourceWrapper resourceWrapper)
        {
            // Removal follows the collection's own equality, so the exact wrapper instance or an
            // equal one must be passed.
            resourceTreeModel.SearchChild(resourceWrapper.ParentId).Value.Children.Remove(resourceWrapper);
        }
    }
}
