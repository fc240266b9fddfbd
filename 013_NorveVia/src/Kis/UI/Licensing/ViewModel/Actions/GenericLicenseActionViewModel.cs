/*
 * License action whose command is supplied by the caller and used as given, with no enabling logic
 * of its own.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Actions
{
    public sealed class GenericLicenseActionViewModel : BaseLicenseActionViewModel
    {
        public GenericLicenseActionViewModel(BL.Contracts.Account.Models.DetailedLicenseAction action, ICommand command)
            : base(action)
        {
            Command = command;
        }

        public override ICommand Command { get; }
    }
}
