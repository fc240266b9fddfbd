/*
 * Backs a dialog that adds one IP address to a list the caller passes in. The confirm command
 * checks the typed text with IpAddressExtensions.TryParseIpAddress and rewrites Address to the
 * parsed address's string form. It then appends a new Address entry unless one with the same text
 * is already present, and calls Confirm. On bad input it sets IsValid to false and returns without
 * confirming. Any later edit to Address sets IsValid back to true, so the error clears as soon as
 * the user types.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Services.Network;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit.NetworkAdapters
{
    public sealed class IpAddressInteraction : ConfirmationObject
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Firewall");

        private string _address;
        private bool _isValid = true;

        public IpAddressInteraction(ICollection<Address> fullAddressList)
        {
            // The list is captured by the command closure, so entries are added straight into the
            // caller's collection.
            Guard.ArgumentIsNotNull(fullAddressList, null, nameof(fullAddressList));

            ConfirmAddressCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation($"Add ip address confirmed for {Address}");

                // ValidateAddress may assign Address, whose setter sets IsValid to true; this
                // assignment runs afterwards, so it stores the final result.
                IsValid = ValidateAddress();

                if (!IsValid)
                {
                    Tracer.TraceError("Address is not valid");
                    return;
                }

                // The compare uses the normalized text with ordinal string equality, so two
                // spellings that parse to the same address count as one.
                if (fullAddressList.Contains(a => a.AddressProperty == Address))
                {
                    // A duplicate still falls through to Confirm, so the dialog closes without
                    // adding a second entry.
                    Tracer.TraceInformation("Address already added");
                }
                else
                {
                    // Type and WellKnownType are copied as currently set, or as their enum
                    // defaults if nothing set them.
                    fullAddressList.Add(new Address { AddressProperty = Address, Type = Type, Wellknown = WellKnownType });
                }

                Confirm();
            });
        }

        public System.Windows.Input.ICommand ConfirmAddressCommand { get; }
        
        public bool IsValid
        {
            get
            {
                return _isValid;
            }

            set
            {
                // PropertyChanged is raised only when the value actually changes.
                if (_isValid != value)
                {
                    _isValid = value;
                    RaisePropertyChanged(nameof(IsValid));
                }
            }
        }

        public string Address
        {
            get
            {
                return _address;
            }

            set
            {
                _address = value;
                // Editing the text clears any earlier validation error before the next confirm.
                IsValid = true;
                RaisePropertyChanged(nameof(Address));
            }
        }

        public WellKnownAddress WellKnownType { get; set; }

        public AddressType Type { get; set; }

        private bool ValidateAddress()
        {
            // Null and empty text fail without calling the parser.
            if (string.IsNullOrEmpty(Address))
            {
                return false;
            }

            if (IpAddressExtensions.TryParseIpAddress(Address, out var validatedIpAddress))
            {
                // This goes through the Address setter, so the view gets a change notification and
                // shows the normalized form.
                Address = validatedIpAddress.ToString();

                return true;
            }

            return false;
        }
    }
}
