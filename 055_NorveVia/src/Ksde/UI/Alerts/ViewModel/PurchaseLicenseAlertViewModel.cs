/*
 * View model for the alert shown when the free traffic limit is reached. It shows the hours left
 * until the limit resets, recomputed on a five-minute UI timer that stops once the count reaches
 * zero or less. It also offers a purchase command, a login command and a close command. The
 * purchase command's target and the selling-button flag are fixed at construction. The technical
 * id of the purchase command also carries the IsUcpConnected flag.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Actor;
using NorveVia.UI.Framework.Threading.Timers;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.Alerts.ViewModel
{
    [UiEventStatistics]
    public sealed class PurchaseLicenseAlertViewModel :
        AlertViewModelBase<FreeTrafficLimitReachedRequest>,
        ICommandTechnicalIdModifier
    {
        /// <summary>
        /// Interval between recomputations of HoursTillReset.
        /// </summary>
        private readonly TimeSpan _timerInterval = TimeSpan.FromMinutes(5);
        private int _hoursTillReset;
        /// <summary>
        /// Created by StartCountdown and stopped by UpdateHoursTillReset once no hours remain.
        /// </summary>
        private ITimer _countdownTimer;

        public PurchaseLicenseAlertViewModel(
            AlertContext alertContext,
            SellingButtonsVisibilityService sellingButtonsVisibilityService,
            UrlLauncher purchaseUrlLauncher,
            ViewLauncher viewLauncher)
            : base(alertContext)
        {
            Guard.ArgumentIsNotNull(alertContext, null, nameof(alertContext));
            Guard.ArgumentIsNotNull(sellingButtonsVisibilityService, null, nameof(sellingButtonsVisibilityService));
            Guard.ArgumentIsNotNull(purchaseUrlLauncher, null, nameof(purchaseUrlLauncher));
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));

            IsBuyLicenseAllowed = AlertStruct.IsBuyRenewLicenseAllowed;
            HideSellingButtons = sellingButtonsVisibilityService.ShouldHideBuyButtons;

            // The timer must exist before UpdateHoursTillReset runs, because that method calls
            // Stop on it when the reset time has already come.
            StartCountdown();
            UpdateHoursTillReset();

            // Logged after the first update, so HoursTillReset holds a computed value.
            Tracer.TraceInformation($"PurchaseLicenseRequest: Daily limit reached. TrafficLimitBytes = {TrafficLimitBytes}, " +
                $"TimeTillReset = {HoursTillReset}, IsUcpConnected = {IsUcpConnected}, " +
                $"IsBuyLicenseAllowed = {IsBuyLicenseAllowed}, HideSellingButtons = {HideSellingButtons}");

            InitializeCommands(alertContext, purchaseUrlLauncher, viewLauncher);
        }

        /// <summary>
        /// Captured once from the alert struct; it also decides which view
        /// PurchaseLicenseAlertCommand opens.
        /// </summary>
        public bool IsBuyLicenseAllowed { get; }

        public bool HideSellingButtons { get; }

        public bool IsUcpConnected => AlertStruct.IsUcpConnected;

        /// <summary>
        /// Also true for negative values, when the reset time has already passed.
        /// </summary>
        public bool IsLessThanHourTillReset => HoursTillReset <= 0;

        public ulong TrafficLimitBytes => AlertStruct.TrafficLimitBytes;

        public int HoursTillReset
        {
            get => _hoursTillReset;
            private set
            {
                _hoursTillReset = value;
                // Both notifications are raised because IsLessThanHourTillReset derives from this
                // value.
                RaisePropertyChanged(nameof(HoursTillReset));
                RaisePropertyChanged(nameof(IsLessThanHourTillReset));
            }
        }

        public ICommand PurchaseLicenseAlertCommand { get; private set; }

        public ICommand ConnectToBrinenoCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            builder.AppendCommand(command);

            // The flag is added only for the purchase command, whose logged meaning depends on the
            // connection state.
            if (command.Command == PurchaseLicenseAlertCommand)
            {
                builder.AppendFlag(nameof(IsUcpConnected), IsUcpConnected);
            }
        }

        private void InitializeCommands(
            AlertContext alertContext,
            UrlLauncher purchaseUrlLauncher,
            ViewLauncher viewLauncher)
        {
            PurchaseLicenseAlertCommand = new AlertCommand(
                alertContext,
                IsBuyLicenseAllowed ? (Action)(() => viewLauncher.ShowPaywall()) : () => viewLauncher.ShowLicense());

            ConnectToBrinenoCommand = new AlertCommand(
                alertContext,
                viewLauncher.ShowUcpLoginView);

            CloseCommand = new AlertCommand(alertContext, () => Tracer.TraceInformation("PurchaseLicenseRequest: Closing"));
        }

        private void StartCountdown()
        {
            // The timer calls OnCountdownTimer every five minutes until UpdateHoursTillReset stops
            // it.
            _countdownTimer = TimerFactory.CreateOnUi(OnCountdownTimer, _timerInterval);
            _countdownTimer.Start(true);
        }

        private void OnCountdownTimer()
        {
            UpdateHoursTillReset();
        }

        private void UpdateHoursTillReset()
        {
            // The reset time is treated as a UTC point in time, since it is subtracted from
            // DateTime.UtcNow.
            var resetTime = AlertStruct.TrafficLimitRemainTime;
            var timeDiff = resetTime - DateTime.UtcNow;
            // Math.Round rounds halves to even. For example, 2 h 40 min is 2.67 and gives 3, 2 h
            // 30 min gives 2, and 29 minutes is 0.48 and gives 0.
            HoursTillReset = (int)Math.Round(timeDiff.TotalHours);
            // While at least one hour remains, the timer keeps running.
            if (HoursTillReset > 0)
            {
                return;
            }

            // Zero or negative means no further countdown is useful, so updates stop here.
            _countdownTimer.Stop();

            if (HoursTillReset < 0)
            {
                // Negative means the reset time was already past when computed.
                Tracer.TraceWarning($"PurchaseLicenseRequest: Negative hours till reset: {HoursTillReset}");
            }
        }
    }
}
