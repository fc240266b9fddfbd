/*
 * Backs a notification shown after a reserved license is activated, with three commands that each
 * set ShouldCloseWindow to true. Only GotItCommand reports the success scenario as completed to
 * the activation service. SeeDetailsCommand opens the account page, and CloseWindowCommand opens
 * the activation wizard with the Miscellaneous scenario type; both pass an empty purchase
 * scenario. The close flag is never reset. The event modifier tags statistics events with the
 * subscription portal group.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Utils;

namespace NorveVia.Kis.UI.Licensing.ViewModel
{
    [UiEventStatistics]
    public sealed class ReservedLicenseActivationSuccessNotificationViewModel : BaseViewModel, IUiEventModifier
    {
        #region Поля

        private bool _shouldCloseWindow;


        #endregion


        #region Конструкторы

        public ReservedLicenseActivationSuccessNotificationViewModel(
            IReservedPortalLicenseActivation reservedPortalLicenseActivation,
            ViewNavigator viewNavigator )
        {
            Guard.ArgumentIsNotNull( reservedPortalLicenseActivation, null, "reservedPortalLicenseActivation" );
            Guard.ArgumentIsNotNull( viewNavigator, null, "viewNavigator" );

            // Marks the success scenario completed before closing; the other two commands close
            // without this call, so leaving through them does not mark it.
            GotItCommand = new DelegateCommand( () =>
            {
                reservedPortalLicenseActivation.SetSuccessScenarioCompleted();
                ShouldCloseWindow = true;
            } );

            SeeDetailsCommand = new DelegateCommand( () =>
            {
                ShouldCloseWindow = true;
                viewNavigator.ShowAccountPage( EmptyPurchaseScenario.Instance );
            } );

            // Unlike SeeDetailsCommand, this opens the wizard before the close flag is set.
            CloseWindowCommand = new DelegateCommand( () =>
            {
                viewNavigator.ShowActivationScenarioWizard(
                    ActivationScenarioType.Miscellaneous,
                    EmptyPurchaseScenario.Instance );

                ShouldCloseWindow = true;
            } );
        }

        #endregion


        #region Свойства

        public bool ShouldCloseWindow
        {
            get => _shouldCloseWindow;
            // Only the commands write this, and always with true.
            private set => SetProperty( ref _shouldCloseWindow, value );
        }

        #endregion


        #region Команды

        public ICommand GotItCommand { get; }

        public ICommand SeeDetailsCommand { get; }

        public ICommand CloseWindowCommand { get; }

        #endregion


        #region Методы

        void IUiEventModifier.ModifyEvent( UiEventBuilder builder ) => builder.SetGroup( EventGroup.GroupSubscrPortal );

        #endregion
    }
}
