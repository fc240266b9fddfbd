/*
 * Builds the view model for one wireless network's weak security settings. The constructor checks
 * its inputs and derives a state from the base-class flags and the active count. It then maps that
 * state to an ordered list of actions and turns each into a command through the commands provider,
 * dropping any action whose condition fails. The first remaining command becomes the main action
 * and the rest fill a drop-down. The two statistics interfaces enrich click events and technical
 * ids, but only for commands that belong to this list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services.Hdp;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Entities;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel;

[UiEventStatistics]
public sealed class WirelessNetworkWeakSettingsViewModel : BaseNetworkWeakSettingsViewModel,
    ICommandTechnicalIdModifier,
    IUiEventModifierForCommandClick
{
    /// <summary>
    /// Actions the view can offer; where each one appears on screen depends on its position in the
    /// state-to-actions map.
    /// </summary>
    public enum Action
    {
        LearnMore,
        Ignore,
        IgnoreAll,
        ShowWeakSettingsNotifications,
        ShowIgnoredWeakSettingsNotifications,
        ShowMainRouterAdminPage
    }

    /// <summary>
    /// Pairs an action with its built command and a back-reference to the owning view model, which
    /// is exposed to statistics through ViewModel.
    /// </summary>
    public struct WirelessWeakSettingCommandDescriptor : IStatisticsViewModelProvider
    {
        public Action ActionId { get; internal set; }
        public ICommand Command { get; internal set; }
        public WirelessNetworkWeakSettingsViewModel WirelessNetworkWeakSettingsSource { get; internal set; }
        public object ViewModel => WirelessNetworkWeakSettingsSource;

        /// <summary>
        /// Yields the bare action name, which ActionsList.ToString uses when it prints its
        /// descriptors.
        /// </summary>
        public override string ToString() => ActionId.ToString();
    }

    /// <summary>
    /// Order within each array matters, because the first action whose command survives becomes the
    /// main action. For example, in SingleWeakSetting with no router admin page action, LearnMore
    /// becomes main. AllOk has no entry, so it gets an empty list.
    /// </summary>
    private readonly Dictionary<WeakSettingsState, Action[]> _stateToActionsMap = new()
    {
        {
            WeakSettingsState.SingleWeakSetting,
            new[]
            {
                Action.ShowMainRouterAdminPage, Action.LearnMore, Action.Ignore,
                Action.ShowIgnoredWeakSettingsNotifications
            }
        },
        {
            WeakSettingsState.SeveralWeakSettings,
            new[]
            {
                Action.ShowWeakSettingsNotifications, Action.IgnoreAll, Action.ShowIgnoredWeakSettingsNotifications
            }
        },
        { WeakSettingsState.NoNewWeakSettings, new[] { Action.ShowIgnoredWeakSettingsNotifications } }
    };

    private readonly HdpCommandsProvider _hdpCommandsFactory;
    private readonly string _hashedNetworkId;
    private readonly WirelessNetworkWeakSettings _wirelessNetworkWeakSettingsState;
    /// <summary>
    /// Fully qualified because the nested enum named Action hides System.Action inside this class.
    /// </summary>
    private readonly NorveVia.UI.Framework.Eka.Optional.Option<System.Action> _showMainRouterAdminPageAction;

    /// <summary>
    /// Set only by InitializeState; State returns it unchanged afterwards.
    /// </summary>
    private WeakSettingsState _weakSettingsState;

    public WirelessNetworkWeakSettingsViewModel(
        NetworkConnectionState networkConnectionState,
        WirelessNetworkWeakSettings wirelessNetworkWeakSettingsState,
        HdpCommandsProvider hdpCommandsFactory)
        : base(wirelessNetworkWeakSettingsState.AdapterId)
    {
        Tracer.TraceMethodCall(nameof(WirelessNetworkWeakSettingsViewModel));

        Guard.ArgumentIsNotNull(networkConnectionState, nameof(networkConnectionState));
        Guard.ArgumentIsNotNull(wirelessNetworkWeakSettingsState, nameof(wirelessNetworkWeakSettingsState));
        Guard.ArgumentIsNotNull(hdpCommandsFactory, nameof(hdpCommandsFactory));
        // Checks that the weak settings belong to the given connection before any state is derived
        // from them.
        Guard.Assert(networkConnectionState.IsRelatedToWeakSettings(wirelessNetworkWeakSettingsState),
            $"Wireless weak settings {wirelessNetworkWeakSettingsState.GetTraceInformation()} has not related to {networkConnectionState.GetTraceInformation()}");

        _wirelessNetworkWeakSettingsState = wirelessNetworkWeakSettingsState;
        _hdpCommandsFactory = hdpCommandsFactory;

        // Must be assigned before InitializeActions, because the mapper checks HasValue to decide
        // whether to offer the router page.
        _showMainRouterAdminPageAction =
            hdpCommandsFactory.GetOptinalShowMainRouterAdminPageAction(_wirelessNetworkWeakSettingsState.Ssid);

        // Stored so that click statistics can carry the network id without keeping the connection
        // state.
        _hashedNetworkId = networkConnectionState.GetHashedNetworkId();

        // InitializeState must run first, because InitializeActions looks up the map by State.
        InitializeState();
        InitializeActions();
    }

    public override string NetworkName => _wirelessNetworkWeakSettingsState.Ssid;

    public override SecurityFlawInfo SecurityFlawDescription =>
        _wirelessNetworkWeakSettingsState.GetFirstSecurityFlawInfo();

    public override int ActiveWeakSettingsQuantity =>
        _wirelessNetworkWeakSettingsState.GetActiveWirelessWeakSettingsQuantity();

    public override int IgnoredWeakSettingsQuantity =>
        _wirelessNetworkWeakSettingsState.GetIgnoredWirelessWeakSettingsQuantity();

    public override WeakSettingsState State => _weakSettingsState;

    public override ConnectionMedia ConnectionMedia => ConnectionMedia.Wireless;

    /// <summary>
    /// Starts as an empty list so it is never null before InitializeActions replaces it.
    /// </summary>
    public ActionsList Actions { get; private set; } = new();

    /// <summary>
    /// These command properties are set as a side effect of ActionToCommandMapper. Each one stays
    /// null when its action is not in the current state's list or its condition fails.
    /// </summary>
    public ICommand IgnoreNetworkWeakSettings { get; private set; }
    public ICommand NetworkWeakSettingsLearnMore { get; private set; }
    public ICommand ShowMainRouterAdminPage { get; private set; }
    public ICommand IgnoreAllWirelessWeakSettings { get; private set; }
    public ICommand ShowNotificationCenter { get; private set; }
    public ICommand ShowIgnoredWirelessWeakSettingsNotifications { get; private set; }


    public override string ToString() =>
        $"{nameof(WirelessNetworkWeakSettingsViewModel)}('{NetworkName ?? "<null>"}', {State}, {Actions})#{GetHashCode()}";

    #region private methods

    private void InitializeState()
    {
        // Cases are checked in order. With no weak settings the state is AllOk. With none active
        // it is NoNewWeakSettings. With exactly one active it is SingleWeakSetting, and with, say,
        // 3 active it is SeveralWeakSettings.
        if (HasWeakSettings == false)
        {
            _weakSettingsState = WeakSettingsState.AllOk;
        }
        else if (HasActiveWeakSettings == false)
        {
            _weakSettingsState = WeakSettingsState.NoNewWeakSettings;
        }
        else
        {
            _weakSettingsState = ActiveWeakSettingsQuantity == 1
                ? WeakSettingsState.SingleWeakSetting
                : WeakSettingsState.SeveralWeakSettings;
        }
    }

    /// <summary>
    /// Actions mapped to a null command are removed by the Where, so the list holds only actions
    /// that can run.
    /// </summary>
    private void InitializeActions() =>
        Actions = _stateToActionsMap.TryGetValue(State, out var actions)
            ? new ActionsList(actions
                .Select(a => new WirelessWeakSettingCommandDescriptor
                { ActionId = a, Command = ActionToCommandMapper(a), WirelessNetworkWeakSettingsSource = this })
                .Where(d => d.Command != null)
                .ToArray())
            : new ActionsList();

    void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
    {
        // Adds the hashed network id only for commands owned by this view model's list, leaving
        // other clicks untouched.
        if (Actions.IsContainCommand(command.Command))
        {
            builder.SetData(new HdpNetworkStatisticsData
            {
                NetworkId = _hashedNetworkId
            });
        }
    }

    void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
    {
        // Only commands from this list are extended; the technical id gets the command and then a
        // state-specific suffix.
        if (command.Command is not null && Actions?.IsContainCommand(command.Command) == true)
        {
            builder.AppendCommand(command);

            // AllOk adds nothing after the command.
            switch (State)
            {
                case WeakSettingsState.NoNewWeakSettings or WeakSettingsState.SeveralWeakSettings:
                    builder.AppendEnum(State);
                    break;
                case WeakSettingsState.SingleWeakSetting:
                    // For a single setting, the flaw of the first security flaw is appended
                    // instead of the state.
                    builder.AppendEnum(SecurityFlawDescription!.Flaw);
                    break;
            }
        }
    }

    /// <summary>
    /// Returns null when an action's condition fails, which makes InitializeActions drop that
    /// action. Each successful case also stores the command in its matching property.
    /// </summary>
    private ICommand ActionToCommandMapper(Action action)
    {
        switch (action)
        {
            case Action.LearnMore:
                // The flaw is read again when the command runs, because the lambda calls the
                // property rather than capturing a value.
                if (SecurityFlawDescription is not null)
                {
                    var learnMoreCommand =
                        new NavigateExternalCommand(() =>
                            _hdpCommandsFactory.ShowWeakSettingHelp(SecurityFlawDescription.Flaw));

                    // The assignment both fills the public property and returns the same instance
                    // to the caller.
                    return NetworkWeakSettingsLearnMore = learnMoreCommand;
                }

                break;
            case Action.Ignore:
                if (SecurityFlawDescription is not null)
                {
                    var ignoreCommand =
                        new DelegateCommand(() =>
                            _hdpCommandsFactory.IngnoreWirelessWeakSetting(this, SecurityFlawDescription.Flaw));

                    return IgnoreNetworkWeakSettings = ignoreCommand;
                }

                break;
            case Action.IgnoreAll:
                // Ignore-all depends on any weak setting existing, unlike Ignore, which depends on
                // a first flaw being present.
                if (HasWeakSettings)
                {
                    var ignoreAllCommand =
                        new DelegateCommand(() => _hdpCommandsFactory.IgnoreAllWirelessWeakSettings(this));

                    return IgnoreAllWirelessWeakSettings = ignoreAllCommand;
                }

                break;
            case Action.ShowWeakSettingsNotifications:
                if (HasActiveWeakSettings)
                {
                    return ShowNotificationCenter =
                        new DelegateCommand(_hdpCommandsFactory.ShowNotificationCenter);
                }

                break;
            case Action.ShowIgnoredWeakSettingsNotifications:
                if (HasIgnoredWeakSettings)
                {
                    var showIgnoredWirelessWeakSettingsNotifications =
                        new DelegateCommand(_hdpCommandsFactory.ShowIgnoredWirelessWeakSettingsNotifications);

                    return ShowIgnoredWirelessWeakSettingsNotifications =
                        showIgnoredWirelessWeakSettingsNotifications;
                }

                break;
            case Action.ShowMainRouterAdminPage:
                // Offered only when the provider gave an action for this SSID. Do runs the stored
                // delegate if one is present.
                if (_showMainRouterAdminPageAction.HasValue)
                {
                    var showMainRouterAdminPageCommand =
                        new NavigateExternalCommand(() => _showMainRouterAdminPageAction.Do(openUrlAction =>
                            openUrlAction.Invoke()));

                    return ShowMainRouterAdminPage = showMainRouterAdminPageCommand;
                }

                break;
        }

        return null;
    }

    #endregion

    /// <summary>
    /// Splits the descriptor array into one main command and the drop-down commands, and sums up
    /// the split as a ListState.
    /// </summary>
    public sealed class ActionsList
    {
        public enum ListState
        {
            NoActions,
            OnlyMainAction,
            MainActionAndSubActions
        }

        public ActionsList()
            : this(Array.Empty<WirelessWeakSettingCommandDescriptor>())
        {
        }

        public ActionsList(WirelessWeakSettingCommandDescriptor[] commands)
        {
            Guard.ArgumentIsNotNull(commands);

            // On an empty array FirstOrDefault returns a default struct whose Command is null, so
            // HasMainCommand becomes false.
            MainCommand = commands.FirstOrDefault();
            HasMainCommand = MainCommand.Command is not null;
            // Every descriptor after the first goes into the drop-down, in its original order.
            DropDownCommands = new ObservableCollection<WirelessWeakSettingCommandDescriptor>(commands.Skip(1));
            HasDropDownCommands = DropDownCommands.Any();

            // With 3 commands the state is MainActionAndSubActions with 2 drop-downs, with 1 it is
            // OnlyMainAction, and with 0 it is NoActions.
            ActionsState = HasDropDownCommands
                ? ListState.MainActionAndSubActions
                : HasMainCommand
                    ? ListState.OnlyMainAction
                    : ListState.NoActions;
        }

        /// <summary>
        /// The == on ICommand compares references, so only the exact command instances built for
        /// this list match. The &amp;&amp; operators bind before the ||.
        /// </summary>
        public bool IsContainCommand(ICommand command) =>
            HasMainCommand && (MainCommand.Command == command) ||
            HasDropDownCommands && DropDownCommands.Any(x => x.Command == command);

        public WirelessWeakSettingCommandDescriptor MainCommand { get; }

        public ObservableCollection<WirelessWeakSettingCommandDescriptor> DropDownCommands { get; }

        public bool HasMainCommand { get; }
        public bool HasDropDownCommands { get; }

        public ListState ActionsState { get; }

        public override string ToString()
        {
            // Builds a short trace text from ActionsState, using the descriptors' ToString for the
            // action names.
            var actionsStateInformation = ActionsState switch
            {
                ListState.OnlyMainAction => $"MainAction only: {MainCommand}",
                ListState.MainActionAndSubActions =>
                    $"Actions (Main: {MainCommand}; DropDowns=[{string.Join(", ", DropDownCommands)}])",
                _ => "NoActions list"
            };

            return actionsStateInformation;
        }
    }
}
