/*
 * One node in a resource permission tree: its access rule, id, type, path and child nodes. It also
 * implements ITreeModel so a node can serve as the model of a tree list. Roots returns the node's
 * own children, and GetChildren returns the children of whatever node it is given. The raw
 * resource name is parsed into a HipsResource. If parsing fails, the name is kept as
 * CustomResourceName instead.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.Services.ApplicationControl;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public class ResourceViewModel : BaseViewModel, ITreeModel
    {
        private bool _isEnabled = true;

        public ResourceViewModel(
            BaseAccessRuleViewModel accessRule,
            uint resourceId,
            ResourceType resourceType,
            string resourceName,
            string path)
        {
            // EnsureArgumentIsNotNull returns the checked argument, so the check and the
            // assignment are one step.
            AccessRule = Guard.EnsureArgumentIsNotNull(accessRule, null, nameof(accessRule));

            ResourceId = resourceId;
            ResourceType = resourceType;
            Path = path;

            Children = new ObservableCollection<ResourceViewModel>();

            // If TryParse gives a value, Resource gets it and CustomResourceName is empty. If it
            // gives none, Resource takes the enum default, IsCustomResourceName is true and the
            // raw name is kept.
            var hipsResource = HipsResourceExtension.TryParse(resourceName);
            IsCustomResourceName = !hipsResource.HasValue;
            Resource = hipsResource.GetValueOrDefault();
            CustomResourceName = hipsResource.HasValue ? string.Empty : resourceName;
        }

        public ResourceType ResourceType { get; private set; }

        public string Path { get; private set; }

        public string CustomResourceName { get; private set; }

        public bool IsCustomResourceName { get; private set; }

        public ICommand OpenKnowledgeBaseArticleCommand { get; set; }

        public bool IsKnowledgeBaseArticleAvailable { get; set; }

        public HipsResource Resource { get; private set; }

        public uint ResourceId { get; private set; }

        public BaseAccessRuleViewModel AccessRule { get; private set; }

        /// <summary>
        /// Has a public setter, so it can be replaced or set to null after construction; the guards
        /// below check for this.
        /// </summary>
        public ObservableCollection<ResourceViewModel> Children { get; set; }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value); }
        }

        #region ITreeModel

        public IEnumerable Roots
        {
            get 
            { 
                // Throws through the guard if Children was set to null, instead of handing a null
                // to the tree control.
                Guard.ArgumentIsNotNull(Children, null, nameof(Children));
                return Children; 
            }
        }

        public IEnumerable GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent, null, nameof(parent));
            // The cast throws if parent is not a ResourceViewModel.
            var children = ((ResourceViewModel)parent).Children;
            Guard.ArgumentIsNotNull(children, null, nameof(children));
            return children;
        }

        #endregion
    }
}
