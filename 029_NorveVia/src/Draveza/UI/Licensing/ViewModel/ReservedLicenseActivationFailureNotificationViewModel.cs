/*
 * Backs a notification shown when a reserved license fails to activate, offering two commands that
 * both set ShouldCloseWindow to true, one of which also opens the account page with an empty
 * purchase scenario. The flag only ever moves from false to true. The explicit IUiEventModifier
 * implementation tags this view model's UI statistics events with the subscription portal group.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel
{
    [UiEventStatistics]
    public sealed class ReservedLicenseActivationFailureNotificationViewModel : BaseViewModel, IUiEventModifier
    {
        #region Поля

        private bool _shouldCloseWindow;

        #endregion


        #region Конструкторы

        public ReservedLicenseActivationFailureNotificationViewModel( ViewNavigator viewNavigator )
        {
            Guard.ArgumentIsNotNull( viewNavigator, null, "viewNavigator" );

            // Sets the close flag first, then navigates; the lambda captures the navigator, so it
            // is used only when the command runs.
            SeeDetailsCommand = new DelegateCommand( () =>
            {
                ShouldCloseWindow = true;
                viewNavigator.ShowAccountPage( EmptyPurchaseScenario.Instance );
            } );

            CloseWindowCommand = new DelegateCommand( () => ShouldCloseWindow = true );
        }

        #endregion


        #region Свойства

        public bool ShouldCloseWindow
        {
            get => _shouldCloseWindow;
            // The setter is private, so only the two commands write this, and only with true.
            private set => SetProperty( ref _shouldCloseWindow, value );
        }

        #endregion


        #region Команды

        public ICommand SeeDetailsCommand { get; }

        public ICommand CloseWindowCommand { get; }

        #endregion


        #region Методы

        void IUiEventModifier.ModifyEvent( UiEventBuilder builder ) => builder.SetGroup( EventGroup.GroupSubscrPortal );

        #endregion
    }
}
