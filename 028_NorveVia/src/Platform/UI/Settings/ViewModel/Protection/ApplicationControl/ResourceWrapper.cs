/*
 * Wraps one protection resource as a node in an editable tree and keeps its enable state, naming,
 * type and path in step with an application-control session. The constructor and Update both go
 * through Reset, which copies id, flags, name, type and path from the resource. Changing
 * EnableStatus sets the flag, calls the session to protect or unprotect, pushes the same state
 * down to all children, then walks up through the parents to recompute each group's status. The
 * tree is exposed through ITreeModel via Children, and the reset commands delegate to session
 * calls guarded by the customness checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Microsoft.Win32;
using Resource = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Resource;
using EkaResourceType = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.ResourceType;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public sealed class ResourceWrapper: BaseViewModel, ITreeModel
    {
        /// <summary>
        /// The parent is kept both as a bare id and as an optional wrapper; only the wrapper is
        /// used to walk upward when the enable state changes.
        /// </summary>
        public ResourceWrapper([NotNull] IApplicationControlSession session, 
            [NotNull] Resource resource, uint parentId, Option<ResourceWrapper> parentWraper)
        {
            Guard.ArgumentIsNotNull(session, nameof (session));
            Guard.ArgumentIsNotNull(resource, nameof (resource));

            _session = session;

            // These commands assign through the EnableStatus property rather than SetEnableStatus,
            // so the parent groups get recomputed as well.
            SetAllowedCommand = new DelegateCommand(() => EnableStatus = EnableStatus.Enable);
            SetBlockedCommand = new DelegateCommand(() => EnableStatus = EnableStatus.Disable);
            ResetCommand = new DelegateCommand(ResetResource, () => CanResetResource);
            ResetNestedCommand = new DelegateCommand(ResetNestedResources, () => CanResetNestedResources);
            Reset(parentId, parentWraper, resource);
        }

        #region interface properties

        public CustomnessLevel CustomnessLevel
        {
            get { return _customnessLevel; }
            set
            {
                if (value == _customnessLevel)
                    return;
                _customnessLevel = value;
                RaisePropertyChanged("CustomnessLevel");
            }
        }

        public string CustomResourceName
        {
            get;
            private set;
        }

        public bool IsCustomResourceName
        {
            get;
            private set;
        }

        public HipsResource Resource
        {
            get;
            private set;
        }

        public ICommand SetAllowedCommand
        {
            get;
            private set;
        }

        public ICommand SetBlockedCommand
        {
            get;
            private set;
        }

        public ICommand ResetCommand
        {
            get;
            private set;
        }

        public ICommand ResetNestedCommand
        {
            get;
            private set;
        }

        public uint Id
        {
            get;
            private set;
        }

        public uint ParentId
        {
            get;
            private set;
        }

        public uint Flags
        {
            get;
            private set;
        }

        public bool IsGroup
        {
            get;
            private set;
        }

        public bool IsNameKnown
        {
            get;
            private set;
        }

        /// <summary>
        /// A resource counts as public while its ResourceView flag is clear.
        /// </summary>
        public bool IsPublic => !Flags.HasFlag(ResourceFlags.ResourceView);

        public EnableStatus EnableStatus
        {
            get { return _enableStatus; }
            set
            {
                if (_enableStatus == value)
                    return;
                // SetEnableStatus reaches down the subtree first; the parent chain is recomputed
                // only afterwards, so each group sees its children's final state.
                SetEnableStatus(value);
                if (_parent.HasValue)
                    _parent.Value.RecalculateGroupEnableStatusHierarchically();
            }
        }

        public bool IsEditable => Flags.HasFlag(ResourceFlags.CreatedByUser);
        public bool EditDisabled => Flags.HasFlag(ResourceFlags.DisabledEdit);
        public bool IsFileOrRegistry => ResourceType == ResourceType.File || ResourceType == ResourceType.Registry;
        public bool CanResetResource => CustomnessLevel == CustomnessLevel.Direct;

        public bool CanResetNestedResources
        {
            get
            {
                // Walks the subtree depth-first from this node and skips the node itself, so only
                // descendants decide; one descendant whose level is not None is enough.
                return ((ITreeModel) this).ToEnumerableAtDepthFirst(this).Skip(1).Any(resourceWrapper => resourceWrapper.CustomnessLevel != CustomnessLevel.None);
            }
        }

        #endregion

        #region properties for edit dialog

        private ResourceType _resourceType;

        public ResourceType ResourceType
        {
            get { return _resourceType; }
            private set
            {
                if (_resourceType == value) return;
                _resourceType = value;
                RaisePropertyChanged("ResourceType");
            }
        }

        private string _path;

        public string Path
        {
            get { return _path; }
            set
            {
                // Null is rejected, but an empty string passes and then gives a File type.
                Guard.ArgumentIsNotNull(value, nameof (value));

                if (string.CompareOrdinal(_path, value) == 0)
                    return;
                _path = value;
                // The type follows the trimmed text: "  HKEY_CURRENT_USER\Software" starts with a
                // hive name once trimmed and becomes Registry, while any other text becomes File,
                // even on an Application resource.
                ResourceType = IsRegistryPath(TrimmedPath) ? ResourceType.Registry : ResourceType.File;
                RaisePropertyChanged("Path");
            }
        }

        public string KeyPath
        {
            get;
            set;
        }

        public bool UseValueName
        {
            get;
            set;
        }

        public string ValueName
        {
            get;
            set;
        }

        #endregion

        public ObservableCollection<ResourceWrapper> Children
        {
            get { return _children; }
        }

        public bool IsValid
        {
            get
            {
                // A blank display name fails. Application and System resources skip the path
                // check, and every other type must also pass IsPathValid.
                return !string.IsNullOrWhiteSpace(IsCustomResourceName ? this.CustomResourceName : Resource.ToString())
                       &&
                       (!(ResourceType != ResourceType.Application && ResourceType != ResourceType.System) ||
                        IsPathValid());
            }
        }

        public IEnumerable Roots
        {
            get
            {
                Guard.ArgumentIsNotNull(Children, "Children");
                return Children;
            }
        }

        public IEnumerable GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent, nameof (parent));

            // Any parent object that is not a ResourceWrapper fails this cast with an
            // InvalidCastException.
            var children = ((ResourceWrapper) parent).Roots;
            Guard.ArgumentIsNotNull(children, nameof (children));
            return children;
        }

        public ResourceWrapper ShallowCopy()
        {
            // MemberwiseClone copies reference fields by reference, so the copy shares the
            // Children collection, the session and the parent with the original.
            return (ResourceWrapper) MemberwiseClone();
        }

        public void AddChild(ResourceWrapper resourceWrapper)
        {
            Guard.Argument((!ReferenceEquals(this, resourceWrapper)));
            Guard.Argument(!Children.Contains(resourceWrapper));
            Children.Add(resourceWrapper);
            // Only the numeric ParentId is updated here; the child's parent wrapper used for
            // upward recalculation is left as it was.
            resourceWrapper.ParentId = Id;
            Guard.Assert(Children.Contains(resourceWrapper));
        }

        public void RemoveChild(ResourceWrapper resourceWrapper)
        {
            Guard.Argument(Children.Contains(resourceWrapper));
            Children.Remove(resourceWrapper);
            // Zero is what a detached child holds as its parent id.
            resourceWrapper.ParentId = 0U;
            Guard.Assert(!Children.Contains(resourceWrapper));
        }

        public void Update(Resource resource, Option<ResourceWrapper> parentWrapper)
        {
            Guard.Argument((Id == resource.Id));
            // The current ParentId is kept, and the resource must carry the same Id. Reset writes
            // the backing fields directly, so the changes it makes are announced just below.
            Reset(ParentId, parentWrapper, resource);
            if (IsCustomResourceName)
                RaisePropertyChanged("CustomResourceName");
            RaisePropertyChanged(nameof (Path));
        }

        public override string ToString()
        {
            // Ids and the hash print as eight hex digits, so an Id of 26 shows as 0x0000001A.
            return string.Format("(id 0x{0:X8}, parent id 0x{1:X8}, hash 0x{2:X8}, name {3}, type {4}, path {5})",
                Id, ParentId, GetHashCode(), IsCustomResourceName ? CustomResourceName : Resource.ToString(), ResourceType, Path);
        }

        public void CalculateGroupEnableStatus()
        {
            // Collects the EnableStatus of every descendant, not only the direct children. When
            // they all agree, the group takes the state given by its first child's Enabled flag.
            if (MemberValuesEqualForAll(Traverse.AsDepthFirst(this, wrapper => wrapper.Children).Skip(1),
                w => w.EnableStatus))
            {
                SetEnableStatus(
                    Children[0].Flags.HasFlag(ResourceFlags.Enabled) ? EnableStatus.Enable : EnableStatus.Disable);
            }
            else
            {
                // Mixed is written straight to the field so children are not touched; the
                // notification below covers this branch too.
                _enableStatus = EnableStatus.Mixed;
            }

            RaisePropertyChanged("EnableStatus");
        }

        public void RecalculateGroupEnableStatusHierarchically()
        {
            CalculateGroupEnableStatus();
            if (_parent.HasValue)
            {
                _parent.Value.RecalculateGroupEnableStatusHierarchically();
            }
        }

        private static bool MemberValuesEqualForAll<T, TU>(IEnumerable<T> collection, Func<T, TU> memberExtractor)
        {
            // True when there are zero or one distinct values: [Enable, Enable] gives one value
            // and true, while [Enable, Disable] gives two and false.
            return !collection.Select(memberExtractor).Distinct().Skip(1).Any();
        }

        private void SetEnableStatus(EnableStatus enableStatus)
        {
            if (_enableStatus == enableStatus)
                return;
            _enableStatus = enableStatus;
            RaisePropertyChanged("EnableStatus");
            // Mixed changes only the displayed state. For Enable and Disable the flag is changed
            // before the session call, and a failed call stops the method before the children are
            // updated.
            switch (_enableStatus)
            {
                case EnableStatus.Mixed:
                    return;
                case EnableStatus.Enable:
                    Flags = Flags.SetFlag(ResourceFlags.Enabled);
                    if (!(_session.ProtectResource(Id).CheckResult("ProtectResource")))
                        return;
                    break;
                case EnableStatus.Disable:
                    Flags = Flags.ClearFlag(ResourceFlags.Enabled);
                    if (!(_session.UnProtectResource(Id).CheckResult("UnProtectResource")))
                        return;
                    break;
            }
            foreach (ResourceWrapper resourceWrapper in Children)
            {
                // Children are updated through this private method, so they do not trigger parent
                // recalculation themselves; the caller does that once for the whole subtree.
                resourceWrapper.SetEnableStatus(enableStatus);
            }
        }

        private void Reset(uint parentId, Option<ResourceWrapper> parent, Resource resource)
        {
            Id = resource.Id;
            ParentId = parentId;
            Flags = resource.Flags;
            IsGroup = resource.Type == EkaResourceType.Group;
            _parent = parent;
            // A freshly loaded node is never Mixed; groups get Mixed only through
            // CalculateGroupEnableStatus.
            _enableStatus = Flags.HasFlag(ResourceFlags.Enabled) ? EnableStatus.Enable : EnableStatus.Disable;
            // A name that parses as a known HipsResource fills Resource; any other name is kept as
            // CustomResourceName, and IsCustomResourceName records which one applies.
            var resNullable = HipsResourceExtension.TryParse(resource.Name);
            IsCustomResourceName = !resNullable.HasValue;
            if (resNullable.HasValue)
            {
                Resource = resNullable.Value;
            }
            else
            {
                CustomResourceName = resource.Name;
            }
            // The backing fields for type and path are set directly, which bypasses the Path
            // setter's type detection and its change notifications.
            _resourceType = resource.GetResourceType();
            IsNameKnown = (new HipsResourceEx(resource.Name)).IsPredefinedResource;
            // The key path, value-name switch and value name are filled only for registry
            // resources whose data copy is a RegistryResource; otherwise they keep their previous
            // values.
            if (_resourceType == ResourceType.Registry &&
                resource.TryGetDataCopy(out var resData) &&
                resData is RegistryResource)
            {
                KeyPath = ((RegistryResource) resData).KeyPath;
                UseValueName = ((RegistryResource) resData).UseValueName;
                ValueName = ((RegistryResource) resData).ValueName;
            }
            _path = resource.GetPath();
        }

        private void ResetResource()
        {
            Guard.Assert(CanResetResource);
            // This only asks the session to reset; the wrapper itself changes when it is later
            // refreshed through Update.
            _session.ResetResourceSettings(Id).CheckResult("ResetResourceSettings from ResetResource");
        }

        private void ResetNestedResources()
        {
            Guard.Assert(CanResetNestedResources);
            // Resets the settings of the whole category below this node in the session, matching
            // CanResetNestedResources, which looks only at descendants.
            _session.ResetResourceCategorySettings(Id).CheckResult("ResetResourceCategorySettings from ResetNestedResources");
        }

        private bool IsPathValid()
        {
            // Registry paths need only non-blank text; the character and rooting checks apply to
            // every other type.
            if (ResourceType == ResourceType.Registry)
                return !string.IsNullOrWhiteSpace(Path);

            // File paths must also be rooted, so "C:\Temp\a.exe" passes and "Temp\a.exe" fails.
            return !string.IsNullOrWhiteSpace(Path) &&
                   Path.IndexOfAny(System.IO.Path.GetInvalidPathChars()) == -1 &&
                   (ResourceType != ResourceType.File || System.IO.Path.IsPathRooted(Path));
        }

        private static bool IsRegistryPath(string path)
        {
            // The comparison ignores case, so "hkey_local_machine\Software" also counts as a
            // registry path.
            return path.StartsWith(Registry.ClassesRoot.Name, StringComparison.OrdinalIgnoreCase) ||
                   path.StartsWith(Registry.CurrentConfig.Name, StringComparison.OrdinalIgnoreCase) ||
                   path.StartsWith(Registry.CurrentUser.Name, StringComparison.OrdinalIgnoreCase) ||
                   path.StartsWith(Registry.LocalMachine.Name, StringComparison.OrdinalIgnoreCase) ||
                   path.StartsWith(Registry.PerformanceData.Name, StringComparison.OrdinalIgnoreCase) ||
                   path.StartsWith(Registry.Users.Name, StringComparison.OrdinalIgnoreCase);
        }

        private string TrimmedPath
        {
            get { return Path.Trim(); }
        }

        private readonly ObservableCollection<ResourceWrapper> _children =
            new ObservableCollection<ResourceWrapper>();

        private readonly IApplicationControlSession _session;
        private CustomnessLevel _customnessLevel;
        private EnableStatus _enableStatus;
        private Option<ResourceWrapper> _parent;
    }
}
