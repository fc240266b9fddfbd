/*
 * View model for a page that offers to create a password before moving on to SafeKids. Creating a
 * password writes to the optional password manager. Skipping only navigates. Both paths end by
 * showing SafeKids with an empty purchase scenario.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Interfaces.Mvvm;
using NorveVia.UI.Common.PasswordProtection;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;
using Prism.Regions;

namespace NorveVia.Kis.UI.SafeKids.Integration.ViewModel
{
    [UsedImplicitly]
    public class PasswordCreationPageViewModel : CheckPasswordViewModel
    {
        public PasswordCreationPageViewModel(OptionalService<IPasswordManager> passwordManager, ViewNavigator viewNavigator) : base(passwordManager)
        {
            // When the password manager service is absent, this command does nothing at all, not
            // even navigate, so the user stays on this page.
            CreatePassword = new DelegateCommand(() =>
            {
                if (PasswordManager.IsAvailable)
                {
                    PasswordManager.ServiceInstance.PasswordAreaIncludesSaveSettings = true;
                    PasswordManager.ServiceInstance.SetPassword(NewPassword.Password.ToSecureString());
                    PasswordManager.ServiceInstance.ApplyChanges();
                    viewNavigator.ShowSafeKids(EmptyPurchaseScenario.Instance);
                }
            });

            SkipCommand = new DelegateCommand(() =>
            {
                viewNavigator.ShowSafeKids(EmptyPurchaseScenario.Instance);
            });
        }

        public ICommand CreatePassword { get; }
        public ICommand SkipCommand { get; }
        public NewPasswordViewModel NewPassword { get; private set; }

        /// <summary>
        /// A new NewPasswordViewModel on every navigation clears any password typed on an earlier
        /// visit. The private setter does not notify, so the change is raised here by hand.
        /// </summary>
        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);
            NewPassword = new NewPasswordViewModel();
            RaisePropertyChanged(nameof(NewPassword));
        }
    }
}
