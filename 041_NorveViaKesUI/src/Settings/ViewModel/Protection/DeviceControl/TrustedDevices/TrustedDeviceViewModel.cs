/*
 * Wraps a trusted-device settings object for editing. The constructor works on a deep copy, and
 * each property setter writes straight into that copy and raises a change notification, so
 * ToNativeDevice reflects the current edits. Principals are mirrored the other way: any change in
 * PrincipalsViewModel rebuilds the native list. For new entries, picking a device in
 * SelectedDevice fills the identifying fields and then raises DeviceChanged so the owning editor
 * can set default users.
 */
using System;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Kes.UI.DeviceControl.Controls;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.TrustedDevices
{
	public class TrustedDeviceViewModel : CheckableListItemBase, IEquatable<TrustedDeviceViewModel>
	{
		private readonly TrustedDevice _nativeDevice;
		private SelectedDeviceViewModel _selectedDevice;

		/// <summary>
		/// Types for which HasFileSystem is false; this decides how DeviceChanged handlers set
		/// default users.
		/// </summary>
		private static readonly DeviceType[] DevicesWithFileSystem =
		{
			DeviceType.BluetoothRadioDevice,
			DeviceType.CustomDevice,
			DeviceType.PortableDevice,
			DeviceType.Printer,
			DeviceType.SeDevice,
			DeviceType.MtpDevice,
			DeviceType.HidDevice
		};

		/// <summary>
		/// Only this constructor marks the item as new, which lets SelectedDevice fill fields and
		/// raise DeviceChanged.
		/// </summary>
		public TrustedDeviceViewModel() : this(new TrustedDevice())
		{
			IsNewItem = true;
		}

		public TrustedDeviceViewModel(TrustedDevice device) : base("DeviceControl")
		{
			Guard.ArgumentIsNotNull(device);
			_nativeDevice = device.DeepCopy();
			Principals = new PrincipalsViewModel(_nativeDevice.Principals);
			// On each notification the native list is cleared and refilled in full from the view
			// models, so it matches the UI list afterwards.
			Principals.PropertyChanged += (p, e) =>
			{
				_nativeDevice.Principals.Clear();
				_nativeDevice.Principals.AddRange(Principals.Principals.Select(principalVm => principalVm.ToNativePrincipal()));
				RaisePropertyChanged(nameof(Principals));
			};
		}

		public bool IsNewItem { get; }

		public PrincipalsViewModel Principals { get; }

		public event Action DeviceChanged;

		public string Comment
		{
			get => _nativeDevice.Comment;
			set
			{
				_nativeDevice.Comment = value;
				RaisePropertyChanged(nameof(Comment));
			}
		}

		public string VidPid
		{
			get => _nativeDevice.VidPid;
			set
			{
				_nativeDevice.VidPid = value;
				RaisePropertyChanged(nameof(VidPid));
			}
		}

		public string HardwareId
		{
			get => _nativeDevice.HardwareId;
			set
			{
				_nativeDevice.HardwareId = value;
				RaisePropertyChanged(nameof(HardwareId));
			}
		}

		public string FriendlyName
		{
			get => _nativeDevice.FriendlyName;
			set
			{
				_nativeDevice.FriendlyName = value;
				RaisePropertyChanged(nameof(FriendlyName));
			}
		}

		public DeviceType DeviceType
		{
			get => _nativeDevice.DeviceType;
			set
			{
				_nativeDevice.DeviceType = value;
				RaisePropertyChanged(nameof(DeviceType));
			}
		}

		public SelectedDeviceViewModel SelectedDevice
		{
			get => _selectedDevice;
			set
			{
				_selectedDevice = value;
				Tracer.TraceInformation($"Selected new trusted device: {value.Dump()}");
				// For an existing entry the selection is only stored; identifiers, type and
				// principals stay as loaded and no event is raised.
				if (IsNewItem)
				{
					if (_selectedDevice == null)
					{
						VidPid = null;
						HardwareId = null;
						FriendlyName = null;
						DeviceType = default;
					}
					else
					{
						DeviceInstanceViewModel deviceInstanceVm = value.DeviceInstanceViewModel;
						var deviceInfo = deviceInstanceVm.Device;

						// Exactly one identifier is kept, depending on how the device was picked;
						// the other is set to an empty string, not null.
						if (value.DeviceSelectedType == DeviceSelectedType.SelectedAsDeviceModel)
						{
							Tracer.TraceInformation($"Selected device model, save only VidPid: {deviceInfo.VidPid}");
							VidPid = deviceInfo.VidPid;
							HardwareId = string.Empty;
						}

						if (value.DeviceSelectedType == DeviceSelectedType.SelectedAsConcreteDevice)
						{
							Tracer.TraceInformation($"Selected concrete device, save only HardwareId: {deviceInfo.HardwareId}");
							VidPid = string.Empty;
							HardwareId = deviceInfo.HardwareId;
						}

						FriendlyName = deviceInfo.FriendlyName;
						DeviceType = deviceInstanceVm.DeviceType;
						Tracer.TraceInformation($"Result: {_nativeDevice.Dump()}");
					}
					// Every property is announced because several were rewritten at once.
					// DeviceChanged fires afterwards, so its handlers see the updated DeviceType
					// and HasFileSystem.
					RaiseAllPropertiesChanged();
					DeviceChanged?.Invoke();
				}
			}
		}

		/// <summary>
		/// True when DeviceType is not in the list above; for example, Printer gives false.
		/// </summary>
		public bool HasFileSystem => !DeviceType.In(DevicesWithFileSystem);

		public TrustedDevice ToNativeDevice()
		{
			// Returns the live wrapped object, not a copy, so a change made through either it or
			// this view model is seen by both.
			return _nativeDevice;
		}

		/// <summary>
		/// At least one identifier and one principal are required. For example, an empty HardwareId
		/// with VidPid set and one principal is valid, but two empty identifiers are not.
		/// </summary>
		public override bool IsValid() => (!string.IsNullOrEmpty(HardwareId) || !string.IsNullOrEmpty(VidPid)) &&
										  Principals.Principals.Any();

		public bool Equals(TrustedDeviceViewModel other)
		{
			// Equality and the hash both delegate to the wrapped TrustedDevice, so view models
			// over equal device data compare equal.
			return ToNativeDevice().Equals(other.ToNativeDevice());
		}

		public override bool Equals([CanBeNull] object obj)
		{
			if (obj is TrustedDeviceViewModel trustedDeviceViewModel)
			{
				return Equals(trustedDeviceViewModel);
			}

			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return ToNativeDevice().GetHashCode();
		}
	}
}
