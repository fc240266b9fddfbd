/*
 * Presents hypervisor, secure data input, password control and account protection options for
 * binding, and holds edits until Commit or Discard. Bindable properties read and write through
 * GetValue/SetValue. Availability flags guard both getter and setter, so a feature that is
 * unavailable reads as a default and ignores writes. HasUncommitedChanges and SaveInProgress
 * combine the state of each controller and treat null controllers as idle. Commit adds only the
 * controllers of available features to one aggregate builder and applies them together, sending a
 * cancellation to Discard. Discard reverts every controller and rebuilds the password categories.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.UI.HypervisorSupport.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Additional.PasswordControl;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.PasswordControl;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase;
using NorveVia.Platform.NativeInterop.Eka.Bl.CredentialsProtection;
using NorveVia.Platform.NativeInterop.Eka.Bl.PasswordPolicyCheck;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.Credentials;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.HvmMonitorTask;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.SafeMoney.Settings;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Settings.ViewModel.Additional
{
	public sealed class AdditionalSettingsViewModel : MultiBindableViewModel, IDefferedChangesViewModel, ICommitableViewModel
	{
		public bool IsZennonixFs { get; }

		private readonly PasswordPolicySettings _passwordPolicySettingsController;

		private readonly PasswordControlSettingsController _passwordSettingsController;

		private readonly CreatePasswordControlSettings _createPasswordSettingsController;

		/// <summary>
		/// Local copy of the weak-password toggle, kept apart from
		/// _createPasswordSettingsController.Enabled; Commit writes it back and
		/// HasUncommitedChanges compares the two.
		/// </summary>
		private bool _isCreateWeakPasswordControlEnabled;

		private readonly PragueProfileSettings<BLSettings> _productSettingsController;

		private readonly EkaServiceManagerSettingsBase<NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings> _secureInputSettingsController;

		private readonly ICommitableConfigurableValue<UserSettings> _secureInputUserSettings;

		private readonly SafeBankingSettings _safeMoneySettingsController;

		private readonly ICommitableConfigurableValue<UserTaskSettings> _safeMoneyUserSettings;

		private readonly BootHypervisorSettings _bootHypervisorSettingsController;

		private readonly WebsiteCategoryId[] _visibleCategories;

		private readonly ISettingsApplier _settingsApplier;

		public bool IsSecureDataInputAvailable { get; }

		public bool IsVirtualKeyboardAvailable { get; }

		public bool IsVirtualKeyboardOrSecureDataInputAvailable =>
			IsSecureDataInputAvailable || IsVirtualKeyboardAvailable;

		public bool IsPasswordControlAvailable { get; }

		public bool IsHypervisorEnabled
		{
			get { return GetValue<bool>("IsHypervisorEnabled"); }
			set { SetValue("IsHypervisorEnabled", value); }
		}

		public bool IsBootTimeHypervisorEnabled
		{
			get { return GetValue<bool>("IsBootTimeHypervisorEnabled"); }
			set { SetValue("IsBootTimeHypervisorEnabled", value); }
		}

		public bool CanEnableHypervisor { get; }

		public bool CanEnableBootHypervisor { get; }

		/// <summary>
		/// Built only from get-only flags, so its value is fixed once construction ends.
		/// </summary>
		public bool AreAllfeaturesUnavailable =>
			!CanEnableHypervisor
			&& !IsSecureDataInputAvailable
			&& !IsPasswordControlAvailable
			&& !HasAccountProtection;


		public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

		public HypervisorSupportType HypervisorSupport { get; }

		public bool IsDuplicatePasswordControlEnabled
		{
			// Reads false whenever password control is unavailable, whatever value is stored; the
			// setter drops writes in that case.
			get { return IsPasswordControlAvailable && GetValue<bool>("IsDuplicatePasswordControlEnabled"); }
			set
			{
				if (IsPasswordControlAvailable)
				{
					SetValue("IsDuplicatePasswordControlEnabled", value);
				}
			}
		}

		public bool IsCreateWeakPasswordControlEnabled
		{
			get => _isCreateWeakPasswordControlEnabled;
			set
			{
				// The interpolation reads the property before the field is assigned, so the log
				// shows the old value and then the new one.
				Tracer.TraceInformation(
					$"PasswordControl: IsCreatePasswordControlEnabled = {IsCreateWeakPasswordControlEnabled} -> {value}");
				_isCreateWeakPasswordControlEnabled = value;
				// The local RaisePropertyChanged overload also notifies HasUncommitedChanges,
				// because this toggle feeds that comparison.
				RaisePropertyChanged("IsCreateWeakPasswordControlEnabled");
				RaiseHasUncommitedChanges();
			}
		}

		public bool HasAccountProtection { get; }

		/// <summary>
		/// A new collection of all enum members is built on every read.
		/// </summary>
		public ObservableCollection<DeprecatedPasswordPeriod> AllPeriods =>
			new ObservableCollection<DeprecatedPasswordPeriod>(EnumOperations.GetMembers<DeprecatedPasswordPeriod>());

		public bool ShouldWarnPasswordExpired
		{
			get { return HasAccountProtection && GetValue<bool>("ShouldWarnPasswordExpired"); }
			set
			{
				if (HasAccountProtection)
				{
					SetValue("ShouldWarnPasswordExpired", value);
				}
			}
		}

		public DeprecatedPasswordPeriod WarnPasswordExpiredPeriod
		{
			get
			{
				// Without account protection the period reads as Year, and MinPasswordLength below
				// reads as 0.
				return HasAccountProtection
					? GetValue<DeprecatedPasswordPeriod>("WarnPasswordExpiredPeriod")
					: DeprecatedPasswordPeriod.Year;
			}
			set
			{
				if (HasAccountProtection)
				{
					SetValue("WarnPasswordExpiredPeriod", value);
				}
			}
		}

		public DeprecatedPasswordPeriod PromptChangePasswordPeriod
		{
			get
			{
				return HasAccountProtection
					? GetValue<DeprecatedPasswordPeriod>("PromptChangePasswordPeriod")
					: DeprecatedPasswordPeriod.Year;
			}
			set
			{
				if (HasAccountProtection)
				{
					SetValue("PromptChangePasswordPeriod", value);
				}
			}
		}

		public bool ShouldWarnPasswordWeak
		{
			get { return HasAccountProtection && GetValue<bool>("ShouldWarnPasswordWeak"); }
			set
			{
				if (HasAccountProtection)
				{
					SetValue("ShouldWarnPasswordWeak", value);
				}
			}
		}

		public byte MinPasswordLength
		{
			get { return HasAccountProtection ? GetValue<byte>("MinPasswordLength") : default(byte); }
			set
			{
				if (HasAccountProtection)
				{
					SetValue("MinPasswordLength", value);
				}
			}
		}

		public bool IsVirtualKeyboardEnabled
		{
			get { return IsSecureDataInputAvailable && GetValue<bool>("IsVirtualKeyboardEnabled"); }
			set
			{
				if (IsSecureDataInputAvailable)
				{
					SetValue("IsVirtualKeyboardEnabled", value);
				}
			}
		}

		public bool IsSecureKeyboardEnabled
		{
			get { return IsSecureDataInputAvailable && GetValue<bool>("IsSecureKeyboardEnabled"); }
			set
			{
				if (IsSecureDataInputAvailable)
				{
					SetValue("IsSecureKeyboardEnabled", value);
				}
			}
		}

		public bool IsShortcutEnabled
		{
			get { return GetValue<bool>("IsShortcutEnabled"); }
			set { SetValue("IsShortcutEnabled", value); }
		}

		public ItemsCollection<PasswordControlWebsiteCategory> WebsiteCategories { get; }

		public bool HasNoSettings =>
			!CanEnableHypervisor
			&& !IsSecureDataInputAvailable
			&& !IsPasswordControlAvailable
			&& !HasAccountProtection;

		public ICommand ClearCredentialsCommand { get; }

		public ICommand HypervisorLinkCommand { get; }

		public ICommand LearnMoreCommand { get; }

		public ConfirmationRequest ClearCredentialsInteractionRequest { get; }

		public SecureKeyboardCategoriesSettingsViewModel SecureKeyboardCategoriesSettingsViewModel { get; }

		public VirtualKeyboardCategoriesSettingsViewModel VirtualKeyboardCategoriesSettingsViewModel { get; }

		public bool HasUncommitedChanges
		{
			get
			{
				// Comparing with != true lets a null controller count as unchanged. HasChanges is
				// read directly only on the product and boot hypervisor controllers.
				if (_passwordSettingsController?.HasChanges != true
				    && _productSettingsController.HasChanges != true
				    && _secureInputUserSettings?.HasChanges != true
				    && _secureInputSettingsController?.HasChanges != true
				    && _passwordPolicySettingsController?.HasChanges != true
				    && _safeMoneyUserSettings?.HasChanges != true
				    && _safeMoneySettingsController?.HasChanges != true
				    && !_bootHypervisorSettingsController.HasChanges
				)
				{
					// When every controller is clean, only the weak-password toggle can report a
					// change. For example, password control available, toggle true and stored
					// Enabled false gives true.
					return (IsPasswordControlAvailable &&
					        IsCreateWeakPasswordControlEnabled !=
					        _createPasswordSettingsController.Enabled);
				}

				return true;
			}
		}

		public bool SaveInProgress
		{
			get
			{
				// True as soon as any controller reports a save; the two user-settings values are
				// not checked here.
				if (_passwordSettingsController?.SaveInProgress != true
				    && _productSettingsController.SaveInProgress != true
				    && _secureInputSettingsController?.SaveInProgress != true
				    && _passwordPolicySettingsController?.SaveInProgress != true
				    && _safeMoneySettingsController?.SaveInProgress != true
				    && !_bootHypervisorSettingsController.SaveInProgress
				)
				{
					return false;
				}

				return true;
			}
		}

		protected override ComponentTracer Tracer { get; }

		public void Commit()
		{
			var builder = _settingsApplier.MakeAggregateBuilder();

			if (HasAccountProtection)
			{
				builder.AddSettings(_passwordPolicySettingsController);
			}
			if (IsPasswordControlAvailable)
			{
				builder.AddSettings(_passwordSettingsController);
				// The toggle is copied into the controller before it is added, so the applied
				// settings carry the user's choice.
				_createPasswordSettingsController.Enabled = IsCreateWeakPasswordControlEnabled;
				builder.AddSettings(_createPasswordSettingsController);
			}
			if (IsSecureDataInputAvailable)
			{
				// User settings values are committed directly rather than through the builder,
				// ahead of their controllers joining the aggregate.
				_secureInputUserSettings.Commit();
				builder.AddSettings(_secureInputSettingsController);
				_safeMoneyUserSettings.Commit();
				builder.AddSettings(_safeMoneySettingsController);
			}
			// Product and boot hypervisor settings are always applied. If the apply is cancelled,
			// Discard reverts every staged edit.
			builder.AddSettings(_productSettingsController)
				.AddSettings(_bootHypervisorSettingsController)
				.OnSettingsCancelled(Discard)
				.Build()
				.ApplySettings();

			RaiseAllPropertiesChanged();
		}

		public void Discard()
		{
			_passwordPolicySettingsController?.RevertChanges();
			_passwordSettingsController?.RevertChanges();
			_secureInputUserSettings?.Discard();
			_secureInputSettingsController?.RevertChanges();
			_safeMoneyUserSettings?.Discard();
			_safeMoneySettingsController?.RevertChanges();
			_productSettingsController.RevertChanges();
			_bootHypervisorSettingsController.RevertChanges();
			// Resets the weak-password toggle from the controller and rebuilds the category list
			// from the reverted settings.
			ReloadPasswordSettings();
			RaiseAllPropertiesChanged();
		}

		/// <summary>
		/// Sends the single name to the base as an array. Any name other than empty or
		/// HasUncommitedChanges also raises HasUncommitedChanges; excluding that name stops
		/// RaiseHasUncommitedChanges from calling itself without end.
		/// </summary>
		protected void RaisePropertyChanged(string propertyName)
		{
			base.RaisePropertyChanged(new[] { propertyName });
			if (propertyName != string.Empty && !(propertyName == "HasUncommitedChanges"))
			{
				RaiseHasUncommitedChanges();
			}
		}

		private void InitializeSettings<TSettings>(ISettings<TSettings> settings, Action onChanged)
		{
			// Both guards throw on null before the settings object is touched.
			Guard.ArgumentIsNotNull(settings, null, "settings");
			Guard.ArgumentIsNotNull(onChanged, null, "onChanged");
			// Switches the settings to bulk apply, sends Changed to the callback, and forwards
			// HasChangesChanged when the settings support deferred changes.
			settings.IsBulkApply = true;
			settings.Changed += delegate { onChanged(); };
			if (settings is IDeferredChanges s)
			{
				s.HasChangesChanged += delegate { RaiseHasUncommitedChanges(); };
			}
		}

		/// <summary>
		/// Raises notifications only; bindings then read the values again.
		/// </summary>
		private void ReloadSecureInputSettings()
		{
			RaisePropertyChanged("IsVirtualKeyboardEnabled");
			RaisePropertyChanged("IsSecureKeyboardEnabled");
			RaisePropertyChanged("HasNoSettings");
		}

		private void ReloadPasswordSettings()
		{
			// Runs only when password control is available and its controller exists; otherwise it
			// just raises all properties.
			if (IsPasswordControlAvailable && _passwordSettingsController != null)
			{
				IsCreateWeakPasswordControlEnabled = _createPasswordSettingsController.Enabled;
				PasswordControlSettings settings = _passwordSettingsController.GetSettings();
				IList<CategorySettings> categories = settings.DuplicatePasswordCategorySettings;
				WebsiteCategories.Clear();
				// Rebuilt in _visibleCategories order, skipping ids missing from the settings. For
				// visible [A, B, C] with settings holding C and A, the list becomes A, C.
				WebsiteCategories.AddRange(_visibleCategories.
						Select(visibleCategory => categories.FirstOrDefault(c => c.CategoryId == (uint)visibleCategory))
					.Where(c => c != null)
					.Select(c => MakeWebsiteCategory(c.CategoryId)));
			}
			RaiseAllPropertiesChanged();
		}

		private PasswordControlWebsiteCategory MakeWebsiteCategory(uint categoryId)
		{
			// The item looks its category up by id on every read and write, so it follows the
			// controller's current settings instead of a held reference.
			return new PasswordControlWebsiteCategory(categoryId,
				() => GetCategory(_passwordSettingsController.GetSettings(), categoryId).Protect,
				enabled => _passwordSettingsController.Apply(s => GetCategory(s, categoryId).Protect = enabled));
		}

		/// <summary>
		/// First throws if the id is absent; ids come from the settings read at reload, so they
		/// match unless the category list changes.
		/// </summary>
		private static CategorySettings GetCategory(PasswordControlSettings settings, uint categoryId) =>
			Guard.EnsureArgumentIsNotNull(settings, null, "settings").DuplicatePasswordCategorySettings.First(
				c => c.CategoryId == categoryId);

		/// <summary>
		/// Raises notifications for the product-backed properties so bindings read them again.
		/// </summary>
		private void ReloadProductSettings()
		{
			RaisePropertyChanged("IsShortcutEnabled");
			RaisePropertyChanged("IsHypervisorEnabled");
			RaisePropertyChanged("HasNoSettings");
		}

		private void ClearCredentials(Func<ICredentialsDataCleaner> credentialsDataCleaner)
		{
			// The cleaner is taken from the factory only inside the callback given to the
			// confirmation request, then run asynchronously on the UI with the current process id.
			ClearCredentialsInteractionRequest.Raise(delegate
			{
				InUiAsync(delegate
				{
					Tracer.TraceInformation("PasswordControl: clear credentials data");
					credentialsDataCleaner.Invoke().ClearCredentialsData(Environment.ProcessId);
				});
			});
		}


		private void RaiseHasUncommitedChanges() => RaisePropertyChanged("HasUncommitedChanges");

		private IPropertyBinder<TSettings> RegisterSettingsModel<TSettings>(ISettings<TSettings> settings)
		{
			// Registers a model whose reads come from settings.GetSettings and whose writes go
			// through settings.Apply, and returns its binder.
			return RegisterModel(() => settings.GetSettings(), change => settings.Apply(change));
		}
	}
}
