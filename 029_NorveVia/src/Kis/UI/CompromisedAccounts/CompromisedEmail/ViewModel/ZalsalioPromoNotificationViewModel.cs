/*
 * View model for a promo notification that offers either the password manager integration page or
 * starting Zalsalio, depending on a status read from IZalsalioPromo. Activate subscribes to promo
 * change events and reads the current status, and Deactivate removes that handler, so the two
 * calls should be paired. Every status update goes through the Status setter, which sends a shown
 * statistics event when the status leaves None and re-raises PerformAction so the bound command
 * follows the status. Hide disables the promo and then rereads the status.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Processes;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using ProtectionStatistics = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    [UiEventStatistics(Send = Send.ButtonClick)]
    public sealed class ZalsalioPromoNotificationViewModel : BaseViewModel, IActivationAware, ICommandTechnicalIdModifier
    {
        private readonly IZalsalioPromo _zalsalioPromo;
        private readonly ZalsalioPromoChangedEventsSubscription _zalsalioPromoChangedEventsSubscription;
        private readonly IUiEventSender _uiEventSender;
        private readonly UiEventFactory _uiEventFactory;
        /// <summary>
        /// Both commands are built only when PerformAction is first read for their status, and are
        /// then reused.
        /// </summary>
        private readonly Lazy<ICommand> _install;
        private readonly Lazy<ICommand> _open;
        private ZalsalioPromoStatus _status;

        public ZalsalioPromoNotificationViewModel(
            IZalsalioPromo zalsalioPromo,
            ZalsalioPromoChangedEventsSubscription zalsalioPromoChangedEventsSubscription,
            ViewNavigator viewNavigator,
            IProcessStarter processStarter,
            IUiEventSender uiEventSender,
            UiEventFactory uiEventFactory)
        {
            // These two are only captured by the command lambdas, so they are checked here instead
            // of being stored in fields.
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(processStarter);

            _zalsalioPromo = Guard.EnsureArgumentIsNotNull(zalsalioPromo);
            _zalsalioPromoChangedEventsSubscription = Guard.EnsureArgumentIsNotNull(zalsalioPromoChangedEventsSubscription);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
            // Starting at None means the first non-None status read in Activate triggers the shown
            // event.
            _status = ZalsalioPromoStatus.None;

            _install = new Lazy<ICommand>(
                () => new DelegateCommand(() => viewNavigator.ShowPasswordManagerIntegrationPage(EmptyPurchaseScenario.Instance)));
            _open = new Lazy<ICommand>(() => new DelegateCommand(() => WindowsShell.StartZalsalio(processStarter, ZalsalioNavigationArgument.Run)));
            Hide = new DelegateCommand(HideImpl);
        }

        public ZalsalioPromoStatus Status
        {
            get => _status;
            set
            {
                // The check compares against the old value before it is replaced. For example,
                // None to Install sends the event, Install to Start does not, and Start to None
                // followed by None to Install sends it again.
                if (value != _status && _status == ZalsalioPromoStatus.None)
                    SendShownEvent(value);
                // The callback re-raises PerformAction so bindings pick up the command for the new
                // status.
                SetProperty(ref _status, value, () => RaisePropertyChanged(nameof(PerformAction)));
            }
        }

        public ICommand PerformAction
        {
            get
            {
                // None yields no command, and any value outside the three handled ones throws.
                return Status switch
                {
                    ZalsalioPromoStatus.Install => _install.Value,
                    ZalsalioPromoStatus.Start => _open.Value,
                    ZalsalioPromoStatus.None => null,
                    _ => throw new UnexpectedValueException(Status, "ZALSALIO Promo Status is unknown.", nameof(Status))
                };
            }
        }

        public ICommand Hide { get; }

        public void Activate()
        {
            // The handler is attached before the first read, so it is in place when the initial
            // status is fetched.
            _zalsalioPromoChangedEventsSubscription.OnZalsalioPromoChangedEvent += OnZalsalioPromoChanged;
            UpdateStatus();
        }

        public void Deactivate() => _zalsalioPromoChangedEventsSubscription.OnZalsalioPromoChangedEvent -= OnZalsalioPromoChanged;

        /// <summary>
        /// The current status is appended to the technical id of every command, so the same click
        /// is told apart by whether Install or Start was shown.
        /// </summary>
        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder) =>
            builder.AppendEnum(Status);

        private void HideImpl()
        {
            // The result is only traced, and the status is reread whether disabling succeeded or
            // not.
            bool result = _zalsalioPromo.DisableZalsalioPromo();
            Tracer.TraceDebug($"ZALSALIO promo notification hiding result: {result}.");
            UpdateStatus();
        }

        /// <summary>
        /// Both event arguments are ignored, and the status is always fetched again from
        /// _zalsalioPromo.
        /// </summary>
        private void OnZalsalioPromoChanged(string sid, ZalsalioPromoStatus status) => UpdateStatus();

        private void UpdateStatus()
        {
            var status = _zalsalioPromo.GetZalsalioPromoStatus();
            Tracer.TraceDebug($"Updating ZALSALIO promo notification status to {status}.");
            Status = status;
        }

        private void SendShownEvent(ZalsalioPromoStatus status)
        {
            // The technical id carries the new status passed in from the setter, not the old None
            // value.
            var uiEvent = _uiEventFactory.CreateWindowShownEvent(
                this,
                action: ProtectionStatistics.FeatureUsage.EventAction.Way1,
                groupType: ProtectionStatistics.FeatureUsage.EventGroup.FreemiumConversion,
                feature: UiStatisticsFeature.Undefined,
                configureTechIdBuilder: builder => builder.AppendEnum(status));
            _uiEventSender.Send(uiEvent);
        }
    }
}
