using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel.Additional.AdditionalProtectionSettings;

/// <summary>
/// Asks the user to join the reputation network. Accepting either records the KSN agreement in
/// the settings controller (applied with the settings page) or, with ApplyImmediately, sets it in
/// the agreements manager at once; then Callback runs and the window closes.
/// </summary>
public sealed class FeedbackConfirmationViewModel : BaseViewModel
{
	private readonly AgreementsManager _agreementsManager;

	private readonly AgreementSettingsController _agreementSettingsController;

	private FeedbackConfirmationState _state;

	private bool _closeFlag;

	public FeedbackConfirmationViewModel(AgreementsManager agreementsManager, AgreementSettingsController agreementSettingsController)
	{
		Guard.ArgumentIsNotNull(agreementsManager, null, "agreementsManager");
		Guard.ArgumentIsNotNull(agreementSettingsController, null, "agreementSettingsController");
		_agreementsManager = agreementsManager;
		_agreementSettingsController = agreementSettingsController;
		AcceptCommand = new DelegateCommand(Accept);
		CancelCommand = new DelegateCommand(() => CloseFlag = true);
		ShowKsnAgreementCommand = new DelegateCommand(() => State = FeedbackConfirmationState.ShowKsnAgreement);
		BackCommand = new DelegateCommand(() => State = FeedbackConfirmationState.Default);
	}

	public Action Callback { get; set; }

	public bool ApplyImmediately { get; set; }

	public ICommand AcceptCommand { get; }

	public ICommand CancelCommand { get; }

	public ICommand ShowKsnAgreementCommand { get; }

	public ICommand BackCommand { get; }

	public string KsnAgreementText => _agreementsManager.GetAgreementText(AgreementType.Ksn);

	public FeedbackConfirmationState State
	{
		get => _state;
		private set
		{
			_state = value;
			RaisePropertyChanged(nameof(State));
		}
	}

	public bool CloseFlag
	{
		get => _closeFlag;
		private set
		{
			_closeFlag = value;
			RaisePropertyChanged(nameof(CloseFlag));
		}
	}

	private void Accept()
	{
		if (ApplyImmediately)
		{
			_agreementsManager.SetAcceptance(AgreementType.Ksn, true);
		}
		else
		{
			_agreementSettingsController.ModifyAgreement(AgreementType.Ksn, true);
		}
		Callback?.Invoke();
		CloseFlag = true;
	}
}
