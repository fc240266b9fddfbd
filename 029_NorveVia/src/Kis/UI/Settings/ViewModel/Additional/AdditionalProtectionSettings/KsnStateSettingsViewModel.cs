/*
 * Settings view model for the KSN state switch. It wraps one of two feedback view models, chosen
 * once in the constructor from the agreement controller's GDPR flag. IsEnabled reads and writes
 * through two delegates bound to the chosen model. Change events from that model and from the
 * controller are turned into IsEnabled and HasUncommitedChanges notifications. Commit first
 * applies pending agreement acceptance through the controller and stops if that fails, then
 * commits the feedback model; Discard reverts both.
 */
using System;
using System.ComponentModel;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Additional.AdditionalProtectionSettings;

public sealed class KsnStateSettingsViewModel : BaseViewModel, IActivationAware, ICommitableSettingsViewModel, IMainWindowVisualStateAware
{
	private readonly AgreementSettingsController _agreementSettingsController;

	private readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;

	/// <summary>
	/// Set once in the constructor to read the enable flag from whichever feedback model was
	/// chosen. IsEnabled has no storage of its own.
	/// </summary>
	private readonly Func<bool> _enableStateAccessor;

	private readonly Action<bool> _enableStateModifier;

	public KsnStateSettingsViewModel(Func<AgreementSettingsController, FeedbackSettingsPageViewModel> feedbackViewModelFactory, Func<AgreementSettingsController, GdprFeedbackSettingsPageViewModel> gdprFeedbackViewModelFactory, Lazy<ISettingsSavedNotifier> settingsSavedNotifier, AgreementSettingsController agreementSettingsController)
	{
		Guard.ArgumentIsNotNull(feedbackViewModelFactory, null, "feedbackViewModelFactory");
		Guard.ArgumentIsNotNull(gdprFeedbackViewModelFactory, null, "gdprFeedbackViewModelFactory");
		Guard.ArgumentIsNotNull(settingsSavedNotifier, null, "settingsSavedNotifier");
		Guard.ArgumentIsNotNull(agreementSettingsController, null, "agreementSettingsController");
		_agreementSettingsController = agreementSettingsController;
		_settingsSavedNotifier = settingsSavedNotifier;
		// IsGdprRegion reads _agreementSettingsController, so the field must be assigned above
		// this check.
		if (IsGdprRegion)
		{
			GdprFeedbackSettingsPageViewModel gdprFeedbackViewModel = gdprFeedbackViewModelFactory(_agreementSettingsController);
			FeedbackSettingsViewModel = gdprFeedbackViewModel;
			// Including string.Empty in the name list means a change event with an empty name also
			// matches, which is the usual signal that all properties changed.
			PropertyChangedEventHandler agreementHandler = FilteredHandler(delegate
			{
				RaiseIsEnabledPropertyChanged();
			}, "IsEnable", string.Empty);
			// The handler below reassigns this captured local, so each later replacement
			// unsubscribes from the agreement that is actually being listened to.
			var subscribedAgreement = gdprFeedbackViewModel.KsnAgreement;
			subscribedAgreement.PropertyChanged += agreementHandler;
			// When KsnAgreement is replaced, the handler moves from the old agreement to the new
			// one and raises IsEnabled, because the flag now comes from a different object.
			gdprFeedbackViewModel.PropertyChanged += FilteredHandler(delegate
			{
				subscribedAgreement.PropertyChanged -= agreementHandler;
				subscribedAgreement = gdprFeedbackViewModel.KsnAgreement;
				subscribedAgreement.PropertyChanged += agreementHandler;
				RaiseIsEnabledPropertyChanged();
			}, "KsnAgreement", string.Empty);
			// Reads KsnAgreement on every call, so it follows the current agreement after a
			// replacement.
			_enableStateAccessor = () => gdprFeedbackViewModel.KsnAgreement.IsEnable;
			_enableStateModifier = delegate(bool value)
			{
				gdprFeedbackViewModel.KsnAgreement.IsEnable = value;
			};
		}
		else
		{
			FeedbackSettingsPageViewModel feedbackViewModel = feedbackViewModelFactory(_agreementSettingsController);
			FeedbackSettingsViewModel = feedbackViewModel;
			feedbackViewModel.PropertyChanged += FilteredHandler(delegate
			{
				RaiseIsEnabledPropertyChanged();
			}, "IsKsnEnabled", string.Empty);
			_enableStateAccessor = () => feedbackViewModel.IsKsnEnabled;
			_enableStateModifier = delegate(bool value)
			{
				feedbackViewModel.IsKsnEnabled = value;
			};
		}
		// Controller-level changes can alter both the pending-changes flag and the enable state,
		// so both are raised again.
		_agreementSettingsController.HasChangesChanged += delegate
		{
			RaisePropertyChanged("HasUncommitedChanges");
			RaisePropertyChanged("IsEnabled");
		};
	}

