/*
 * Holds one computer name as a list item and recomputes, on each Name change, whether that name
 * matches none of the accepted host formats.
 */
using NorveVia.Kis.UI.Settings.ViewModel;

using NorveVia.Kes.UI.Services.Validators;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Compatibility;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{
    public class ComputerNameItem : SwitchableAndCheckableListItemBase
    {
        public ComputerNameItem(ValidatorsFactory validatorsFactory)
        {
            Guard.ArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory));

            // A name passes if any alternative accepts it: a NetBIOS name, an FQDN, or an IPv4 or
            // IPv6 address, where both IP forms also allow a range or a CIDR mask.
            _nameValidator = validatorsFactory.NetBiosName()
                .Or(validatorsFactory.FqdnAddress())
                .Or(validatorsFactory.Ipv4Address().AllowRange().AllowCidrMask())
                .Or(validatorsFactory.Ipv6Address().AllowRange().AllowCidrMask());

            // Runs once at construction so IsHostInvalid already reflects the initial empty name.
            CheckHostInvalid();
        }

        public override bool IsValid() => !IsHostInvalid;

        public string Name
        {
            get { return _name; }
            set
            {
                this.SetProperty(ref _name, value, CheckHostInvalid);
            }
        }

        public bool IsHostInvalid { get; private set; }

        private void CheckHostInvalid()
        {
            // EmptyAddress counts as acceptable, so a blank item is not flagged; any other error
            // from the validator chain marks the item invalid.
            IsHostInvalid = !(_nameValidator.Validate(_name) is NetworkAddressValidationError.Ok or NetworkAddressValidationError.EmptyAddress);
            RaisePropertyChanged(nameof(IsHostInvalid));
        }

        private readonly IValidatorBuilder<NetworkAddressValidationError> _nameValidator;
        private string _name = string.Empty;
    }
}
