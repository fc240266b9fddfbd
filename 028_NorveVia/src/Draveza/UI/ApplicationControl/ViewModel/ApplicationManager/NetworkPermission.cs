/*
 * A view model that shows one application's combined network access permission, taken from the
 * session's permissions for the resource tree under the traffic rule template resource. Reset
 * reads the child permissions and folds their access masks into one Allow, Block, Ask or Mixed
 * state, an inherited flag and a reporting flag. The four commands and the reporting setter write
 * a new mask to every child resource through an isolated session, after first recording each
 * resource as a pending user change. Update crosses off pending entries as matching rule changes
 * arrive, and re-reads the permissions only once the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager
{
    public class NetworkPermission : BaseViewModel, IUnknownInterface, IApplicationControlSessionCallback
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationManager");

        /// <summary>
        /// Gets one entry per child resource each time a write starts, and loses entries as
        /// matching rule changes reach Update. Two writes in a row add two entries per resource.
        /// </summary>
        private readonly IList<Permission> _userChanges = new List<Permission>();
        private bool _isInherited;
        private bool _isReportingEnabled;
        private ApplicationRuleActionPermissionType _permissionType;
        private readonly ulong _id;
        /// <summary>
        /// Child permissions of the network resource, without the root entry at index 0. Reset
        /// replaces this list, and every command and property reads it.
        /// </summary>
        private ICollection<Permission> _networkPermissions;
        /// <summary>
        /// The full list from the session, including the root entry. Only Reset assigns it.
        /// </summary>
        private IList<Permission> _nativeVectorPermissions;
        /// <summary>
        /// Id of the resource found by the TrafficRuleTemplates name under the root group. The
        /// constructor asserts that the lookup succeeded and that the id is nonzero.
        /// </summary>
        private readonly uint _klNetworkResourceId;
        private readonly IApplicationControlSessionFactory _sessionFactory;
        private readonly IApplicationControlSession _session;

        public NetworkPermission(ApplicationWrapper applicationWrapper, IApplicationControlSession applicationControlSession, IApplicationControlSessionFactory applicationControlSessionFactory)
        {
            Guard.ArgumentIsNotNull(applicationWrapper);
            Guard.ArgumentIsNotNull(applicationControlSessionFactory);

            _id = applicationWrapper.Id;
            _session = applicationControlSession;
            _sessionFactory = applicationControlSessionFactory;
            var result = _session.TryGetResourceByName(HipsConstants.RootResourceGroupId, WellKnownResource.TrafficRuleTemplates.ToString(), out Resource resource);
            Guard.Assert(result == ResultCode.sOk, "result == ResultCode.sOk");
            _klNetworkResourceId = resource.Id;

            Guard.Assert(_klNetworkResourceId != 0, "_klNetworkResourceId != 0");

            // The default is AskToAllow. Applications in the Malicious or Unknown restriction
            // group get AskToDeny instead.
            AutoModePolicy = AutoModePolicy.AskToAllow;
            if (applicationWrapper.RestrictionGroup == RestrictionGroup.Malicious ||
                applicationWrapper.RestrictionGroup == RestrictionGroup.Unknown)
            {
                AutoModePolicy = AutoModePolicy.AskToDeny;
            }

            SetInheritedCommand = new DelegateCommand(Inherit);
            SetAllowedCommand = new DelegateCommand(Allow);
            SetPromptCommand = new DelegateCommand(Prompt);
            SetBlockedCommand = new DelegateCommand(Block);
            // Auto mode is offered for every product type except AntivirusPremium.
            IsAutoModeAvailable = FirewallRulePermissionTypeExtension.ProductType != ProductType.AntivirusPremium;

            // Reset queries _session with _id and _klNetworkResourceId, so it must run after those
            // fields are assigned.
            Reset();
        }

        public bool IsAutoModeAvailable { get; }

        public T QueryInterface<T>()
        {
            // Any interface query fails with NotSupportedException.
            throw new NotSupportedException();
        }

        //IApplicationControlSessionCallback
        public bool OnApplicationsChanged(IList<ApplicationChange> changes)
        {
            // This callback, like the ones below it, only traces the change count and returns
            // true. In this class, state is refreshed only through Update.
            Tracer.TraceInformation($"NetworkPermission.OnApplicationsChanged: {changes.Count}");
            return true;
        }

        public bool OnResourcesChanged(IList<ResourceChange> changes)
        {
            Tracer.TraceInformation($"NetworkPermission.OnResourcesChanged: {changes.Count}");
            return true;
        }

        public bool OnRulesChanged(IList<RuleChange> changes)
        {
            Tracer.TraceInformation($"NetworkPermission.OnRulesChanged: {changes.Count}");
            return true;
        }

        public bool OnFirewallRulesChanged(IList<FirewallRuleChange> changes)
        {
            Tracer.TraceInformation($"NetworkPermission.OnFirewallRulesChanged: {changes.Count}");
            return true;
        }

        public bool OnPacketRulesChanged(IList<FirewallPacketRuleChange> changes)
        {
            Tracer.TraceInformation($"NetworkPermission.OnPacketRulesChanged: {changes.Count}");
            return true;
        }

        public ICommand SetInheritedCommand { get; }

        public ICommand SetAllowedCommand { get; set; }

        public ICommand SetPromptCommand { get; set; }

        public ICommand SetBlockedCommand { get; }

        public bool IsDefault => false;

        public AutoModePolicy AutoModePolicy { get; }

        /// <summary>
        /// Computed on each read with one session query per child resource. No change notification
        /// is raised for it.
        /// </summary>
        public ApplicationRuleActionPermissionType ParentPermissionType => GetParentNetworkAccessPermission();

        public ApplicationRuleActionPermissionType PermissionType
        {
            get => _permissionType;
            private set
            {
                // The notification fires only on a real change, so setting the same value again
                // stays silent.
                if (value == _permissionType)
                    return;
                _permissionType = value;
                RaisePropertyChanged(nameof(PermissionType));
            }
        }

        public bool IsInherited
        {
            get => _isInherited;
            private set
            {
                if (value.Equals(_isInherited))
                    return;
                _isInherited = value;
                RaisePropertyChanged(nameof(IsInherited));
            }
        }

        public bool IsReportingEnabled
        {
            get => _isReportingEnabled;
            set
            {
                if (value.Equals(_isReportingEnabled))
                    return;

                // The field and notification change only if the session accepts the write. On
                // rejection the property keeps its old value and raises nothing.
                if (!UpdateReportingFlag(value))
                    return;

                _isReportingEnabled = value;
                RaisePropertyChanged(nameof(IsReportingEnabled));
            }
        }
        
        public void Update(RuleChange ruleChange)
        {
            Tracer.TraceInformation($"Update {_id}");

            // Only changes to one of this application's network child resources are considered,
            // matched by resource id alone. For example, an Allow on three resources adds three
            // pending entries. The first two matching changes leave entries behind and return
            // false. The third empties the list, which triggers Reset.
            if (IsNetworkRelatedChanges(ruleChange) && 
                PumpPendingUserChanges(ruleChange))
                Reset();
        }

        private void Reset()
        {
            Tracer.TraceInformation($"Reset {_id}");
            _networkPermissions = GetNetworkActivityPermissions(out _nativeVectorPermissions);
            // With no children, the early return leaves PermissionType, IsInherited and the
            // reporting flag at their previous values.
            if (!_networkPermissions.Any())
            {
                Tracer.TraceWarning("No network permissions");
                return;
            }
            PermissionType = GetSummaryPermission(_networkPermissions.Select(permission => permission.AccessMask));
            // IsInherited needs every child to be inherited, while reporting counts as on if any
            // child reports.
            IsInherited = _networkPermissions.All(permission => AccessRuleMask.Write.IsInherited(permission.AccessMask));
            var isReportingEnabled = _networkPermissions.Any(permission => AccessRuleMask.Write.IsReporingEnabled(permission.AccessMask));
            // The field is set directly instead of through the setter. This avoids
            // UpdateReportingFlag writing the value it just read back to the session.
            if (isReportingEnabled != _isReportingEnabled)
            {
                _isReportingEnabled = isReportingEnabled;
                RaisePropertyChanged(nameof(IsReportingEnabled));
            }

            Guard.ArgumentIsNotNull(_session);
            Guard.ArgumentIsNotNull(_networkPermissions);
        }

        private static ApplicationRuleActionPermissionType GetSummaryPermission(IEnumerable<uint> permissions)
        {
            // A null or empty input yields Block, with a warning.
            if (permissions == null || !permissions.Any())
            {
                Tracer.TraceWarning("Empty permissions pass to GetSummaryPeremission");
                return ApplicationRuleActionPermissionType.Block;
            }
            var collection = permissions.ToList();
            var firstPermissionType = AccessRuleMask.Write.PermissionType(collection.First());
            // Each mask is compared with the first one's decoded type. For example, Allow, Allow,
            // Block gives Mixed, and Allow, Allow, Allow gives Allow.
            return collection.Skip(1)
                .Any(permission => AccessRuleMask.Write.PermissionType(permission) != firstPermissionType)
                ? ApplicationRuleActionPermissionType.Mixed
                : ConvertToSummaryPermission(firstPermissionType);
        }

        private static ApplicationRuleActionPermissionType ConvertToSummaryPermission(ApplicationRuleActionPermissionType permission)
        {
            // Block and Allow map to themselves, and every other type becomes Ask.
            switch (permission)
            {
                case ApplicationRuleActionPermissionType.Block:
                    return ApplicationRuleActionPermissionType.Block;
                case ApplicationRuleActionPermissionType.Allow:
                    return ApplicationRuleActionPermissionType.Allow;
                default:
                    return ApplicationRuleActionPermissionType.Ask;
            }
        }

        private ICollection<Permission> GetNetworkActivityPermissions(out IList<Permission> permissions)
        {
            var result = _session.GetApplicationPermissionsToAccessResourceTree(_id, _klNetworkResourceId, out permissions);
            // On failure an empty array is returned, so Reset sees no children. The out list is
            // whatever the call left in it.
            if (result != ResultCode.sOk)
            {
                Tracer.TraceError($"GetApplicationPermissionsToAccessResourceTree failed with {result}");
                return new Permission[0];
            }

            // The root resource is expected at index 0, and Skip(1) drops it.
            Guard.Assert(permissions.Any(), "permissions.Any()");
            Guard.Assert(permissions[0].ResourceId == _klNetworkResourceId, "permissions[0].ResourceId == _klNetworkResourceId");
            var collection = permissions.Skip(1).ToList();
            Guard.ArgumentIsNotNull(collection);
            return collection;
        }

        private ApplicationRuleActionPermissionType GetParentNetworkAccessPermission()
        {
            // The projection is lazy. GetSummaryPermission calls Any and then ToList, so the first
            // resource is queried twice and the others once.
            var permissions = _networkPermissions.Select(networkResource => _session.GetInheritedPermission(_id, networkResource.ResourceId));
            return GetSummaryPermission(permissions);
        }

        private bool UpdateReportingFlag(bool log)
        {
            // The count is taken before new entries are added, so a rejected write trims only the
            // entries this call added.
            var pendingCount = _userChanges.Count;
            PreparePendingUserChanges();

            // The isolated session gets this object as its callback and is disposed right after
            // the single write.
            using (var session = _sessionFactory.CreateIsolatedSession(this))
            {
                var accepted = session.AssignPermissions(
                    "Log",
                    _networkPermissions.Select(networkPermission => new AssignPermissionData(_id, networkPermission.ResourceId, AccessRuleMask.Write.Log(networkPermission.AccessMask, log))).ToArray()
                ); 
                // A rejected write produces no rule changes, so its entries are dropped again.
                while (!accepted && _userChanges.Count > pendingCount)
                    _userChanges.RemoveAt(_userChanges.Count - 1);
                return accepted;
            }
        }

        private void Inherit()
        {
            // Entries are recorded before the write, so no resulting rule change reaches Update
            // before its entry exists.
            PreparePendingUserChanges();

            Tracer.TraceInformation($"Inherit {_id}");
            using (var session = _sessionFactory.CreateIsolatedSession(this))
            {
                // Each child's new mask is built from its current mask by
                // AccessRuleMask.Write.Inherit. The session's return value is not checked, so the
                // pending entries stay whatever the outcome.
                session.AssignPermissions(
                    "Inherit",
                    _networkPermissions.Select(networkPermission => new AssignPermissionData(_id, networkPermission.ResourceId, AccessRuleMask.Write.Inherit(networkPermission.AccessMask))).ToArray()
                );
            }
        }

        private void Allow()
        {
            PreparePendingUserChanges();

            Tracer.TraceInformation($"Allow {_id}");
            using (var session = _sessionFactory.CreateIsolatedSession(this))
            {
                // Each child gets its current mask with the Allow permission applied, under the
                // "Allow" label.
                session.AssignPermissions(
                    "Allow",
                    _networkPermissions.Select(networkPermission => new AssignPermissionData(_id, networkPermission.ResourceId, AccessRuleMask.Write.Allow(networkPermission.AccessMask))).ToArray()
                );
            }
        }

        private void Prompt()
        {
            PreparePendingUserChanges();

            Tracer.TraceInformation($"Prompt {_id}");
            using (var session = _sessionFactory.CreateIsolatedSession(this))
            {
                // Each child gets its current mask with the Ask permission applied, under the
                // "Ask" label.
                session.AssignPermissions(
                    "Ask",
                    _networkPermissions.Select(networkPermission => new AssignPermissionData(_id, networkPermission.ResourceId, AccessRuleMask.Write.Ask(networkPermission.AccessMask))).ToArray()
                );
            }
        }

        private void Block()
        {
            PreparePendingUserChanges();

            Tracer.TraceInformation($"Block {_id}");
            using (var session = _sessionFactory.CreateIsolatedSession(this))
            {
                // Each child gets its current mask with the Deny permission applied, under the
                // "Deny" label.
                session.AssignPermissions(
                    "Deny",
                    _networkPermissions.Select(networkPermission => new AssignPermissionData(_id, networkPermission.ResourceId, AccessRuleMask.Write.Deny(networkPermission.AccessMask))).ToArray()
                );
            }
        }

        private void PreparePendingUserChanges()
        {
            // Uses the resource ids of the children as they were at the last Reset.
            var net = _networkPermissions.Select(permission => permission.ResourceId);
            foreach (var resourceId in net)
            {
                _userChanges.Add(new Permission
                {
                    ApplicationId = _id,
                    ResourceId = resourceId
                });
            }
        }
        
        private bool PumpPendingUserChanges(RuleChange ruleChange)
        {
            Tracer.TraceInformation($"PumpPendingUserChanges {_id}");
            // Every entry matching both the application and the resource is removed at once, so
            // duplicates from repeated writes clear together.
            _userChanges.RemoveAll(change => change.ApplicationId == ruleChange.Rule.ApplicationId && change.ResourceId == ruleChange.Rule.ResourceId);
            // Returns true whenever the list is empty, including when nothing was pending, so an
            // unrelated network change still causes a Reset.
            return _userChanges.Count == 0;
        }

        private bool IsNetworkRelatedChanges(RuleChange ruleChange)
        {
            return _networkPermissions.Any(permission => permission.ResourceId == ruleChange.Rule.ResourceId);
        }

        public bool OnSettingsApplied(int result)
        {
            // The result code is ignored, and true is always returned.
            return true;
        }
    }
}
