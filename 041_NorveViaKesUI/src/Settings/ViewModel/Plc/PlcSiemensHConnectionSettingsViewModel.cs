/*
 * Edits connection settings for an H-series Siemens PLC that keeps a list of endpoints instead of
 * one address. The IP, port, rack and slot overrides hold a draft entry in local fields.
 * AddEndpoint builds an endpoint from the draft, adds it to Endpoints and a deep copy of it to the
 * configuration, then reports the model change. RemoveEndpoint removes the selected entry from
 * both lists and can run only while an endpoint is selected.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc
{
    public sealed class PlcSiemensHConnectionSettingsViewModel : PlcSiemensConnectionSettingsViewModel
    {
        public PlcSiemensHConnectionSettingsViewModel(
            PlcChecker.PlcConfig plcConfig,
            Action modelChangedCallBack)
            : base(plcConfig, modelChangedCallBack)
        {
            IsHSeries = true;
            // Filled once from the configuration; afterwards the add and remove handlers keep it
            // and PlcConfig.Endpoints in step.
            Endpoints = new ObservableCollection<PlcEndpointViewModel>(plcConfig.Endpoints.Select(
                e => new PlcEndpointViewModel(e)));
            _addEndpoint = new DelegateCommand(AddEndpointHandler);
            // Removal is enabled only while an endpoint is selected; the SelectedEndpoint setter
            // re-queries this condition.
            _removeEndpoint = new DelegateCommand(RemoveEndpointHandler, () => SelectedEndpoint != null);
        }

        public ObservableCollection<PlcEndpointViewModel> Endpoints { get; }

        public PlcEndpointViewModel SelectedEndpoint
        {
            get
            {
                return _selectedEndpoint;
            }
            set
            {
                // Only a real change notifies the remove command; the setter raises no
                // PropertyChanged.
                if (value != _selectedEndpoint)
                {
                    _selectedEndpoint = value;
                    _removeEndpoint.RaiseCanExecuteChanged();
                }
            }
        }

        public System.Windows.Input.ICommand AddEndpoint => _addEndpoint;

        public System.Windows.Input.ICommand RemoveEndpoint => _removeEndpoint;

        /// <summary>
        /// These overrides keep values in local fields instead of the configuration, so they only
        /// describe the next endpoint to add.
        /// </summary>
        public override string IPAddress 
        { 
            get => _ipAddress;
            set => _ipAddress = value;
        }

        public override ushort PortNumber 
        { 
            get => _portNumber;
            set => _portNumber = value;
        }

        public override byte RackNumber 
        { 
            get => _rackNumber;
            set => _rackNumber = value;
        }

        public override byte SlotNumber 
        { 
            get => _slotNumber;
            set => _slotNumber = value;
        }

        private void AddEndpointHandler()
        {
            var endpointViewModel = new PlcEndpointViewModel(_ipAddress, _portNumber, _rackNumber, _slotNumber);
            // Contains depends on PlcEndpointViewModel equality, so a duplicate leaves both lists
            // unchanged and skips the change callback.
            if (Endpoints.Contains(endpointViewModel))
            {
                // Silently ignore
                return;
            }

            Endpoints.Add(endpointViewModel);
            // The configuration receives a deep copy, not the endpoint object held by the view
            // model.
            PlcConfig.Endpoints.Add(endpointViewModel.Endpoint.DeepCopy());

            ModelChangedCallBack();
        }
        
        private void RemoveEndpointHandler()
        {
            PlcConfig.Endpoints.Remove(_selectedEndpoint.Endpoint);
            Endpoints.Remove(_selectedEndpoint);
            // Clearing the selection disables RemoveEndpoint through the setter's
            // RaiseCanExecuteChanged call.
            SelectedEndpoint = null;

            ModelChangedCallBack();
        }

        private readonly DelegateCommand _addEndpoint;
        private readonly DelegateCommand _removeEndpoint;
        private string _ipAddress;
        private ushort _portNumber;
        private byte _rackNumber;
        private byte _slotNumber;
        private PlcEndpointViewModel _selectedEndpoint;
    }
}
