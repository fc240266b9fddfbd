/*
 * Exposes webcam and microphone access control to the UI by combining two settings objects with an
 * application-control session that holds per-application permissions for the webcam and microphone
 * resources. The session calls back into the manager through a weakly referencing proxy. Rule and
 * application changes queue tasks on a single scheduler that recompute the cached lists of blocked
 * application ids. WebcamAccessChanged or MicrophoneAccessChanged is raised only when a list
 * actually differs. Ban and unban calls write permissions through a short-lived isolated session,
 * while hide and unhide calls edit the excluded-application lists in the device settings. Pending
 * edits of both settings objects are committed or reverted together through ApplyChanges and
 * RevertChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Services.ApplicationControl;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using System.Collections.Immutable;
using NorveVia.Kis.UI.Services;
using Application = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application;
using Resource = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Resource;

namespace NorveVia.Kis.UI.Services.Settings
{
    /// <summary>
    /// Implements the session callback so it receives application and rule changes, and
    /// IDeferredChanges so its two settings objects can be edited and then applied or reverted as
    /// one unit.
    /// </summary>
    public sealed class WebcamControlManager : 
        IApplicationControlSessionCallback, 
        IUnknownInterface, 
        IDeferredChanges
    {
        /// <summary>
        /// Order matters: Tracer and the lazy resource lookups are set before the session exists,
        /// but the lookups only run on first Value access, after _session is assigned. The session
        /// gets a proxy that holds only a weak reference to this manager, and the same proxy is
        /// reused for every isolated session created later.
        /// </summary>
        public WebcamControlManager(
            Func<WeakReference<IApplicationControlSessionCallback>, ApplicationControlSessionCallbackWeakProxy> applicationControlSessionCallbackProxy,
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,            
            IApplicationControlSessionFactory applicationControlSessionFactory,
            ApplicationProvider applicationProvider) 
        {
            // These two arguments are only checked here, not stored; settingsManager and the
            // factory are used just inside the constructor.
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(applicationControlSessionFactory);

            _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier);
            _applicationProvider = Guard.EnsureArgumentIsNotNull(applicationProvider);
            Tracer = ComponentTracer.Get("PrivacyProtection", this);

            _webcamResource = new Lazy<Option<Resource>>(TryGetWebcamResource);
            _microphoneResource = new Lazy<Option<Resource>>(TryGetMicrophoneResource);

            var proxy = applicationControlSessionCallbackProxy(new WeakReference<IApplicationControlSessionCallback>(this));

            _session = applicationControlSessionFactory.CreateLiveSession(proxy);

            // No isolated session is created now; each ban or unban call builds a fresh one and
            // disposes it when done.
            _createIsolatedSessionFunc = () => applicationControlSessionFactory.CreateIsolatedSession(proxy);

            _audioVideoDeviceControlSettings = settingsManager.AudioVideoDeviceControlSettings;
            // The cast requires the settings manager to also implement IPlatformSettingsManager;
            // otherwise an InvalidCastException is thrown here.
            _applicationControlSettings = ((IPlatformSettingsManager)settingsManager).ApplicationControlSettings;

            // Fills the cached banned lists once at start-up on the shared scheduler, so this runs
            // in line with later updates from the session callbacks; the constructor does not wait
            // for it.
            Task.Factory.StartNew(UpdateBannedPrograms, CancellationToken.None, TaskCreationOptions.None, _taskScheduler);

            SubscribeOnSettingsEvents(_audioVideoDeviceControlSettings);
            SubscribeOnSettingsEvents(_applicationControlSettings);
        }

        /// <summary>
        /// Initialised with no-op delegates so OnChanged, OnHasChangesChanged and the Check methods
        /// can raise these events without a null check.
        /// </summary>
        public event EventHandler SettingsChanged = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// WebCam access changed
        /// </summary>
        public event DataEventHandler<ImmutableList<ulong>> WebcamAccessChanged = EmptyDelegate.For<DataEventHandler<ImmutableList<ulong>>>();

        /// <summary>
        /// Microphone access changed
        /// </summary>
        public event DataEventHandler<ImmutableList<ulong>> MicrophoneAccessChanged = EmptyDelegate.For<DataEventHandler<ImmutableList<ulong>>>();

        #region IDeferredChanges

        public event EventHandler HasChangesChanged = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// True when either settings object has unsaved edits; HasChangesChanged is re-raised from
        /// both of them through OnHasChangesChanged.
        /// </summary>
        public bool HasChanges => _audioVideoDeviceControlSettings.HasChanges ||
                                  _applicationControlSettings.HasChanges;

        public bool SaveInProgress => _audioVideoDeviceControlSettings.SaveInProgress ||
                                      _applicationControlSettings.SaveInProgress;

        #endregion

        /// <summary>
        /// Gets value indicating whether the required components are enabled
        /// </summary>
        public bool RequiredComponentsEnabled => _applicationControlSettings.Enabled;

        /// <summary>
        /// Write-only; forwards the same flag to both settings objects so they stay in step during
        /// a bulk apply.
        /// </summary>
        public bool IsBulkApply
        {
            set
            {
                Tracer.TraceInformation($"Set IsBulkApply to {value}");
                _applicationControlSettings.IsBulkApply = value;
                _audioVideoDeviceControlSettings.IsBulkApply = value;
            }
        }

        /// <summary>
        /// Gets or sets whether webcam and microphone access control is enabled
        /// </summary>
        public bool IsEnabled
        {
            // Reports enabled only when both the application-control flag and the device flag are
            // on.
            get { return _applicationControlSettings.Enabled && _audioVideoDeviceControlSettings.Enabled; }
            set
            {
                Tracer.TraceInformation($"Set IsEnabled to {value}");

                // Turning the feature on also turns application control on, while turning it off
                // clears only the device flag. Example: with application control off, setting true
                // makes both true; setting false afterwards leaves application control true and
                // the device flag false, so the getter returns false.
                if (value && _applicationControlSettings.Enabled == false)
                {
                    _applicationControlSettings.Enabled = true;
                }

                _audioVideoDeviceControlSettings.Enabled = value;
            }
        }

        /// <summary>
        /// The mode, option and notification properties below are plain pass-throughs to the
        /// audio-video device settings, with no checks of their own.
        /// </summary>
        public MediaDeviceAccessControlMode WebcamMode
        {
            get { return _audioVideoDeviceControlSettings.WebcamMode; }
            set
            {
                _audioVideoDeviceControlSettings.WebcamMode = value;
            }
        }

        public MediaDeviceAccessControlMode MicrophoneMode
        {
            get { return _audioVideoDeviceControlSettings.MicrophoneMode; }
            set
            {
                _audioVideoDeviceControlSettings.MicrophoneMode = value;
            }
        }

        public uint ControlOptions
        {
            get { return _audioVideoDeviceControlSettings.ControlOptions; }
            set
            {
                _audioVideoDeviceControlSettings.ControlOptions = value;
            }
        }

        public bool IsShowWebcamNotification
        {
            get { return _audioVideoDeviceControlSettings.IsShowWebcamNotification; }
            set { _audioVideoDeviceControlSettings.IsShowWebcamNotification = value; }
        }

        public bool IsShowMicrophoneNotification
        {
            get { return _audioVideoDeviceControlSettings.IsShowMicrophoneNotification; }
            set { _audioVideoDeviceControlSettings.IsShowMicrophoneNotification = value; }
        }

        /// <summary>
        /// Returns web cam banned programs
        /// </summary>
        public ImmutableList<ulong> GetWebcamBannedPrograms()
        {
            // Resolves the webcam resource (lazily, once), reads its permissions across the whole
            // application tree from the root group, and keeps the ids of non-group applications
            // whose write permission is Block. If the resource lookup failed, the Option is empty
            // and the result is an empty list rather than an exception.
            return _webcamResource.Value
                .Lift(GetPermissions)
                .Lift(GetFeatureBannedApplicationsId)
                .UnwrapOrCreate(Enumerable.Empty<ulong>)
                .ToImmutableList();
        }

        /// <summary>
        /// Returns microphone banned programs
        /// </summary>
        public ImmutableList<ulong> GetMicrophoneBannedPrograms()
        {
            // Same pipeline as the webcam variant, run against the microphone resource.
            return _microphoneResource.Value
                .Lift(GetPermissions)
                .Lift(GetFeatureBannedApplicationsId)
                .UnwrapOrCreate(Enumerable.Empty<ulong>)
                .ToImmutableList();
        }

        #region IUnknownInterface        

        /// <summary>
        /// Querying through this interface is not supported; every call throws.
        /// </summary>
        T IUnknownInterface.QueryInterface<T>() { throw new NotSupportedException(); }

        #endregion

        #region IApplicationControlSessionCallback 

        /// <summary>
        /// Called by the session with a batch of changed applications. Instead of rereading all
        /// permissions, it patches the cached lists incrementally.
        /// </summary>
        public bool OnApplicationsChanged(IList<ApplicationChange> changes)
        {
            Tracer.TraceInformation($"Applications changed: {(string.Join(", ", changes.Select(app => app.Application.Id)))}");

            // These queries are deferred, so the blocked check for each changed application
            // actually runs inside the queued task, on the scheduler's thread, against the session
            // state at that moment.
            var webCamUnbannedPrograms = changes.Where(change => IsWebcamBlockedForApplication(change.Application) == false)
                                            .Select(change => change.Application.Id);

            var webCamBannedPrograms = changes.Where(change => IsWebcamBlockedForApplication(change.Application))
                                        .Select(change => change.Application.Id);

            // Example: with cached [5, 7] and changes for 7 (no longer blocked) and 9 (now
            // blocked), Except removes 7 to give [5], Concat adds 9 to give [5, 9], and Distinct
            // drops repeats. CheckWebcamAccessChanged then sees a difference and publishes [5, 9].
            // The cache field is read only when the task runs, after tasks queued before it on the
            // same scheduler.
            Task.Factory.StartNew(() => 
                CheckWebcamAccessChanged(
                    _webcamBannedPrograms.Except(webCamUnbannedPrograms).Concat(webCamBannedPrograms).Distinct().ToImmutableList()),
                CancellationToken.None, TaskCreationOptions.None, _taskScheduler
            );
            
            // The microphone list is patched the same way, in a separate task.
            var microphoneUnbannedPrograms = changes.Where(change => IsMicrophoneBlockedForApplication(change.Application) == false)
                                         .Select(change => change.Application.Id);

            var microphoneBannedPrograms = changes.Where(change => IsMicrophoneBlockedForApplication(change.Application))
                                        .Select(change => change.Application.Id);

            Task.Factory.StartNew(() =>
                CheckMicrophoneAccessChanged(
                    _microphoneBannedPrograms.Except(microphoneUnbannedPrograms).Concat(microphoneBannedPrograms).Distinct().ToImmutableList()),
                CancellationToken.None, TaskCreationOptions.None, _taskScheduler
            );
            return true;
        }

        /// <summary>
        /// Resource, firewall and packet-rule changes are acknowledged with true and otherwise
        /// ignored.
        /// </summary>
        public bool OnResourcesChanged(IList<ResourceChange> resourceChange) { return true; }

        public bool OnRulesChanged(IList<RuleChange> changes)
        {
            // Returns false only when no changed rule touches the webcam or microphone resource.
            // Any rule on either resource triggers a full recompute of both lists; the rule
            // contents are not inspected beyond the resource id.
            if (changes.None(change => change.Rule.ResourceId == WebcamResource || change.Rule.ResourceId == MicrophoneResource))
            {
                // we don't care about other resources
                Tracer.TraceInformation("Webcam or microphone resource does not change");
                return false;
            }

            Tracer.TraceInformation($"Webcam/microphone rules changed: {string.Join(", ", changes.Select(rule => rule.Rule.ResourceId))}");

            Task.Factory.StartNew(UpdateBannedPrograms, CancellationToken.None, TaskCreationOptions.None, _taskScheduler);

            return true;
        }

        public bool OnFirewallRulesChanged(IList<FirewallRuleChange> changes) { return true; }

        public bool OnPacketRulesChanged(IList<FirewallPacketRuleChange> changes) { return true; }

        #endregion

        #region ApplicationProvided

        /// <summary>
        /// Stages an Allow write permission for each id in one isolated session, then saves them
        /// together with a single TrySaveChanges. The save result is not returned, and an empty
        /// list stages nothing before the save.
        /// </summary>
        public void UnbanWebcamApplication(ImmutableList<ulong /*applicationId*/> applicationIds)
        {
            Tracer.TraceInformation($"[WebCam] Trying to unblock applications. Ids={applicationIds.Dump(false)}");

            using (var isolatedSession = _createIsolatedSessionFunc())
            {
                foreach (var m_applicationId in applicationIds)
                {
                    isolatedSession.AssignPermissionsOnly("Allow",
                        GetWebcamAllowPermission(m_applicationId));
                }

                isolatedSession.TrySaveChanges();
            }
        }

        /// <summary>
        /// Uses AssignPermissions rather than the staging-only AssignPermissionsOnly, with no
        /// separate save call, and returns its result; the isolated session is disposed on return.
        /// </summary>
        public bool BanWebcamApplication(ulong applicationId)
        {
            Tracer.TraceInformation($"[WebCam] Trying to block application id={applicationId}");

            using (var isolatedSession = _createIsolatedSessionFunc())
            {
                return isolatedSession.AssignPermissions(
                    "Deny",
                    GetWebcamDenyPermission(applicationId));
            }
        }

        /// <summary>
        /// Microphone counterpart of UnbanWebcamApplication, using the microphone Allow permission.
        /// </summary>
        public void UnbanMicrophoneApplication(ImmutableList<ulong /*applicationId*/> applicationIds)
        {
            Tracer.TraceInformation($"[Microphone] Trying to unblock applications. Ids={applicationIds.Dump(false)}");

            using (var isolatedSession = _createIsolatedSessionFunc())
            {
                foreach (var m_applicationId in applicationIds)
                {
                    isolatedSession.AssignPermissionsOnly("Allow",
                        GetMicrophoneAllowPermission(m_applicationId));
                }

                isolatedSession.TrySaveChanges();
            }
        }

        public bool BanMicrophoneApplication(ulong applicationId)
        {
            Tracer.TraceInformation($"[Microphone] Trying to block application id={applicationId}");

            using (var isolatedSession = _createIsolatedSessionFunc())
            {
                return isolatedSession.AssignPermissions(
                    "Deny",
                    GetMicrophoneDenyPermission(applicationId));
            }
        }

        /// <summary>
        /// Stages both Deny permissions and saves once. The &amp;&amp; chain short-circuits, so if
        /// the webcam assignment fails, the microphone assignment and the save are skipped and
        /// false is returned.
        /// </summary>
        public bool BanWebcamAndMicrophoneApplication(ulong applicationId)
        {
            Tracer.TraceInformation($"[Webcam and Mic] Trying to block application id={applicationId}");

            using (var isolatedSession = _createIsolatedSessionFunc())
            {
                return isolatedSession.AssignPermissionsOnly(
                        "Deny",
                        GetWebcamDenyPermission(applicationId))
                    &&
                    isolatedSession.AssignPermissionsOnly(
                        "Deny",
                        GetMicrophoneDenyPermission(applicationId))
                    &&
                    isolatedSession.TrySaveChanges();
            }

        }

        /// <summary>
        /// Works on the copy returned by DeepCopy and hands that copy back to Apply. The id is
        /// added only when it is missing, so the excluded list holds no duplicates.
        /// </summary>
        public void HideWebcamNotification(ulong applicationId)
        {
            _audioVideoDeviceControlSettings.Apply(taskSettings =>
                {
                    var settings = taskSettings.DeepCopy();

                    var containsApplication = settings.ExcludedApplications.Contains(applicationId);

                    if (containsApplication == false)
                    {
                        settings.ExcludedApplications.Add(applicationId);
                    }

                    return settings;
                }
            );
        }

        /// <summary>
        /// Same as HideWebcamNotification, but on the audio exclusion list.
        /// </summary>
        public void HideMicrophoneNotification(ulong applicationId)
        {
            _audioVideoDeviceControlSettings.Apply(taskSettings =>
                {
                    var settings = taskSettings.DeepCopy();

                    var containsApplication = settings.ExcludedApplicationsForAudio.Contains(applicationId);

                    if (containsApplication == false)
                    {
                        settings.ExcludedApplicationsForAudio.Add(applicationId);
                    }

                    return settings;
                }
            );
        }

        /// <summary>
        /// Checks both lists before adding, so an application already hidden for one device is
        /// added only to the other list.
        /// </summary>
        public void HideWebcamAndMicrophoneNotification(ulong applicationId)
        {
            _audioVideoDeviceControlSettings.Apply(taskSettings =>
                {
                    var settings = taskSettings.DeepCopy();

                    var containsApplication = settings.ExcludedApplications.Contains(applicationId);
                    var containsMicApplication = settings.ExcludedApplicationsForAudio.Contains(applicationId);

                    if (containsApplication == false)
                    {
                        settings.ExcludedApplications.Add(applicationId);
                    }

                    if (containsMicApplication == false)
                    {
                        settings.ExcludedApplicationsForAudio.Add(applicationId);
                    }

                    return settings;
                }
            );
        }

        /// <summary>
        /// Removes the id from the webcam exclusion list if present; for an id that is not listed,
        /// an unchanged copy is still applied.
        /// </summary>
        public void UnhideWebcamNotification(ulong applicationId)
        {
            _audioVideoDeviceControlSettings.Apply(taskSettings =>
                {
                    var settings = taskSettings.DeepCopy();

                    var containsApplication = settings.ExcludedApplications.Contains(applicationId);

                    if (containsApplication)
                    {
                        settings.ExcludedApplications.Remove(applicationId);
                    }

                    return settings;
                }
            );
        }

        /// <summary>
        /// Audio counterpart of UnhideWebcamNotification.
        /// </summary>
        public void UnhideMicrophoneNotification(ulong applicationId)
        {
            _audioVideoDeviceControlSettings.Apply(taskSettings =>
                {
                    var settings = taskSettings.DeepCopy();

                    var containsApplication = settings.ExcludedApplicationsForAudio.Contains(applicationId);

                    if (containsApplication)
                    {
                        settings.ExcludedApplicationsForAudio.Remove(applicationId);
                    }

                    return settings;
                }
            );
        }

        /// <summary>
        /// Reads the current rules from the live session, not the cached banned lists. Reports true
        /// when any webcam rule for this application has bit value 2u set in its State.
        /// </summary>
        public bool IsWebcamBlockedByUser(ulong applicationId)
        {
            var rules = _session.GetRules();

            return rules.Where(rule => rule.ResourceId == WebcamResource)
                .Where(rule => rule.ApplicationId == applicationId)
                .Any(rule => (rule.State & 2u) != 0);
        }

        /// <summary>
        /// Same test, run against the microphone rules.
        /// </summary>
        public bool IsMicrophoneBlockedByUser(ulong applicationId)
        {
            var rules = _session.GetRules();

            return rules.Where(rule => rule.ResourceId == MicrophoneResource)
                .Where(rule => rule.ApplicationId == applicationId)
                .Any(rule => (rule.State & 2u) != 0);
        }

        /// <summary>
        /// Reads the list from the current settings each time; the hide, unhide and clear methods
        /// change it through Apply.
        /// </summary>
        public IList<ulong> ExcludedApplications => _audioVideoDeviceControlSettings.GetSettings().ExcludedApplications;

        public IList<ulong> ExcludedApplicationsForAudio => _audioVideoDeviceControlSettings.GetSettings().ExcludedApplicationsForAudio;

        #endregion

        #region Apply changes

        /// <summary>
        /// Forwards to ApplyChanges with the saved notification kept.
        /// </summary>
        public void ApplyChangesSync() => ApplyChanges();

        public void ApplyChanges() => ApplyChanges(supressSettingsSavedNotification: false);

        /// <summary>
        /// Applies both settings objects through one aggregate so they are saved as a unit. If the
        /// apply is cancelled, RevertChanges discards the pending edits of both.
        /// </summary>
        public void ApplyChanges(bool supressSettingsSavedNotification)
        {
            _settingsApplier.MakeAggregateBuilder()
                .AddSettings(_audioVideoDeviceControlSettings)
                .AddSettings(_applicationControlSettings)
                .OnSettingsCancelled(RevertChanges)
                .SupressSettingsSavedNotification(supressSettingsSavedNotification)
                .Build()
                .ApplySettings();
        }

        /// <summary>
        /// Reports success for any result code.
        /// </summary>
        public bool OnSettingsApplied(int result) => true;

        /// <summary>
        /// Reverts the device settings first, then application control; each one discards its own
        /// pending edits.
        /// </summary>
        public void RevertChanges()
        {
            _audioVideoDeviceControlSettings.RevertChanges();
            _applicationControlSettings.RevertChanges();
        }

        // clear excluded apps list
        public void ClearExcludedApplications()
            => _audioVideoDeviceControlSettings.Apply(settings => settings.ExcludedApplications.Clear());

        /// <summary>
        /// Empties the audio exclusion list through Apply. Unlike the hide methods, it edits the
        /// object passed in by Apply rather than a deep copy.
        /// </summary>
        public void ClearExcludedApplicationsForAudio()
            => _audioVideoDeviceControlSettings.Apply(settings => settings.ExcludedApplicationsForAudio.Clear());

        #endregion

        #region Private Members

        /// <summary>
        /// Builds a request for the webcam resource. Its mask is derived by
        /// AccessRuleMask.Write.Allow from the application's current mask in the live session.
        /// </summary>
        private AssignPermissionData GetWebcamAllowPermission(ulong applicationId)
        {
            return new AssignPermissionData(
                applicationId,
                WebcamResource,
                AccessRuleMask.Write.Allow(_session.GetPermission(applicationId, WebcamResource))
            );
        }

        /// <summary>
        /// Deny counterpart, derived the same way from the application's current webcam mask.
        /// </summary>
        private AssignPermissionData GetWebcamDenyPermission(ulong applicationId)
        {
            return new AssignPermissionData(
                applicationId,
                WebcamResource,
                AccessRuleMask.Write.Deny(_session.GetPermission(applicationId, WebcamResource))
            );
        }

        /// <summary>
        /// Same as the webcam Allow builder, but for the microphone resource.
        /// </summary>
        private AssignPermissionData GetMicrophoneAllowPermission(ulong applicationId)
        {
            return new AssignPermissionData(
                applicationId,
                MicrophoneResource,
                AccessRuleMask.Write.Allow(_session.GetPermission(applicationId, MicrophoneResource))
            );
        }

        /// <summary>
        /// Same as the webcam Deny builder, but for the microphone resource.
        /// </summary>
        private AssignPermissionData GetMicrophoneDenyPermission(ulong applicationId)
        {
            return new AssignPermissionData(
                applicationId,
                MicrophoneResource,
                AccessRuleMask.Write.Deny(_session.GetPermission(applicationId, MicrophoneResource))
            );
        }

        /// <summary>
        /// Gets application permissions for a resource
        /// </summary>
        /// <param name="resource">Resource</param>
        /// <returns>Permissions</returns>
        private IList<Permission> GetPermissions(Resource resource)
        {
            // Queries from the root application group; entries for groups are filtered out later
            // in IsFeatureBlocked.
            return _session.GetPermissionsToResourceAccessForApplicationTree(HipsConstants.RootApplicationGroupId, resource.Id);
        }

        /// <summary>
        /// Gets application identifiers that are banned from accessing the resource
        /// </summary>
        /// <param name="permissions">Resource permissions</param>
        /// <returns>Application identifiers that are banned from accessing the resource</returns>
        private IEnumerable<ulong> GetFeatureBannedApplicationsId(IList<Permission> permissions)
        {
            // Returns a lazy sequence, which callers materialise with ToImmutableList.
            return permissions.Where(IsFeatureBlocked)
                .Select(app => app.ApplicationId);
        }

        /// <summary>
        /// Checks whether a certain application has its resource access banned
        /// </summary>
        /// <param name="permission">Resource permission</param>
        /// <returns>A value indicating if the application is banned from accessing the resource or not</returns>
        private bool IsFeatureBlocked(Permission permission)
        {
            // An entry counts as blocked only if the provider knows the application, it is not a
            // group, and its write permission type is Block. Unknown ids are dropped even when
            // denied.
            return _applicationProvider.TryGetApplication(permission.ApplicationId, out var application) &&
                   !application.IsGroup &&
                   IsFeatureBlocked(permission.AccessMask);
        }

        /// <summary>
        /// Checks whether an access mask denies access
        /// </summary>
        /// <param name="permission">Access mask</param>
        /// <returns>A value indicating if the access mask denies access or not</returns>
        private static bool IsFeatureBlocked(uint permission)
        {
            // Only the write part of the mask is consulted.
            return AccessRuleMask.Write.PermissionType(permission) == ApplicationRuleActionPermissionType.Block;
        }

        /// <summary>
        /// Both handlers are wrapped by WeakEventHandler.Wrap, each given the matching unsubscribe
        /// action. HasChangesChanged is hooked only when the settings object also implements
        /// IDeferredChanges.
        /// </summary>
        private void SubscribeOnSettingsEvents<TSettings>(ISettings<TSettings> settingsController)
        {
            settingsController.Changed +=
                WeakEventHandler.Wrap(OnChanged, eh => settingsController.Changed -= eh);

            if (settingsController is IDeferredChanges deferredSettings)
            {
                deferredSettings.HasChangesChanged +=
                    WeakEventHandler.Wrap(OnHasChangesChanged, eh => deferredSettings.HasChangesChanged -= eh);
            }
        }

        /// <summary>
        /// Re-raises the event with this manager as sender, so listeners cannot tell which settings
        /// object changed.
        /// </summary>
        private void OnChanged(object sender, EventArgs e)
        {
            SettingsChanged(this, EventArgs.Empty);
        }

        private void OnHasChangesChanged(object sender, EventArgs e)
        {
            HasChangesChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Group entries are never treated as blocked; for single applications, the live session's
        /// current webcam mask decides.
        /// </summary>
        private bool IsWebcamBlockedForApplication(Application application) => !application.IsGroup &&
                                                                               IsFeatureBlocked(GetWebcamPermissions(application));

        private bool IsMicrophoneBlockedForApplication(Application application) => !application.IsGroup &&
                                                                               IsFeatureBlocked(GetMicrophonePermissions(application));

        private uint GetWebcamPermissions(Application application) => _session.GetPermission(application.Id, WebcamResource);

        private uint GetMicrophonePermissions(Application application) => _session.GetPermission(application.Id, MicrophoneResource);

        /// <summary>
        /// Falls back to default(uint) when the webcam lookup failed; the Lazy runs the lookup only
        /// once, so a failure is not retried.
        /// </summary>
        private uint WebcamResource => _webcamResource.Value.LiftToNullable(res => res.Id) ?? default(uint);

        private uint MicrophoneResource => _microphoneResource.Value.LiftToNullable(res => res.Id) ?? default(uint);

        /// <summary>
        /// Looks the resource up by name under the root resource group. Any result other than sOk
        /// is logged and turned into None, which the Lazy then keeps for the manager's lifetime.
        /// </summary>
        private Option<Resource> TryGetWebcamResource()
        {
            var result = _session.TryGetResourceByName(HipsConstants.RootResourceGroupId,
                HipsResource.KLOpenVideoCamSource.ToString(), out var resourceId);
            if (result == ResultCode.sOk)
            {
                return Option.Some(resourceId);
            }

            Tracer.TraceError($"Failed to get web cam resource with error {result}");
            return Option.None<Resource>();
        }

        /// <summary>
        /// Microphone counterpart of TryGetWebcamResource, looked up by the audio source name.
        /// </summary>
        private Option<Resource> TryGetMicrophoneResource()
        {
            var result = _session.TryGetResourceByName(HipsConstants.RootResourceGroupId,
                HipsResource.KLOpenAudioSource.ToString(), out var resourceId);
            if (result == ResultCode.sOk)
            {
                return Option.Some(resourceId);
            }

            Tracer.TraceError($"Failed to get microphone resource with error {result}");
            return Option.None<Resource>();
        }

        /// <summary>
        /// Compares in order with SequenceEqual, so the same ids in a different order count as a
        /// change and replace the cache. When the lists differ, the new list is stored here on the
        /// scheduler's thread and the event is raised through Executers.InUiAsync with that list.
        /// </summary>
        private void CheckWebcamAccessChanged(ImmutableList<ulong> bannedPrograms)
        {
            if (_webcamBannedPrograms.SequenceEqual(bannedPrograms) == false)
            {
                _webcamBannedPrograms = bannedPrograms;

                Tracer.TraceInformation(
                    $"Webcam banned programs: {_webcamBannedPrograms.Dump(false)}, count {_webcamBannedPrograms.Count()}");

                Executers.InUiAsync(() =>
                    WebcamAccessChanged(this, new DataEventArgs<ImmutableList<ulong>>(bannedPrograms)));
            }
        }

        /// <summary>
        /// Microphone counterpart of CheckWebcamAccessChanged.
        /// </summary>
        private void CheckMicrophoneAccessChanged(ImmutableList<ulong> bannedPrograms)
        {
            if (_microphoneBannedPrograms.SequenceEqual(bannedPrograms) == false)
            {
                _microphoneBannedPrograms = bannedPrograms;

                Tracer.TraceInformation(
                    $"Microphone banned programs: {_microphoneBannedPrograms.Dump(false)} , count {_microphoneBannedPrograms.Count()}");

                Executers.InUiAsync(() =>
                    MicrophoneAccessChanged(this, new DataEventArgs<ImmutableList<ulong>>(bannedPrograms)));
            }
        }

        /// <summary>
        /// Recomputes both lists in full from session permissions; used at start-up and whenever
        /// webcam or microphone rules change.
        /// </summary>
        private void UpdateBannedPrograms()
        {
            CheckWebcamAccessChanged(GetWebcamBannedPrograms());
            CheckMicrophoneAccessChanged(GetMicrophoneBannedPrograms());
        }

        #endregion

        private readonly AudioVideoDeviceControlSettings _audioVideoDeviceControlSettings;
        private readonly PragueProfileSettings<CHipsSettings> _applicationControlSettings;

        /// <summary>
        /// Live session used for reads and permission lookups; ban and unban writes go through
        /// isolated sessions instead.
        /// </summary>
        private readonly IApplicationControlSession _session;
        private readonly Func<IApplicationControlSession> _createIsolatedSessionFunc;

        /// <summary>
        /// Each is resolved at most once; a failed lookup stays None.
        /// </summary>
        private readonly Lazy<Option<Resource>> _webcamResource;
        private readonly Lazy<Option<Resource>> _microphoneResource;

        private ComponentTracer Tracer { get; }
        private readonly ISettingsApplier _settingsApplier;
        private readonly ApplicationProvider _applicationProvider;

        /// <summary>
        /// The last published lists. They are written only from tasks on _taskScheduler and are
        /// replaced whole, never mutated.
        /// </summary>
        private ImmutableList<ulong> _webcamBannedPrograms = ImmutableList<ulong>.Empty;
        private ImmutableList<ulong> _microphoneBannedPrograms = ImmutableList<ulong>.Empty;
        /// <summary>
        /// Created with a limit of 1; every banned-list update is queued on it.
        /// </summary>
        private readonly TaskScheduler _taskScheduler = new LimitedTaskScheduler(1);
    }
}
