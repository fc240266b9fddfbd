/*
 * Keeps a lookup from resource id to every view model in the tree that shows that id, since one id
 * can appear on several nodes. The lookup is filled once at construction by a depth-first walk
 * from the root. RulesChanged applies each rule change to all matching nodes: Inherit or Reset
 * with the new access mask. It then refreshes those nodes' subtrees by asking the session for the
 * application's permissions under that resource. Nodes added to the tree after construction are
 * not indexed.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.ApplicationControl.Service;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public class ResourceTreeViewModel : BaseViewModel
    {
        private readonly IApplicationControlSession _session;
        /// <summary>
        /// A list per id, because the same resource can occur at several places in the tree.
        /// </summary>
        private readonly IDictionary<uint, List<ResourceViewModel>> _viewModelDictionary = new Dictionary<uint, List<ResourceViewModel>>();

        public ResourceTreeViewModel(IApplicationControlSession session, ResourceViewModel rootViewModel)
        {
            Guard.ArgumentIsNotNull(session, null, nameof(session));
            Guard.ArgumentIsNotNull(rootViewModel, null, nameof(rootViewModel));

            _session = session;

            // The walk includes the root itself and all descendants reachable through Children.
            foreach (var resourceViewModel in rootViewModel.AsDepthFirst(r => r.Children))
            {
                AddResourceViewModel(resourceViewModel);
            }

            Resources = rootViewModel;
        }

        public ITreeModel Resources { get; private set; }

        public void RulesChanged(IEnumerable<RuleChange> changes)
        {
            foreach (var change in changes)
            {
                // An id with no node yields an empty sequence, so the change is ignored.
                foreach (ResourceViewModel resourceViewModel in GetResourceViewModels((uint)change.Rule.ResourceId))
                {
                    if (change.Type == Change.Inherit)
                    {
                        resourceViewModel.AccessRule.Inherit();
                    }
                    else
                    {
                        resourceViewModel.AccessRule.Reset(change.Rule.AccessMask);
                    }

                    // Child permissions are re-read from the session rather than worked out
                    // locally from the parent's new mask.
                    UpdateChildren(resourceViewModel, change.Rule.ApplicationId);
                }
            }
        }

        private void UpdateChildren(ResourceViewModel vm, ulong applicationId)
        {
            // Leaf nodes skip the session call.
            if (vm.Children.Count == 0)
            {
                return;
            }

            var permissionResourceTree = _session.GetApplicationPermissionsToAccessResourceTree(applicationId, vm.ResourceId);
            foreach (Permission permission in permissionResourceTree)
            {
                foreach (ResourceViewModel resourceViewModel in GetResourceViewModels((uint)permission.ResourceId))
                {
                    // Reset hits every node with this id anywhere in the tree, not only those
                    // under vm.
                    resourceViewModel.AccessRule.Reset(permission.AccessMask);
                }
            }
        }

        private void AddResourceViewModel(ResourceViewModel resourceViewModel)
        {
            List<ResourceViewModel> list;
            // A repeated id appends to the existing list instead of throwing on Add.
            if (_viewModelDictionary.TryGetValue(resourceViewModel.ResourceId, out list))
            {
                list.Add(resourceViewModel);
            }
            else
            {
                _viewModelDictionary.Add(resourceViewModel.ResourceId, new List<ResourceViewModel> { resourceViewModel });
            }
        }

        private IEnumerable<ResourceViewModel> GetResourceViewModels(uint resourceId)
        {
            List<ResourceViewModel> list;
            // An unknown id returns Enumerable.Empty, so callers loop zero times rather than
            // getting null.
            var result = _viewModelDictionary.TryGetValue(resourceId, out list) ? list : Enumerable.Empty<ResourceViewModel>();

            return result;
        }
    }
}
