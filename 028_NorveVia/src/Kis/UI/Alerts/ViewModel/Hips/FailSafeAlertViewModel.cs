/*
 * Drives a fail-safe HIPS alert that offers no action buttons and instead lets the user reset
 * firewall settings. The constructor reads the severity once from the request parameter, and
 * Severity returns that stored value. It also builds ResetFirewallSettingsCommand, which opens the
 * reset settings wizard through the navigator. GetActionList returns nothing, so the base class's
 * action ids have no effect here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips;

/// <summary>Alert, notifying about failSafe notification. <see cref="BaseAlertViewModel.ActionIds"/> are ignored in this alert.</summary>
public sealed class FailSafeAlertViewModel : AskObjectAlertViewModelBase
{
    private readonly AlertSeverity _severity;

    /// <summary>Initializes a new instance of the <see cref="FailSafeAlertViewModel" /> class.</summary>
    public FailSafeAlertViewModel(IParameterizedAlertContext<HipsAskObjectAction> parameterizedAlertContext,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
        Func<IThreatUrlProvider> productUrlProvider,
        IPlatformViewNavigator viewNavigator,
        ThreatsOperations threatsOperations) : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, threatsOperations)
    {
        parameterizedAlertContext.ArgumentIsNotNull();
        viewNavigator.ArgumentIsNotNull();
        // Severity is computed once during construction, so later changes to the request parameter
        // do not change what Severity reports.
        _severity = parameterizedAlertContext.RequestParameter.GetAlertSeverity();
        // The lambda captures viewNavigator, so the command keeps a reference to the navigator
        // after the constructor returns.
        ResetFirewallSettingsCommand = new AlertCommand(parameterizedAlertContext, () =>
        {
            // The wizard skips its welcome page and opens with only the Firewall settings group
            // selected.
            viewNavigator.ShowResetSettingsWizard(new ResetSettingsWizardOptions { SkipWelcomePage = true, SelectedSettings = new [] { SettingsAggregatedName.Firewall } });
        });
    }

    /// <summary>Gets the alert severity.</summary>
    public override AlertSeverity Severity => _severity;

    /// <summary>Gets command, that shows reset settings wizard with firewall settings selected</summary>
    public ICommand ResetFirewallSettingsCommand { get; private set; }

    /// <inheritdoc/>
    protected override IEnumerable<ActionId> GetActionList()
    {
        // An empty sequence means the alert shows no action choices.
        return Enumerable.Empty<ActionId>();
    }
}
