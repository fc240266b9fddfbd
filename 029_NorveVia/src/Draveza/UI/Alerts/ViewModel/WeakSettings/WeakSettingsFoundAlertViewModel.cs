/*
 * Builds the view model for an alert about weak settings, using only the entry whose UserId
 * matches the current user's SID. The constructor finds that entry and writes its index back into
 * the request as DecidedUserIndex. It cancels the alert through the context when there is no entry
 * or no rule IDs, or when a weak settings or total scan view is visible and focused. Whenever the
 * entry has rule IDs, the count, severity and three commands are set up. Each command writes a
 * WeakSettingsRequestResult into ResultAction.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.WeakSettings
{
    public sealed class WeakSettingsFoundAlertViewModel : BaseAlertViewModel
    {
        /// <summary>
        /// Starts at 1 and is replaced only when the user has exactly one rule; readonly still
        /// allows this assignment inside the constructor.
        /// </summary>
        private readonly uint _ruleId = 1;

        public WeakSettingsFoundAlertViewModel(
            IParameterizedAlertContext<PrWeakSettingsFoundRequestAskAction> context,
            ViewNavigator viewNavigator,
            ViewFocusStateProvider viewFocusStateProvider,
            IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(context);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(viewFocusStateProvider);
            Guard.ArgumentIsNotNull(identityProvider);
            var userId = identityProvider.CurrentUserSid;
            // FirstOrDefault takes the first matching entry if the same user appears more than
            // once.
            var dataByUser = context.RequestParameter.UsersAlertInfo.FirstOrDefault((Func<PrWeakSettingsFoundPerUserAlertInfo, bool>) (uai => uai.UserId == userId));
            // With no entry the alert is cancelled and every property keeps its default: count 0
            // and null commands.
            if (dataByUser == null)
            {
                AlertTracer.TraceInformation("Weak settings found alert skipped, because of has no information for this user " + userId);
                context.TrySetCancelled();
            }
            else
            {
                // IndexOf finds the same first match. For entries [A, current user, C] it yields
                // 1. The index is written before the rule check, so it is set even when the alert
                // is skipped for having no rules.
                context.RequestParameter.DecidedUserIndex = (uint) context.RequestParameter.UsersAlertInfo.IndexOf(dataByUser);
                if (dataByUser.RulesIds == null || dataByUser.RulesIds.Count == 0)
                {
                    AlertTracer.TraceInformation("Weak settings found alert skipped, because of RulesIds count = 0 for this user " + userId);
                    context.TrySetCancelled();
                }
                else
                {
                    // This branch cancels but does not return, so the count, severity and commands
                    // below are still assigned.
                    if (viewFocusStateProvider.IsWeakSettingsScanOrListViewVisibleAndFocused() || viewFocusStateProvider.IsTotalScanVisibleAndFocused())
                    {
                        AlertTracer.TraceInformation("WeakSettingsFoundAlert hide because of weak settings scan or list view is visible and focused");
                        context.TrySetCancelled();
                    }

                    this.WeakSettingsCount = dataByUser.RulesIds.Count;
                    // An unmapped severity makes Convert throw, which fails the whole constructor.
                    this.Severity = this.Convert((WeakSettingsRequestSeverity) dataByUser.Severity);
                    // Single cannot throw here because the count was just checked to be 1.
                    if (this.WeakSettingsCount == 1)
                        this._ruleId = dataByUser.RulesIds.Single<uint>();
                    this.FixCommand = new AlertCommand(context,  () =>
                    {
                        AlertTracer.TraceInformation("Weak settings found alert: fix all");
                        context.RequestParameter.ResultAction = (uint) WeakSettingsRequestResult.FixAll;
                    });
                    this.ShowSettingsCommand = new AlertCommand(context,  () =>
                    {
                        AlertTracer.TraceInformation("Going to show weak settings list from weak settings found alert");
                        context.RequestParameter.ResultAction = (uint) WeakSettingsRequestResult.Show;
                        // ResultAction is set to Show before the view navigates to the weak
                        // settings list.
                        viewNavigator.ShowWeakSettingsList();
                    });
                    this.SkipCommand = new AlertCommand(context, () =>
                    {
                        AlertTracer.TraceInformation("Weak settings found and not fixed");
                        context.RequestParameter.ResultAction = (uint) WeakSettingsRequestResult.Skip;
                    });
                }
            }
        }

        public int WeakSettingsCount { get; }

        /// <summary>
        /// When this is true, RuleId holds the user's only rule; for any other count RuleId stays
        /// at 1.
        /// </summary>
        public bool IsSingleWeakSettings => this.WeakSettingsCount == 1;

        public uint RuleId => this._ruleId;

        public ICommand FixCommand { get; }

        public ICommand ShowSettingsCommand { get; }

        public ICommand SkipCommand { get; }

        /// <summary>
        /// Critical and Error both map to High, Warning maps to Medium, and any other value throws
        /// UnexpectedValueException.
        /// </summary>
        private AlertSeverity Convert(WeakSettingsRequestSeverity severity)
        {
            switch (severity)
            {
                case WeakSettingsRequestSeverity.Critical:
                    return AlertSeverity.High;
                case WeakSettingsRequestSeverity.Error:
                    return AlertSeverity.High;
                case WeakSettingsRequestSeverity.Warning:
                    return AlertSeverity.Medium;
                default:
                    throw new UnexpectedValueException(severity);
            }
        }
    }
}
