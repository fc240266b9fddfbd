/*
 * Edits one network-adapter rule: its name, its IP and MAC address lists, and its interface type.
 * The add commands raise interaction requests. Each request carries a new interaction object bound
 * to the live list, so the dialog writes directly into IpAddressList or MacAddressList. The remove
 * commands delete every entry that matches the given one. The name is checked on each set against
 * the other adapters in a shared collection. The adapter whose name equals OriginalName is left
 * out of that check, so an adapter can keep its own name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Platform.NativeInterop.Enums.NetWatcher;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit.NetworkAdapters.MacAddress;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit.NetworkAdapters
{
    public sealed partial class NetworkAdapterRuleOverFacade : BaseViewModel
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Firewall");

        private Address _selectedIpAddress;
        private MacAddressContainerViewModel _selectedMacAddress;
        private string _name;
        private NameValidationError _nameValidationError;
        private readonly ProductType _productType;
        /// <summary>
        /// Held by reference, so later name checks see adapters added to or removed from the shared
        /// collection.
        /// </summary>
        private readonly ICollection<NetworkAdapterRuleOverFacade> _existingAdapters;

        public ObservableCollection<Address> IpAddressList { get; set; } = new ObservableCollection<Address>();

        public ObservableCollection<MacAddressContainerViewModel> MacAddressList { get; set; } = new ObservableCollection<MacAddressContainerViewModel>();

        public InteractionRequest<MacAddressInteraction> AddMacAddressInteraction { get; } = new InteractionRequest<MacAddressInteraction>();

        public InteractionRequest<IpAddressInteraction> AddIpAddressInteraction { get; } = new InteractionRequest<IpAddressInteraction>();

        public NetworkAdapterRuleOverFacade(ICollection<NetworkAdapterRuleOverFacade> existingAdapters)
        {
            Guard.ArgumentIsNotNull(existingAdapters, null, nameof(existingAdapters));

            _existingAdapters = existingAdapters;
            _productType = global::NorveVia.Kis.UI.Services.FirewallRulePermissionTypeExtension.ProductType;

            // Each raise builds a fresh interaction over the current MacAddressList instance.
            AddMacAddressCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Add mac address request");
                AddMacAddressInteraction.Raise(new MacAddressInteraction(MacAddressList));
            });

            // The predicate passed after the action disables the command for a null parameter. The
            // null check inside still covers direct Execute calls.
            RemoveMacAddressCommand = new DelegateCommand<MacAddressContainerViewModel>(address =>
            {
                if (address == null)
                {
                    Tracer.TraceError("Selected mac address was null in RemoveMacAddressCommand");
                    return;
                }

                Tracer.TraceInformation($"Remove mac address {address}");
                // RemoveAll drops every entry whose MAC matches by AddressEquals, not just the
                // instance passed in.
                MacAddressList.RemoveAll(a => a.MacAddress.AddressEquals(address.MacAddress));
            }, a => a != null);

            AddIpAddressCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Add ip address request");
                AddIpAddressInteraction.Raise(new IpAddressInteraction(IpAddressList));
            });

            RemoveIpAddressCommand = new DelegateCommand<Address>(address =>
            {
                if (address == null)
                {
                    Tracer.TraceError("Selected ip address was null in RemoveIpAddressCommand");
                    return;
                }

                Tracer.TraceInformation($"Remove ip address {address}");
                // Every entry with an equal AddressProperty string is removed.
                IpAddressList.RemoveAll(a => a.AddressProperty.Equals(address.AddressProperty));
            }, a => a != null);

            AvailableInterfaceTypes = CreateInterfaceTypes();
            // BsuIs products start with Logical; every other product type starts with Any.
            InterfaceType = _productType == ProductType.BsuIs ? InterfaceType.Logical : InterfaceType.Any;

            // A new Id is made per constructed instance; ShallowCopy keeps the same Id.
            Id = Guid.NewGuid();
        }

        public Guid Id { get; }

        public Address SelectedIpAddress
        {
            get
            {
                return _selectedIpAddress;
            }

            set
            {
                _selectedIpAddress = value;
                RaisePropertyChanged(nameof(SelectedIpAddress));
                // Re-queries the remove command's can-execute so the button state follows the
                // selection.
                RemoveIpAddressCommand.RaiseCanExecuteChanged();
            }
        }

        public MacAddressContainerViewModel SelectedMacAddress
        {
            get
            {
                return _selectedMacAddress;
            }

            set
            {
                _selectedMacAddress = value;
                RaisePropertyChanged(nameof(SelectedMacAddress));
                RemoveMacAddressCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _isNameValid = true;
        public bool IsNameValid
        {
            get
            {
                return _isNameValid;
            }

            set
            {
                // PropertyChanged is raised on every set, even when the value does not change.
                _isNameValid = value;
                RaisePropertyChanged(nameof(IsNameValid));
            }
        }

        public NameValidationError NameValidationError
        {
            get
            {
                return _nameValidationError;
            }

            set
            {
                _nameValidationError = value;
                RaisePropertyChanged(nameof(NameValidationError));
            }
        }

        /// <summary>
        /// Computed on each read; no change notification is raised for IsValid here.
        /// </summary>
        public bool IsValid => IsNameValid && NameValidationError == NameValidationError.None;

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;

                // The error is computed first and IsNameValid is derived from it. For example,
                // Name "  " gives Empty and IsNameValid false.
                NameValidationError = ValidateName();
                IsNameValid = NameValidationError == NameValidationError.None;

                RaisePropertyChanged(nameof(Name));
            }
        }

        public string OriginalName { get; set; }

        /// <summary>
        /// Rebuilt on each read. Nothing in this class raises a change notification for it when the
        /// lists change.
        /// </summary>
        public string IpAddressesString => string.Join(", ", IpAddressList.Select(a => a.AddressProperty));

        public string MacAddressesString => string.Join(", ", MacAddressList.Select(a => a.DisplayAddress));

        public ObservableCollection<InterfaceType> AvailableInterfaceTypes { get; }

        public InterfaceType InterfaceType { get; set; }

        public ICommand AddMacAddressCommand { get; }

        public DelegateCommand RemoveMacAddressCommand { get; }

        public ICommand AddIpAddressCommand { get; }

        public DelegateCommand RemoveIpAddressCommand { get; }

        /// <summary>
        /// MemberwiseClone shares the same collections, commands, Id and _existingAdapters with the
        /// source. The copied commands' closures still refer to the source instance, so they act on
        /// the source's lists.
        /// </summary>
        public NetworkAdapterRuleOverFacade ShallowCopy()
        {
            return (NetworkAdapterRuleOverFacade)MemberwiseClone();
        }

        private NameValidationError ValidateName()
        {
            if (string.IsNullOrWhiteSpace(Name))
            {
                return NameValidationError.Empty;
            }

            // Uses case-sensitive ordinal equality: "Eth" and "eth" are not duplicates.
            return IsExistingAdapterName(Name) ? NameValidationError.Duplicate : NameValidationError.None;
        }

        private bool IsExistingAdapterName(string name)
        {
            // Say you edit an adapter with OriginalName "Eth" and set Name back to "Eth". Every
            // adapter named "Eth" is skipped, so the result is None.
            return _existingAdapters
                .Where(a => a.Name != OriginalName)
                .Contains(a => a.Name.Equals(name));
        }
    }
}
