/*
 * Wraps a purchase action for the license view. It keeps the command to run, uses the action's
 * name as button text when that name is non-empty, and maps the link kind to a button type.
 * Provider links override the link type. Otherwise Buy, CouponBuy and MoreProducts all become Buy,
 * while Renew and Upgrade keep their own kinds.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.LicenseManager.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.LicenseManager.ViewModel
{
    public class LicenseAction : BaseViewModel
    {
        public LicenseAction(IPurchaseAction action, ICommand command)
        {
            Guard.ArgumentIsNotNull(action);
            Command = command;
            HasCustomText = string.IsNullOrEmpty(action.GetName()) == false;
            CustomButtonText = action.GetName();
            // ProviderWeb is decided before the link type is read, so ConvertType never runs for
            // provider links and cannot throw for them.
            Type = action.IsProviderLink() ? ActionType.ProviderWeb : ConvertType(action.GetType());
        }

        public ActionType Type { get; }
        public ICommand Command { get; }
        public bool HasCustomText { get; }
        public string CustomButtonText { get; }

        private static ActionType ConvertType(PurchaseLinkType type)
        {
            switch (type)
            {
                case PurchaseLinkType.Buy:
                    return ActionType.Buy;
                case PurchaseLinkType.CouponBuy:
                    return ActionType.Buy;
                case PurchaseLinkType.Renew:
                    return ActionType.Renew;
                case PurchaseLinkType.Upgrade:
                    return ActionType.Upgrade;
                case PurchaseLinkType.MoreProducts:
                    return ActionType.Buy;
                default:
                    // Any link type other than the five handled ones throws, so a new
                    // PurchaseLinkType value must be mapped here or construction fails.
                    throw new UnexpectedValueException(type);
            }
        }
    }
}
