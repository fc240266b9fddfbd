/*
 * Shared base for license-action view models. It copies Type, Category and IsPrimaryAction from a
 * non-null DetailedLicenseAction once at construction, keeps that action for subclasses, and
 * leaves Command abstract. Because the copies are taken once, later changes to Action are not
 * reflected in them.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Visuals.Controls.PriceButton;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Actions
{
    public abstract class BaseLicenseActionViewModel : BaseViewModel
    {
        protected BaseLicenseActionViewModel(BL.Contracts.Account.Models.DetailedLicenseAction action)
        {
            Guard.ArgumentIsNotNull(action);
            Action = action;
            Type = action.Type;
            Category = action.Category;
            IsPrimaryAction = action.IsPrimaryAction;
        }

        public BL.Contracts.Account.Models.DetailedLicenseActionType Type { get; }
        public BL.Contracts.Account.Models.DetailedLicenseActionCategory Category { get; }
        public bool IsPrimaryAction { get; }
        protected BL.Contracts.Account.Models.DetailedLicenseAction Action { get; set; }
        public PriceButtonCommandTypes PriceButtonType { get; set; }
        protected virtual bool ShouldSendDefaultIpmStatistics => true;
        /// <summary>
        /// False by default; price-showing subclasses override it to control offer loading.
        /// </summary>
        public virtual bool IsPriceActionTypes => false;
        public abstract ICommand? Command { get; }
    }
}
