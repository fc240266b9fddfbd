/*
 * View model for a print-access rule editor opened through navigation. Commit confirms the
 * navigation with the current Item, and Cancel cancels it. CreateNewItem builds a rule whose only
 * principal is the "everyone" principal from the principals factory.
 */
using System.Collections.Generic;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.Behaviors;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    public class PrintAccessRuleEditViewModel : BaseViewModel
    {
        [CanBeNull]
        public PrintAccessRuleViewModel Item { get; }
        /// <summary>
        /// Read-only flag; it has no setter, so it keeps its initial value for the view model's
        /// lifetime.
        /// </summary>
        public bool IsNewItem { get; }
        
        public ICommand Commit { get; }
        public ICommand Cancel { get; }

        [NotNull]
		private PrintAccessRuleViewModel CreateNewItem()
		{
			var everyOne = _principalsFactory.CreateEveryOne();
			// The new rule starts with a one-element list holding only the everyone principal.
			return new PrintAccessRuleViewModel(new List<Principal> { everyOne });
		}

	    /// <summary>
	    /// Hands Item, possibly null, back to the caller of the navigation as its result.
	    /// </summary>
	    private void DoCommit() => _confirmation.Confirm(Item);

        /// <summary>
        /// Cancels with no result and leaves settings untouched.
        /// </summary>
        private void DoCancel() => _confirmation.Cancel();

        private readonly IConfigurableValue<Settings> _settings;
        private readonly INavigationConfirmation _confirmation;
        private readonly PrincipalsFactory _principalsFactory;
    }
}
