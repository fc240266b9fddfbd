/*
 * Exposes the log inspector's network logon session rule to the UI as an enable flag, a start
 * time, an end time and two editable lists: trusted users and trusted IP addresses. Getters read
 * the rule held as Model, while setters and list edits write back through Configure on the shared
 * settings value. When that value changes, new list view models are built from it and swapped in
 * through InUiAsync, and then all properties are raised again. List edits reach the settings only
 * while the view model is active, between Activate and Deactivate, because the collection handlers
 * are attached only in that window.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using NorveVia.Kis.UI.CommonViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.Platform.UI.Services.Network;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
	using Settings = global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings;

	public sealed class NetworkLogonRuleSettingsViewModel : LockedPolicyBindableViewModel<NetworkLogonRule>, IActivationAware
	{
		public NetworkLogonRuleSettingsViewModel(ICommitableConfigurableValue<Settings> settings)
			: base("LogInspector")
		{
			// A null settings value fails the guard here; every setter and the change subscription
			// rely on _settings.
			_settings = Guard.EnsureArgumentIsNotNull(settings, null, "settings");
			_networkLogonRuleSettings = _settings.Value.PredefinedRules.NetworkLogonSession;
			_trustedUsersList = new TrustedUsersListViewModel(settings.Value.PredefinedRules.NetworkLogonSession.TrustedUsers.Value, settings.Value.PredefinedRules.NetworkLogonSession.LoginsOfTrustedUsers.Value, settings.Value.PredefinedRules.NetworkLogonSession.TrustedUsers.Mandatory);
			// The IP list's predicate returns whether a string parses as an IP address; the parsed
			// address itself is thrown away.
			_trustedIpsList = new EditableListBoxViewModel(settings.Value.PredefinedRules.NetworkLogonSession.TrustedIps.Value, (string ip) => IpAddressExtensions.TryParseIpAddress(ip, out IPAddress _), settings.Value.PredefinedRules.NetworkLogonSession.TrustedIps.Mandatory);
			SubscribeEvents(_settings);
			Bind("IsEnabled", (NetworkLogonRule s) => s.Enable.Value, null);
			// The times get a locked check but no value binding; their getters read Model directly
			// instead of a stored value.
			BindLockedCheck("EndTime", (NetworkLogonRule s) => s.EndTime);
			BindLockedCheck("StartTime", (NetworkLogonRule s) => s.StartTime);
		}

		public bool IsEnabled
		{
			get
			{
				return GetValue<bool>("IsEnabled");
			}
			set
			{
				// The value is stored locally for the getter, then the same value is written into
				// the settings rule.
				SetValue<bool>("IsEnabled", value, null);
				_settings.Configure(delegate(Settings s)
				{
					s.PredefinedRules.NetworkLogonSession.Enable.Value = value;
				});
			}
		}

		public TimeSpan EndTime
		{
			get
			{
				// The rule stores the time as a uint count of seconds, widened here so it is never
				// negative; for example, 3600 becomes a TimeSpan of one hour.
				return TimeSpan.FromSeconds((long)((ulong)Model.EndTime.Value));
			}
			set
			{
				_settings.Configure(delegate(Settings s)
				{
					// The cast drops fractional seconds, so 90.7 seconds is stored as 90.
					s.PredefinedRules.NetworkLogonSession.EndTime.Value = (uint)value.TotalSeconds;
				});
				// Nothing is cached for the times, so this only tells bindings to read Model
				// again.
				RaisePropertyChanged(new string[]
				{
					"EndTime"
				});
			}
		}

		public TimeSpan StartTime
		{
			get
			{
				return TimeSpan.FromSeconds((long)((ulong)Model.StartTime.Value));
			}
			set
			{
				_settings.Configure(delegate(Settings s)
				{
					s.PredefinedRules.NetworkLogonSession.StartTime.Value = (uint)value.TotalSeconds;
				});
				RaisePropertyChanged(new string[]
				{
					"StartTime"
				});
			}
		}

		public TrustedUsersListViewModel TrustedUsersList
		{
			get
			{
				return this._trustedUsersList;
			}
		}

		public EditableListBoxViewModel TrustedIpsList
		{
			get
			{
				return this._trustedIpsList;
			}
		}

		public void Activate()
		{
			// The flag is set before subscribing so that a later UpdateSettings knows it must
			// reattach handlers to the lists it swaps in.
			_isActive = true;
			SubscribeToCollectionsChanges();
		}

		public void Deactivate()
		{
			_isActive = false;
			UnsubscribeFromCollectionsChanges();
		}

		protected override NetworkLogonRule Model
		{
			get
			{
				return this._networkLogonRuleSettings;
			}
		}

		private void SubscribeEvents(ICommitableConfigurableValue<Settings> settings)
		{
			// The second delegate lets the weak wrapper detach itself from ValueChanged.
			settings.ValueChanged += WeakEventHandler.Wrap<Action<Settings, Settings>>(delegate(Settings oldValue, Settings newValue)
			{
				this.OnSettingsChanged(oldValue, newValue);
			}, delegate(Action<Settings, Settings> eh)
			{
				settings.ValueChanged -= eh;
			});
		}

		private void OnSettingsChanged(Settings oldValue, Settings newValue)
		{
			UpdateSettings(_settings);
		}

		private void UpdateSettings(ICommitableConfigurableValue<Settings> settings)
		{
			// Both lists are built from the new settings before the UI-thread step; only the field
			// swap and the notifications run inside InUiAsync.
			TrustedUsersListViewModel trustedUsersList = new TrustedUsersListViewModel(settings.Value.PredefinedRules.NetworkLogonSession.TrustedUsers.Value, settings.Value.PredefinedRules.NetworkLogonSession.LoginsOfTrustedUsers.Value, settings.Value.PredefinedRules.NetworkLogonSession.TrustedUsers.Mandatory);
			EditableListBoxViewModel trustedIpsList = new EditableListBoxViewModel(settings.Value.PredefinedRules.NetworkLogonSession.TrustedIps.Value, (string ip) => IpAddressExtensions.TryParseIpAddress(ip, out IPAddress _), settings.Value.PredefinedRules.NetworkLogonSession.TrustedIps.Mandatory);
			InUiAsync(delegate()
			{
				// Handlers leave the old lists before the fields are replaced; otherwise they
				// would stay attached to lists that are no longer shown.
				UnsubscribeFromCollectionsChanges();
				this._networkLogonRuleSettings = this._settings.Value.PredefinedRules.NetworkLogonSession;
				this._trustedUsersList = trustedUsersList;
				this._trustedIpsList = trustedIpsList;
				// When the view model is inactive, the new lists stay unsubscribed until Activate
				// is called.
				if (_isActive)
				{
					SubscribeToCollectionsChanges();
				}
				RaiseAllPropertiesChanged();
			}, null, null, null);
		}

		private void SubscribeToCollectionsChanges()
		{
			_trustedUsersList.Items.CollectionChanged += TrustedUsersListChangedHandler;
			_trustedIpsList.Items.CollectionChanged += TrustedIpsListChangedHandler;
		}

		private void UnsubscribeFromCollectionsChanges()
		{
			_trustedUsersList.Items.CollectionChanged -= TrustedUsersListChangedHandler;
			_trustedIpsList.Items.CollectionChanged -= TrustedIpsListChangedHandler;
		}

		/// <summary>
		/// Adds must be local users and are stored by SID in TrustedUsers. Removes go by source: a
		/// local user is removed by SID from TrustedUsers, and a policy principal is removed by
		/// name from LoginsOfTrustedUsers. Other collection actions are ignored.
		/// </summary>
		private void TrustedUsersListChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				foreach (PrincipalViewModel itemToAdd in e.NewItems.Cast<PrincipalViewModel>())
				{
					Guard.Assert(itemToAdd.PrincipalSource == PrincipalSourceType.LocalUser, "We can't add ksc policy users in local GUI", "itemToAdd.PrincipalSource is PrincipalSourceType.LocalUser");
					Guard.IsNotNull<string>(itemToAdd.PrincipalSid, null, "itemToAdd.PrincipalSid");
					this._settings.Configure(delegate(Settings s)
					{
						s.PredefinedRules.NetworkLogonSession.TrustedUsers.Value.Add(itemToAdd.PrincipalSid);
					});
				}
			}
			if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				foreach (PrincipalViewModel itemToRemove in e.OldItems.Cast<PrincipalViewModel>())
				{
					// A removed principal whose source is neither a local user nor the policy
					// changes nothing.
					if (itemToRemove.PrincipalSource == PrincipalSourceType.LocalUser)
					{
						Guard.IsNotNull<string>(itemToRemove.PrincipalSid, null, "itemToRemove.PrincipalSid");
						this._settings.Configure(delegate(Settings s)
						{
							s.PredefinedRules.NetworkLogonSession.TrustedUsers.Value.Remove(itemToRemove.PrincipalSid);
						});
					}
					else if (itemToRemove.PrincipalSource == PrincipalSourceType.KscPolicy)
					{
						Guard.IsNotNull<string>(itemToRemove.PrincipalName, null, "itemToRemove.PrincipalName");
						this._settings.Configure(delegate(Settings s)
						{
							s.PredefinedRules.NetworkLogonSession.LoginsOfTrustedUsers.Value.Remove(itemToRemove.PrincipalName);
						});
					}
				}
			}
		}

		private void TrustedIpsListChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
		{
			string itemToAdd;
			if (e.Action == NotifyCollectionChangedAction.Add && (itemToAdd = (e.NewItems[0] as string)) != null)
			{
				this._settings.Configure(delegate(Settings s)
				{
					s.PredefinedRules.NetworkLogonSession.TrustedIps.Value.Add(itemToAdd);
				});
			}
			string itemToRemove;
			// A removal works the same way: only the first old item is used, and only when it is a
			// string.
			if (e.Action == NotifyCollectionChangedAction.Remove && (itemToRemove = (e.OldItems[0] as string)) != null)
			{
				this._settings.Configure(delegate(Settings s)
				{
					s.PredefinedRules.NetworkLogonSession.TrustedIps.Value.Remove(itemToRemove);
				});
			}
		}

		private readonly ICommitableConfigurableValue<Settings> _settings;

		/// <summary>
		/// This field is replaced on each settings change and is what Model returns.
		/// </summary>
		private NetworkLogonRule _networkLogonRuleSettings;

		private TrustedUsersListViewModel _trustedUsersList;

		private EditableListBoxViewModel _trustedIpsList;

		/// <summary>
		/// True between Activate and Deactivate; UpdateSettings checks it before resubscribing.
		/// </summary>
		private bool _isActive;
	}
}
