/*
 * Creates delegate and relay commands for rule editing, each of which can execute only while
 * CanChangeRules is true, and keeps every created command so its can-execute state can be
 * re-raised. CanChangeRules starts true and is recomputed from the application control policy only
 * for the SecurityPlus product type. When application control is available, a settings-change
 * subscription recomputes the flag and then raises CanExecuteChanged on all stored commands on the
 * UI thread.
 */
using System;
using System.Collections.Generic;

using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Enums.AppCtrl.facade.product.ui;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.NetworkMonitor.Service;

public sealed class NetworkMonitorCommandProvider
{
	private readonly ApplicationControlFacadeSettings _applicationControlSettingsController;
	private readonly PragueProfileSettings<CHipsSettings> _applicationControlSettings;
	private readonly ProductType _productType;
	private static readonly ComponentTracer Tracer = ComponentTracer.Get(nameof(NetworkMonitor));

	/// <summary>
	/// Stays true for any product type other than SecurityPlus, because UpdateCanChangeRules
	/// returns before touching it.
	/// </summary>
	public bool CanChangeRules { get; private set; } = true;

	private readonly List<DelegateCommand> _ruleCommands = [];
	private readonly List<RelayCommand> _ruleRelayCommands = [];

	public NetworkMonitorCommandProvider(
		ProtectionComponentInfoProvider protectionComponentInfoProvider,
		IPlatformSettingsManager settingsManager,
		ProductType productType)
	{
		Guard.ArgumentIsNotNull(protectionComponentInfoProvider);
		Guard.ArgumentIsNotNull(settingsManager);

		_productType = productType;

		_applicationControlSettingsController = settingsManager.ApplicationControlSettingsOverFacade;

		// Without application control, the settings field stays null and no change notifications
		// arrive, so the flag keeps the value computed at the end of the constructor.
		if (protectionComponentInfoProvider.IsAvailable(ProtectionComponentType.ApplicationControl))
		{
			_applicationControlSettings =
				settingsManager.ApplicationControlSettings;
			Subscribe(_applicationControlSettings);
		}

		UpdateCanChangeRules();
	}

	public DelegateCommand CreateRuleCommand(Action executeAction)
	{
		return CreateRuleCommand(executeAction, () => true);
	}

	public DelegateCommand CreateRuleCommand(Action executeAction, Func<bool> canExecute)
	{
		// The flag is read on every can-execute query, so a later policy change takes effect once
		// RaiseCanExecuteChanged is called. The command is stored for that purpose, and the lists
		// only grow.
		DelegateCommand command = new DelegateCommand(executeAction, () => CanChangeRules && canExecute());
		_ruleCommands.Add(command);

		return command;
	}

	public RelayCommand CreateRelayRuleCommand(Action executeAction, Func<bool> canExecute)
	{
		RelayCommand relayCommand = new RelayCommand(executeAction, () => CanChangeRules && canExecute());
		_ruleRelayCommands.Add(relayCommand);

		return relayCommand;
	}

	private void Subscribe(PragueProfileSettings<CHipsSettings> applicationControlSettings)
	{
		applicationControlSettings.Changed += WeakEventHandler.Wrap(OnHipsSettingsChanged, eh => applicationControlSettings.Changed -= eh);
	}

	private void OnHipsSettingsChanged(object? sender, EventArgs e)
	{
		Tracer.TraceInformation("Network Activity: Hips settings changed");
		UpdateCanChangeRules();

		// The flag has already been updated on the event's thread, so the re-query raised on the
		// UI thread sees the new value.
		Executers.InUiAsync(() =>
		{
			foreach (DelegateCommand command in _ruleCommands)
			{
				command.RaiseCanExecuteChanged();
			}

			foreach (RelayCommand relayCommand in _ruleRelayCommands)
			{
				relayCommand.RaiseCanExecuteChanged();
			}
		});
	}

	private void UpdateCanChangeRules()
	{
		if (_productType != ProductType.SecurityPlus)
			return;

		HipsFacadePolicy policy = _applicationControlSettingsController.GetPolicyMandatoriedFields();
		Tracer.TraceInformation($"ApplicationControl rules policy: {(UInt32)policy}");
		// Example: a policy containing F_RULES_BLOCKED_SUBSET gives false, which disables every
		// command made here whatever its own predicate returns.
		CanChangeRules = !policy.HasFlag(HipsFacadePolicy.F_RULES_BLOCKED_SUBSET);
		Tracer.TraceInformation($"Network Activity: CanChangeRules - {CanChangeRules}");
	}
}
