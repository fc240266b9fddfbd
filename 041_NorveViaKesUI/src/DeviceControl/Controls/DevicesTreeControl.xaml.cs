/*
 * Code-behind for a tree control that lists devices from a bound provider, grouped by device type
 * and, within a type, by VidPid. The tree is rebuilt when the provider is set, when it raises
 * DevicesChanged, or when the filter scope changes. Each rebuild creates new view models and
 * replaces Devices with a change notification. Selecting a node turns it into SelectedDevice,
 * which tells whole-model selections apart from single-device ones.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kes.UI.DeviceControl.Controls.DeviceTree;
using NorveVia.Kes.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.DeviceControl.Controls
{
    public partial class DevicesTreeControl : UserControl, INotifyPropertyChanged
    {
        public DevicesTreeControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// When scrolling is disabled, the tree's own wheel handling is suppressed by marking the
        /// event handled. A fresh copy is then raised on the parent so an outer container can
        /// scroll instead. A new args object is needed because the original is already handled; if
        /// the parent is not a UIElement, nothing is raised.
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (sender is NorveVia.UI.Core.Visuals.Controls.TreeListBox.TreeListBox
                && !e.Handled
                && IsScrollDisabled)
            {
                e.Handled = true;
                var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                eventArg.RoutedEvent = MouseWheelEvent;
                eventArg.Source = sender;
                var parent = ((Control)sender).Parent as UIElement;
                parent?.RaiseEvent(eventArg);
            }
        }

        /// <summary>
        /// Plain property with no change notification; it is read on each wheel event, so a change
        /// takes effect on the next scroll.
        /// </summary>
        public bool IsScrollDisabled { get; set; }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("DeviceControl");

        private DevicesFilterScope _devicesFilterScope;
        private NorveVia.Kes.UI.Services.Settings.IDevicesProvider _devicesProvider;

        public IEnumerable<DevicesFilterScope> AvailableDevicesFilterScopes => 
            EnumOperations.GetMembers<DevicesFilterScope>();

        public ITreeModel Devices { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setting an equal value does nothing; any new value rebuilds the tree at once.
        /// </summary>
        public DevicesFilterScope DevicesFilterScope
        {
            get => _devicesFilterScope;
            set
            {
                if (_devicesFilterScope != value)
                {
                    _devicesFilterScope = value;
                    RefreshDevicesTree();
                }
            }
        }

        private object _selectedItem;

        /// <summary>
        /// Values are compared by reference. A model node becomes SelectedAsDeviceModel carrying
        /// its representative device, and a device instance becomes SelectedAsConcreteDevice.
        /// Anything else, such as a type node or null, clears SelectedDevice.
        /// </summary>
        public object SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;

                    var selectedDevice = value switch
                    {
                        DeviceModelViewModel deviceModel => new SelectedDeviceViewModel(DeviceSelectedType.SelectedAsDeviceModel, deviceModel.DeviceModel),
                        DeviceInstanceViewModel deviceInstance => new SelectedDeviceViewModel(DeviceSelectedType.SelectedAsConcreteDevice, deviceInstance),
                        _ => (SelectedDeviceViewModel)null
                    };

                    SelectedDevice = selectedDevice;
                }
            }
        }

        public static readonly DependencyProperty SelectedDeviceProperty =
            DependencyProperty.Register(nameof(SelectedDevice), typeof(SelectedDeviceViewModel), typeof(DevicesTreeControl));

        public SelectedDeviceViewModel SelectedDevice
        {
            get => (SelectedDeviceViewModel)GetValue(SelectedDeviceProperty);
            set => SetValue(SelectedDeviceProperty, value);
        }

        public static readonly DependencyProperty DevicesProviderProperty = DependencyProperty.Register(
            nameof(DevicesProvider),
            typeof(IDevicesProvider),
            typeof(DevicesTreeControl),
            new PropertyMetadata(OnDevicesProviderChanged));

        public IDevicesProvider DevicesProvider
        {
            get => (IDevicesProvider)GetValue(DevicesProviderProperty);
            set => SetValue(DevicesProviderProperty, value);
        }

        public static readonly DependencyProperty FilterProperty = DependencyProperty.Register(
            nameof(Filter),
            typeof(string),
            typeof(DevicesTreeControl));

        public string Filter
        {
            get => (string)GetValue(FilterProperty);
            set => SetValue(FilterProperty, value);
        }

        /// <summary>
        /// Runs on every change of the dependency property, including a change to null.
        /// </summary>
        private static void OnDevicesProviderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = (DevicesTreeControl)d;
            ctrl.AddProvider((IDevicesProvider)e.NewValue);
        }

        /// <summary>
        /// For null, only the field is cleared; the existing tree stays until a later refresh,
        /// which then builds an empty one.
        /// </summary>
        private void AddProvider(IDevicesProvider provider)
        {
            _devicesProvider = provider;
            if (_devicesProvider != null)
            {
                Subscribe(_devicesProvider);
                RefreshDevicesTree();
            }
        }

        /// <summary>
        /// The handler is passed through WeakEventHandler.Wrap together with a callback that
        /// detaches it from this provider's DevicesChanged.
        /// </summary>
        private void Subscribe(IDevicesProvider devicesProvider)
        {
            devicesProvider.DevicesChanged +=
                WeakEventHandler.Wrap(
                    RefreshDevicesTree,
                    eh => devicesProvider.DevicesChanged -= eh);
        }

        private void RefreshDevicesTree()
        {
            Trace.TraceInformation("Update devices tree");

            IEnumerable<DeviceInstanceViewModel> allDevices;
            if (_devicesProvider != null)
            {
                // Only the All scope asks for every device; any other scope requests the allowable
                // devices.
                var filter = DevicesFilterScope == DevicesFilterScope.All ? DevicesFilter.All : DevicesFilter.Allowable;
                // GetDevices runs now, but the Select is deferred, so view models are created only
                // when CreateDevicesTree enumerates the sequence.
                allDevices = _devicesProvider.GetDevices(filter)
                    .Select(d => new DeviceInstanceViewModel(d, d.IsConnected));
            }
            else
            {
                allDevices = Enumerable.Empty<DeviceInstanceViewModel>();
            }

            // Bindings see the new tree only through this notification, since Devices has no
            // notifying setter.
            Devices = CreateDevicesTree(allDevices);
            RaisePropertyChanged(nameof(Devices));
        }

        /// <summary>
        /// Builds three levels. Type nodes are ordered by DeviceType value. Under each, devices
        /// without a VidPid come first as leaves ordered by InstancePath, followed by one model
        /// node per VidPid ordered by DeviceName. For example, USB devices A (no VidPid), B and C
        /// (VidPid v1) and D (v2) give a USB node with A first, then model nodes for v1 and v2
        /// sorted by the names of B and D.
        /// </summary>
        private ITreeModel CreateDevicesTree(IEnumerable<DeviceInstanceViewModel> allDevices)
        {
            var deviceTypes = new List<DeviceTypeViewModel>();

            foreach (var devicesByType in allDevices.GroupBy(d => d.DeviceType))
            {
                var withOutVidPid = 
                    devicesByType
                    .Where(d => string.IsNullOrEmpty(d.Device.VidPid))
                    .OrderBy(d => d.InstancePath)
                    .ToList();

                var devicesTreeChildren = new List<object>(withOutVidPid);

                var childrenViewModels = new List<DeviceModelViewModel>();
                // Leaves the devices of this group with a non-empty VidPid, since withOutVidPid
                // holds the rest.
                var withVidPid = devicesByType.Except(withOutVidPid);
                foreach (var devicesByModel in withVidPid.GroupBy(d => d.Device.VidPid))
                {
                    // The first device of each VidPid group names the model node and is the device
                    // reported when that node is selected.
                    var deviceModelName = devicesByModel.First();
                    var deviceModelModel = new DeviceModelViewModel(deviceModelName, devicesByModel);
                    childrenViewModels.Add(deviceModelModel);
                }

                childrenViewModels = childrenViewModels.OrderBy(dm => dm.DeviceName).ToList();
                devicesTreeChildren.AddRange(childrenViewModels);

                deviceTypes.Add(new DeviceTypeViewModel(devicesByType.Key, devicesTreeChildren));
            }

            // The OrderBy is not materialized, so the sort runs again each time Roots is
            // enumerated.
            ITreeModel devices = new DevicesTreeModel(
                deviceTypes.OrderBy(d => d.DeviceType));
            return devices;
        }

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(
                this,
                new PropertyChangedEventArgs(propertyName));
        }
    }
}