	/// <summary>
	/// Does nothing when the feedback model does not implement IActivationAware.
	/// </summary>
	public void Activate()
	{
		(FeedbackSettingsViewModel as IActivationAware)?.Activate();
	}

	public void Deactivate()
	{
		(FeedbackSettingsViewModel as IActivationAware)?.Deactivate();
	}

	public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
	{
		return new MainWindowVisualStateConfiguration(new MainWindowVisualState?(MainWindowVisualState.SettingsPageAdditionalProtectionKsnState), this);
	}

	public FeedbackSettingsBasePageViewModel FeedbackSettingsViewModel { get; private set; }

	/// <summary>
	/// True when either the agreement controller or the feedback model has pending edits.
	/// SaveInProgress below combines the two in the same way.
	/// </summary>
	public bool HasUncommitedChanges => _agreementSettingsController.HasChanges || FeedbackSettingsViewModel.HasUncommitedChanges;

	public bool SaveInProgress => _agreementSettingsController.SaveInProgress || FeedbackSettingsViewModel.SaveInProgress;

	public bool IsGdprRegion => _agreementSettingsController.IsGdprRegion;

	public bool IsEnabled
	{
		get
		{
			return _enableStateAccessor();
		}
		set
		{
			_enableStateModifier(value);
		}
	}

	public void Commit()
	{
		if (_agreementSettingsController.HasChanges)
		{
			// Any result other than 0 ends the commit here: the saved notifier is not called, the
			// feedback model is not committed and no property changes are raised.
			if (_agreementSettingsController.ApplyAgreementsAcceptance() != 0)
			{
				return;
			}
			// Lazy defers creating the notifier until the first successful agreement save.
			_settingsSavedNotifier.Value.NotifySettingsSaved();
		}
		// Runs even when the controller had no changes, so edits made only in the feedback model
		// are still committed.
		FeedbackSettingsViewModel.Commit();
		base.RaiseAllPropertiesChanged();
	}

	public void Discard()
	{
		// Reverts the agreement state before the feedback model, so both return to their saved
		// values, and then all bindings refresh.
		_agreementSettingsController.RevertChanges();
		FeedbackSettingsViewModel.Discard();
		base.RaiseAllPropertiesChanged();
	}

	/// <summary>
	/// Builds a handler that runs action at most once per event when the event's name equals one of
	/// propertyNames; a null name matches none. Example: with ("IsKsnEnabled", string.Empty),
	/// events named "IsKsnEnabled" or "" run action and "Other" does not, while break prevents a
	/// second call if a name is listed twice.
	/// </summary>
	private PropertyChangedEventHandler FilteredHandler(Action action, params string[] propertyNames)
	{
		return delegate(object _, PropertyChangedEventArgs e)
		{
			foreach (string propertyName in propertyNames)
			{
				if (propertyName == e.PropertyName)
				{
					action();
					break;
				}
			}
		};
	}

	private void RaiseIsEnabledPropertyChanged()
	{
		RaisePropertyChanged("IsEnabled");
	}
}
