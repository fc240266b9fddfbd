/*
 * Backs a notification shown when a reserved license cannot be activated automatically, exposing a
 * details command and a close command that both set ShouldCloseWindow. The details command also
 * opens the account page with an empty purchase scenario, after raising the flag. The close flag
 * only goes from false to true. The explicit IUiEventModifier implementation puts this view
 * model's statistics events in the subscription portal group.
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
    public sealed class ReservedLicenseCannotBeAutoActivatedNotificationViewModel : BaseViewModel,
        IUiEventModifier
    {
        #region Поля

        private bool _shouldCloseWindow;

        #endregion


        #region Конструкторы

        public ReservedLicenseCannotBeAutoActivatedNotificationViewModel( ViewNavigator viewNavigator )
        {
            Guard.ArgumentIsNotNull( viewNavigator, null, "viewNavigator" );

            SeeDetailsCommand = new DelegateCommand( () =>
            {
                ShouldCloseWindow = true;
                viewNavigator.ShowAccountPage( EmptyPurchaseScenario.Instance );
            } );

            // Closes without any navigation, so the account page opens only through
            // SeeDetailsCommand.
            CloseWindowCommand = new DelegateCommand( () => ShouldCloseWindow = true );
        }

        #endregion


        #region Свойства

        public bool ShouldCloseWindow
        {
            get => _shouldCloseWindow;
            // The setter is private, so only the commands write this.
            private set => SetProperty( ref _shouldCloseWindow, value );
        }

        #endregion


        #region Команды

        public ICommand SeeDetailsCommand { get; }

        public ICommand CloseWindowCommand { get; }

        #endregion


        #region Методы

        void IUiEventModifier.ModifyEvent( UiEventBuilder builder )
        {
            builder.SetGroup( EventGroup.GroupSubscrPortal );
        }

        #endregion
    }
}
