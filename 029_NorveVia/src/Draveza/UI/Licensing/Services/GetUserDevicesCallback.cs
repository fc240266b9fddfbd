/*
 * Turns the result of an asynchronous user-devices request into the outcome of a task completion
 * source supplied by its creator. On success the raw device records are grouped by GroupId and
 * each group is folded into one record. The merged records are then mapped to view models through
 * an injected factory that is also told whether the record is this machine. Devices without any
 * service installation are dropped. Other result codes cancel or fault the task instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Management;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Licensing.ViewModel.ConnectedDevices;

namespace  NorveVia.Kis.UI.Licensing.Services
{
    public sealed class GetUserDevicesCallback : UcpCallbackBase, IGetUserDevicesCallback
    {
        private readonly TaskCompletionSource<ConnectedDeviceViewModel[]> _taskCompletionSource;
        private readonly string _currentHardwareId;
        private readonly Func<UserDeviceInfo, bool, ConnectedDeviceViewModel> _connectedDeviceFactory;

        public GetUserDevicesCallback(
            TaskCompletionSource<ConnectedDeviceViewModel[]> taskCompletionSource,
            string currentHardwareId,
            Func<UserDeviceInfo, bool, ConnectedDeviceViewModel> connectedDeviceFactory)
        {
            _taskCompletionSource = taskCompletionSource.EnsureArgumentIsNotNull();
            _currentHardwareId = currentHardwareId.EnsureIsNotNull();
            _connectedDeviceFactory = connectedDeviceFactory.EnsureIsNotNull();
        }

        /// <summary>
        /// Success yields the converted list, OperationCanceled a cancelled task, and any other
        /// code a UcpOperationFailedException carrying that code; a completion source can be
        /// completed only once, so a second call would throw.
        /// </summary>
        bool IGetUserDevicesCallback.OnGetUserDevicesComplete(int result, IList<UserDeviceInfo> devices)
        {
            Tracer.TraceInformation($"{nameof(IGetUserDevicesCallback.OnGetUserDevicesComplete)} with {(ResultCode)result} result.");

            var resultCode = (UcpResultCode)result;
            switch (resultCode)
            {
                case UcpResultCode.Success:
                    _taskCompletionSource.SetResult(ConvertToConnectedDevices(devices));
                    break;

                case UcpResultCode.OperationCanceled:
                    _taskCompletionSource.SetCanceled();
                    break;

                default:
                    _taskCompletionSource.SetException(new UcpOperationFailedException(resultCode));
                    break;
            }

            return true;
        }

        /// <summary>
        /// For example, records A1 and A2 in group A and B1 in group B give two view models, unless
        /// a merged record has no service installations, in which case it is left out.
        /// </summary>
        private ConnectedDeviceViewModel[] ConvertToConnectedDevices(IEnumerable<UserDeviceInfo> userDevices)
        {
            return userDevices
                .GroupBy(device => device.GroupId)
                .Select(MergeDeviceGroup)
                .Select(MapToViewModel)
                .Where(deviceInfo => deviceInfo.Services.Any())
                .ToArray();
        }

        /// <summary>
        /// Aggregate without a seed returns a one-record group unchanged; otherwise it folds
        /// records pairwise into a fresh deep copy at each step, so the hardware ID, time and list
        /// assignments do not touch the input records.
        /// </summary>
        private UserDeviceInfo MergeDeviceGroup(IEnumerable<UserDeviceInfo> group)
        {
            return group.Aggregate((firstDevice, nextDevice) =>
            {
                var firstDeviceCopy = firstDevice.DeepCopyEkaStruct()
                    .EnsureIsInstanceOfType<UserDeviceInfo>();

                // If any record in the group is this machine, the merged record takes its hardware
                // ID, so IsThisDevice marks the whole group as this device.
                if(string.Equals(nextDevice.HardwareId, _currentHardwareId, StringComparison.OrdinalIgnoreCase))
                {
                    firstDeviceCopy.HardwareId = nextDevice.HardwareId;
                }

                // Keeps the earliest registration time in the group.
                if (nextDevice.RegistrationTime < firstDeviceCopy.RegistrationTime)
                {
                    firstDeviceCopy.RegistrationTime = nextDevice.RegistrationTime;
                }

                // Concat is lazy and still reads firstDevice's list after the copy's list is
                // cleared, so the copy must hold its own list.
                var serviceInstallations = firstDevice.ServiceInstallations.Concat(nextDevice.ServiceInstallations);
                firstDeviceCopy.ServiceInstallations.Clear();

                foreach (var serviceInfo in serviceInstallations)
                {
                    // Services are de-duplicated by ServiceId, so at most one match exists; a
                    // service stays unconfirmed only if every record reports it unconfirmed, so
                    // true and false merge to false.
                    var existingService = firstDeviceCopy.ServiceInstallations.SingleOrDefault(element => element.ServiceId == serviceInfo.ServiceId);
                    if (existingService is object)
                    {
                        existingService.IsUnconfirmed &= serviceInfo.IsUnconfirmed;
                    }
                    else
                    {
                        firstDeviceCopy.ServiceInstallations.Add(serviceInfo);
                    }
                }

                return firstDeviceCopy;
            });
        }

        private ConnectedDeviceViewModel MapToViewModel(UserDeviceInfo deviceInfo)
        {
            return _connectedDeviceFactory(deviceInfo, IsThisDevice(deviceInfo));
        }

        private bool IsThisDevice(UserDeviceInfo deviceInfo)
        {
            // Case-insensitive, like the comparison used while merging.
            return string.Equals(_currentHardwareId, deviceInfo.HardwareId, StringComparison.OrdinalIgnoreCase);
        }
    }
}
