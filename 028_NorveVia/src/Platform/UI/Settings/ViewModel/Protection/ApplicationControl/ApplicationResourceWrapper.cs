/*
 * Builds the application side of a permission tree from an ApplicationWrapper hierarchy: each node
 * wraps one wrapper and the constructor builds one child node per wrapper child, all sharing the
 * same session, info providers and unsubscribe collection. Application nodes load their display
 * name, icon and module signature asynchronously. They subscribe to change events on those lazies
 * and register an unsubscribe action for each subscription in the shared collection, which the
 * collection's owner is expected to run. Group nodes just show the wrapper name. SetResource walks
 * the tree top-down and attaches an AccessRuleViewModel to every node that has a permission for
 * the given resource.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.ComponentModel;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public sealed class ApplicationResourceWrapper : BaseViewModel, ITreeModel
    {
        private ImageSource _fileIcon;
        private bool? _isNorveViaApplication;
        private readonly ProductApplicationRecognizer _productApplicationRecognizer;
        /// <summary>
        /// Signature info is created only for application nodes; group nodes leave this null and
        /// never read it.
        /// </summary>
        private readonly AsyncLazy<Option<ModuleSignatureInfo>> _asyncLazyModuleSignatureInfo;
        private readonly AsyncReadOnlyField<string> _name;
        private readonly IApplicationControlSession _session;
        private readonly ApplicationWrapper _applicationWrapper;
        private readonly AsyncLazy<ImageSource> _lazyApplicationIcon;
        /// <summary>
        /// Shared by every node of one tree, so it collects the unsubscribe actions of the whole
        /// hierarchy.
        /// </summary>
        private readonly IProducerConsumerCollection<Action> _unsibscribeActions;
        private readonly ApplicationStaticInfoProvider _applicationStaticInfoProvider;
        private AccessRuleViewModel _rule;

        public ApplicationResourceWrapper(IApplicationControlSession session, ApplicationWrapper applicationWrapper, ApplicationStaticInfoProvider applicationStaticInfoProvider, ProductApplicationRecognizer productApplicationRecognizer, IProducerConsumerCollection<Action> unsibscribeActions)
        {
            Guard.ArgumentIsNotNull(session, "session");
            Guard.ArgumentIsNotNull(applicationWrapper, "applicationWrapper");
            Guard.ArgumentIsNotNull(applicationStaticInfoProvider, "applicationStaticInfoProvider");
            Guard.ArgumentIsNotNull(productApplicationRecognizer, "productApplicationRecognizer");

            _session = session;
            _applicationStaticInfoProvider = applicationStaticInfoProvider;
            _applicationWrapper = applicationWrapper;
            _unsibscribeActions = unsibscribeActions;
            _productApplicationRecognizer = productApplicationRecognizer;

            // Both FileName and the group Name come from the wrapper's Name, so it is read as a
            // path for application nodes and as a plain label for groups.
            FilePath = applicationWrapper.Name;

            if (IsApplication)
            {
                Type = ApplicationTreeItemType.Application;
                FileName = LongPathFile.GetFileName(FilePath);
                // Built from GetModuleInfoAsync, GetName, a callback that raises PropertyChanged
                // for Name, and FileName; Name reads its Value for application nodes.
                _name = AsyncReadOnlyField<string>.FromAsync(GetModuleInfoAsync, GetName, () => RaisePropertyChanged("Name"), FileName);
                _lazyApplicationIcon = applicationStaticInfoProvider.GetFileIcon(_applicationWrapper);
                _asyncLazyModuleSignatureInfo = _applicationStaticInfoProvider.GetModuleSignatureInfo(_applicationWrapper);
                // Subscriptions are skipped when a lazy already has its value, because FileIcon
                // and GetEvnobexLabApplicationFlag then read that value directly.
                SubscribeOnValueCreatedAndChangedEvent(_lazyApplicationIcon, OnFileIconChanged);
                SubscribeOnValueCreatedAndChangedEvent(_asyncLazyModuleSignatureInfo, OnModuleSignatureInfoChanged);
            }
            else
            {
                Type = (applicationWrapper.IsRootGroup) ? ApplicationTreeItemType.RestrictionGroup : ApplicationTreeItemType.Group;
                FileName = FilePath;
            }

            // Recursion builds the whole subtree eagerly, so one constructor call creates a node
            // for every descendant wrapper.
            Children = new ObservableCollection<ApplicationResourceWrapper>(_applicationWrapper.Children.Select(c => new ApplicationResourceWrapper(_session, c, applicationStaticInfoProvider, _productApplicationRecognizer, _unsibscribeActions)));
        }

        public ApplicationTreeItemType Type { get; private set; }

        public RestrictionGroup RestrictionGroup
        {
            get { return _applicationWrapper.RestrictionGroup; }
        }

        public string FilePath { get; private set; }

        public string FileName { get; private set; }

        public ulong Id
        {
            get { return _applicationWrapper.Id; }
        }

        public bool IsSystemApplication
        {
            get { return _applicationWrapper.IsSystemApplication; }
        }

        public bool IsNorveViaApplication
        {
            // Until the setter has run once, every read recomputes the flag from the recognizer
            // and the signature info; the getter never caches its result.
            get { return _isNorveViaApplication ?? GetEvnobexLabApplicationFlag(); }
            set
            {
                // A null backing value counts as false here, so a first assignment of false stores
                // the value but raises no notification.
                var hasValueChanged = (_isNorveViaApplication.GetValueOrDefault() != value);
                _isNorveViaApplication = value;
                if (hasValueChanged)
                    RaisePropertyChanged("IsNorveViaApplication");
            }
        }

        public AccessRuleViewModel Rule
        {
            get { return _rule; }
            set
            {
                if (!Equals(value, _rule))
                {
                    _rule = value;
                    RaisePropertyChanged("Rule");
                }
            }
        }

        public ObservableCollection<ApplicationResourceWrapper> Children { get; private set; }

        public System.Collections.IEnumerable Roots
        {
            get
            {
                // Children is set in the constructor, so the guard only fails if the tree was
                // never built.
                Guard.ArgumentIsNotNull(Children, "Children");

                return Children;
            }
        }

        public string Name
        {
            get { return (IsApplication) ? _name.Value : _applicationWrapper.Name; }
        }

        public ImageSource FileIcon
        {
            // _fileIcon is filled by OnFileIconChanged and takes priority; otherwise the lazy's
            // current value is shown.
            get { return (!IsApplication) ? null : _fileIcon ?? _lazyApplicationIcon.Value; }
            private set
            {
                _fileIcon = value;
                RaisePropertyChanged("FileIcon");
            }
        }

        public bool IsApplication
        {
            get { return _applicationWrapper.IsApplication; }
        }

        public bool IsRootGroup
        {
            get { return _applicationWrapper.IsRootGroup; }
        }

        public bool IsGroupByUser
        {
            get { return _applicationWrapper.IsGroupByUser; }
        }

        public System.Collections.IEnumerable GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent, "parent");
            // Any parent that is not an ApplicationResourceWrapper throws InvalidCastException
            // from this cast.
            var children = ((ApplicationResourceWrapper)parent).Children;
            Guard.ArgumentIsNotNull(children, "children");

            return children;
        }

        public void SetResource(ResourceWrapper resourceWrapper, System.Collections.Generic.IDictionary<ulong, uint> permissionsDictionary)
        {
            // Nodes with no entry for their Id are left unchanged and their children are not
            // visited, so a missing group entry stops the descent below it.
            uint permission;
            if (!permissionsDictionary.TryGetValue(_applicationWrapper.Id, out permission))
                return;

            var isInheritPossible = IsAbleToInheritPermission(_applicationWrapper, resourceWrapper);
            // The last argument is true only when inheritance is impossible, that is for a root
            // application group paired with a root resource group or one of its direct children.
            Rule = new AccessRuleViewModel(_session, _applicationWrapper.Id, resourceWrapper.Id, permission, !isInheritPossible);

            foreach (var childResource in Children)
                childResource.SetResource(resourceWrapper, permissionsDictionary);
        }

        private bool IsAbleToInheritPermission(ApplicationWrapper applicationWrapper, ResourceWrapper resourceWrapper)
        {
            // For example, a resource whose ParentId equals RootResourceGroupId counts as
            // root-level, and together with a root application group this returns false.
            var resourceIsRootGroup = resourceWrapper.Id == HipsConstants.RootResourceGroupId || resourceWrapper.ParentId == HipsConstants.RootResourceGroupId;
            var isAbleToInheritPermission = !(applicationWrapper.IsRootGroup && resourceIsRootGroup);
            return isAbleToInheritPermission;
        }

        private void SubscribeOnValueCreatedAndChangedEvent<T>(AsyncLazy<T> asyncLazy, DataEventHandler<T> eventHandler)
        {
            if (asyncLazy.IsValueCreated)
                return;

            asyncLazy.ValueCreatedAndChangedEvent += eventHandler;
            // The lambda captures this lazy and handler so the owner of the collection can detach
            // exactly this subscription later.
            EnqueueUnsibscribeAction(() => { asyncLazy.ValueCreatedAndChangedEvent -= eventHandler; });
        }

        private void EnqueueUnsibscribeAction(Action unsibscribeAction)
        {
            bool wasAdded = _unsibscribeActions.TryAdd(unsibscribeAction);
            // Asserts that the shared collection accepted the action, so a rejected add does not
            // go unnoticed.
            Guard.Assert(wasAdded, "wasAdded");
        }

        private string GetName(Option<ModuleInfo> moduleInfo)
        {
            // Picks Description if non-empty, otherwise Product, otherwise FileName; with no
            // module info FileName is used. For example, an empty Description and Product "Editor"
            // give "Editor".
            var name = moduleInfo.Lift(info => info.VersionInfo)
                      .Lift(versionInfo => !string.IsNullOrEmpty(versionInfo.Description) ? versionInfo.Description : !string.IsNullOrEmpty(versionInfo.Product) ? versionInfo.Product : FileName)
                      .UnwrapOrCreate(() => FileName);
            return name;
        }

        private void OnFileIconChanged(object o, DataEventArgs<ImageSource> e)
        {
            FileIcon = e.Value;
        }

        private System.Threading.Tasks.Task<Option<ModuleInfo>> GetModuleInfoAsync()
        {
            return _applicationStaticInfoProvider.GetModuleInfoAsync(_applicationWrapper.ApplicationId);
        }

        private bool GetEvnobexLabApplicationFlag()
        {
            var applicationName = _applicationWrapper.Name;
            // Only application nodes whose names the recognizer accepts go on to the signature check;
            // all others are false without touching the signature lazy.
            if (!IsApplication || !IsEvnobexLabApplicationName(applicationName))
                return false;

            // A missing signature gives null from LiftToNullable and so false.
            return _asyncLazyModuleSignatureInfo.Value.LiftToNullable(ModuleSignatureInfoExtension.IsModuleSignedByKL) ?? false;
        }

        private bool IsEvnobexLabApplicationName(string applicationName)
        {
            return !string.IsNullOrEmpty(applicationName) && _productApplicationRecognizer.IsProductApplication(applicationName);
        }

        private void OnModuleSignatureInfoChanged(object o, DataEventArgs<Option<ModuleSignatureInfo>> e)
        {
            // Goes through the setter so PropertyChanged fires only when the recomputed flag
            // differs from the stored one.
            IsNorveViaApplication = GetEvnobexLabApplicationFlag();
        }
    }
}
