/*
 * A chat message item with no members of its own; the base class gets its activation handler and
 * wizard view model and supplies all its behavior.
 */
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Resources;
using NorveVia.UI.Core.Statistic;
using NorveVia.Platform.UI.Shell;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public class CodeAlreadyUsedMessage : LicenseActivationMessageItem<IHybridActivationHandler>
    {
        #region "Ctor"
        /// <summary>
        /// Both arguments go to the base unchanged, with no null checks here.
        /// </summary>
        public CodeAlreadyUsedMessage(IHybridActivationHandler handler, IWizardViewModel wizardViewModel)
            : base(handler, wizardViewModel)
        {
        }
        #endregion
    }
}
