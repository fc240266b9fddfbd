/*
 * Reports and changes the product's protection state through the task manager and the product
 * settings. Profile-level reads and writes go to the task manager, while self-protection and
 * autorun flags are edited on a cached settings object and pushed back with Apply. The cache is
 * refreshed whenever the settings controller reports a change, which also raises
 * SelfDefenceChanged; profile events from ProductEvents raise ProtectionChanged.
 * ResumeDisabledProtectionAgents walks the profile tree from the initial profile and sends all
 * profiles to re-enable in one configuration.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services
{
    public class ProtectionAgentManager : IProtectionManager
    {
        /// <summary>
        /// Both events start with a handler from EmptyDelegate.For, and the raising sites below
        /// invoke them directly without a null check.
        /// </summary>
        public event EventHandler ProtectionChanged = EmptyDelegate.For<EventHandler>();
        public event EventHandler SelfDefenceChanged = EmptyDelegate.For<EventHandler>();

        private readonly ITaskManager _taskManager;
        private readonly ISettingsManager _settingsManager;
        private readonly ISettings<BLSettings> _productSettingsController;
        /// <summary>
        /// Cached settings object, replaced on every controller change; EnableSelfProtection and
        /// EnableAutoRun mutate this instance before applying it.
        /// </summary>
        private BLSettings _productSettings;
        /// <summary>
        /// Pairs profile names with agent types; EnableProtectionAgent uses it from agent type to
        /// profile name.
        /// </summary>
        private readonly Mapper<ProfileName, ProtectionAgentType> _profileNameMapper = new Mapper<ProfileName, ProtectionAgentType>
        {
            { ProfileName.AVP_PROFILE_TASKMANAGER, ProtectionAgentType.TaskManager },
            { ProfileName.AVP_PROFILE_APP_CONTROL, ProtectionAgentType.ApplicationControl },
            { ProfileName.AVP_PROFILE_NETWORK_ATTACK_BLOCKER, ProtectionAgentType.NetworkAttackBlocker },
            { ProfileName.AVP_PROFILE_MAILANTIVIRUS, ProtectionAgentType.MailAntiVirus },
            { ProfileName.AVP_PROFILE_WEBANTIVIRUS, ProtectionAgentType.WebAntiVirus },
            { ProfileName.AVP_PROFILE_FIREWALL, ProtectionAgentType.Firewall },
            { ProfileName.AVP_PROFILE_SYSTEMWATCHER, ProtectionAgentType.SystemWatcher },
            { ProfileName.AVP_PROFILE_ANTIBANNER_CONTROL, ProtectionAgentType.AntiBanner }
        };

        public ProtectionAgentManager(ITaskManager taskManager,
                                      ISettingsManager settingsManager,
                                      ProductEvents productEvents)
        {
            Guard.ArgumentIsNotNull(taskManager);
            Guard.ArgumentIsNotNull(settingsManager);

            _taskManager = taskManager;
            _settingsManager = settingsManager;
            _productSettingsController = settingsManager.ProductSettings;
            _productSettings = _productSettingsController.GetSettings();
            // Re-reading here keeps IsSelfProtectionEnabled current after outside edits;
            // SelfDefenceChanged fires on any product settings change, not only a self-protection
            // one.
            _productSettingsController.Changed += (o, e) =>
            {
                _productSettings = _productSettingsController.GetSettings();
                SelfDefenceChanged(this, EventArgs.Empty);
            };

            // Both profile events are funnelled into the single ProtectionChanged event.
            productEvents.ProfileSettingsModified += (o, e) => OnProtectionChanged();
            productEvents.ProfileStateChanged += (o, e) => OnProtectionChanged();
        }

        public bool IsProtectionEnabled()
        {
            return _taskManager.IsProfileEnabled(ProfileName.AVP_PROFILE_REALTIMEPROTECTION);
        }

        public bool IsSelfProtectionEnabled()
        {
            return _productSettings.EnableSelfProtection;
        }

        public void EnableProtectionAgent(ProtectionAgentType protectionAgentType)
        {
            var profileName = _profileNameMapper.Convert(protectionAgentType);
            _taskManager.SetProfileState(profileName, TaskRequestState.Enabled);
        }

        /// <summary>
        /// Unlike ResumeProtection, this also sets the protection settings flag before asking for
        /// the real-time profile to be enabled.
        /// </summary>
        public void EnableProtection()
        {
            _settingsManager.ProtectionSettings.Enabled = true;
            _taskManager.SetProfileState(ProfileName.AVP_PROFILE_REALTIMEPROTECTION, TaskRequestState.Enabled);
        }

        public void ResumeDisabledProtectionAgents()
        {
            // One batch configuration; each profile to re-enable becomes an entry in subItems.
            var cfg = new CfgEx();
            var rootProfile = _taskManager.GetProfileInfo<ProfileEx>(ProfileName.AVP_PROFILE_INITIAL);

            FillProfileListForEnable(rootProfile, cfg.subItems);
            // When nothing is disabled, no configuration is sent to the task manager at all.
            if (cfg.subItems.Count == 0)
                return; 

            // The flag value is set only on a batch that holds at least one entry.
            cfg.flags = 0x100000u;

            _taskManager.SetProfileInfo(ProfileName.AVP_PROFILE_INITIAL, cfg);
        }

        public bool IsProtectionStarting()
        {
            // State is read fresh from the task manager on each call, not cached.
            var profileState = (ProfileState)_taskManager.GetProfileInfo<Profile>(ProfileName.AVP_PROFILE_REALTIMEPROTECTION).state;
            return profileState == ProfileState.AVP_PROFILE_STATE_STARTING;
        }

        public bool IsProtectionRunning()
        {
            var profileState = (ProfileState)_taskManager.GetProfileInfo<Profile>(ProfileName.AVP_PROFILE_REALTIMEPROTECTION).state;
            return profileState.IsRunning();
        }

        public void EnableSelfProtection()
        {
            // Turning self-protection on also forbids stopping the service, in one Apply call.
            _productSettings.EnableSelfProtection = true;
            _productSettings.AllowServiceStop = false;

            _productSettingsController.Apply(_productSettings);
        }

        public void EnableAutoRun()
        {
            _productSettings.RunAtSystemStartup = true;
            _productSettingsController.Apply(_productSettings);
        }

        public void ResumeProtection()
        {
            _taskManager.SetProfileState(ProfileName.AVP_PROFILE_REALTIMEPROTECTION, TaskRequestState.Enabled);
        }

        /// <summary>
        /// Matches by string name, converting each of the two excluded profile names with
        /// ProfileNameConverter.
        /// </summary>
        private static bool IsProfileDisabledByDefault(string profileName)
        {
            return profileName == NorveVia.Platform.NativeInterop.ProfileNameConverter.NativeNameToString(ProfileName.AVP_PROFILE_TOGGLEAPPCONTROL)
                || profileName == NorveVia.Platform.NativeInterop.ProfileNameConverter.NativeNameToString(ProfileName.AVP_PROFILE_ANTIBANNER_CONTROL);
        }

        /// <summary>
        /// A profile that is not persistent, has a non-zero ServiceId or is disabled by default
        /// ends the descent, so its whole subtree is skipped. An enabled profile adds no entry but
        /// its children are still visited; for example, an enabled parent with one disabled
        /// persistent child adds exactly one entry.
        /// </summary>
        private static void FillProfileListForEnable(ProfileEx profile, IList<CfgEx> profilesConfigurations)
        {
            if (!profile.persistent || profile.ServiceId != 0)
                return;

            if (IsProfileDisabledByDefault(profile.name))
                return;

            if (!profile.Profile1.enabled)
            {
                var cfg = new CfgEx();
                cfg.AssingProfile(profile);
                cfg.enabled = true;
                profilesConfigurations.Add(cfg);
            }

            // Each sub-profile is cast to ProfileEx so the same checks apply recursively.
            foreach (var subProfile in profile.profiles.ProfileExList0)
                FillProfileListForEnable((ProfileEx)subProfile, profilesConfigurations);
        }

        private void OnProtectionChanged()
        {
            ProtectionChanged(this, EventArgs.Empty);
        }
    }
}
