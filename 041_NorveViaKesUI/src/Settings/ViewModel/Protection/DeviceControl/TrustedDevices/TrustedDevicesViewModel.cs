/*
 * Presents device-control trusted devices as one editable list, merging the general trusted-device
 * collection and the trusted network printer collection from the same settings object. Reads build
 * a fresh combined list from the current settings. Writes let the caller change that list, then
 * split it by device type back into the two stored collections through Configure. Nothing persists
 * until OnConfirm calls Commit. Outside changes to the settings arrive through a weak subscription
 * and are posted to the UI, where they refresh IsLocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.TrustedDevices;

public sealed class TrustedDevicesViewModel : ItemListViewModelBase<TrustedDeviceViewModel, TrustedDevice>
{
	/// <summary>
	/// Source for every read (Value), every write (Configure) and persisting (Commit); HasChanges
	/// also comes from here.
	/// </summary>
	private readonly ICommitableConfigurableValue<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> _settingsController;
	private readonly IDeviceControlViewLauncher _viewLauncher;
	private readonly ISettingsImporter _importer;
	private readonly ISettingsExporter _exporter;

	public TrustedDevicesViewModel(
		BackNavigationService backNavigationService,
		IPasswordAllowanceChecker passwordAllowanceChecker,
		RegionContextParametersRetriever retriever,
		IDeviceControlViewLauncher viewLauncher,
		ISettingsImporter importer,
		ISettingsExporter exporter)
		: base(backNavigationService, passwordAllowanceChecker, "DeviceControl")
	{
		Guard.ArgumentIsNotNull(retriever, nameof(retriever));
		Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
		Guard.ArgumentIsNotNull(importer, nameof(importer));
		Guard.ArgumentIsNotNull(exporter, nameof(exporter));
		_viewLauncher = viewLauncher;
		_importer = importer;
		_exporter = exporter;
		// The controller must be assigned before Subscribe, which attaches to it.
		_settingsController = retriever.ExtractDeviceControlSettings();
		Subscribe(_settingsController);
	}

	/// <summary>
	/// Only the Mandatory flag of the general trusted-device setting is consulted; the printer
	/// collection has no say in locking.
	/// </summary>
	public bool IsLocked => _settingsController.Value.TrustedDevices.Mandatory;

	protected override IList<TrustedDevice> GetSettingsItemList()
	{
		// Each stored entry goes through DeepCopy before it is placed in the returned list.
		var trustedDevices = _settingsController.Value.TrustedDevices.Value
			.Select(d => d.DeepCopy())
			.ToList();

		var trustedPrinterDevices = _settingsController.Value.PrinterAdvancedSettings.TrustedNetworkPrinters.Value
			.Select(d => d.DeepCopy())
			.ToList();

		// General devices come first, then printers: 3 devices and 2 printers give 5 items, with
		// the printers at indexes 3 and 4.
		var concatLists = trustedDevices.Concat(trustedPrinterDevices).ToList();
		return concatLists;
	}

	protected override void ApplySettingsItemList(Action<IList<TrustedDevice>> change)
	{
		// The working list is rebuilt from the current settings on every call, so the change is
		// applied to the latest state rather than to an older list.
		var tempList = GetSettingsItemList();
		change(tempList);
		_settingsController.Configure(s =>
		{
			// Both collections are cleared and refilled from the whole list. A TrustedPrinter item
			// lands only in TrustedNetworkPrinters, any other type only in TrustedDevices, and an
			// item whose type changed moves between them.
			s.TrustedDevices.Value.Clear();
			s.TrustedDevices.Value.AddRange(tempList.Where(d => d.DeviceType != DeviceType.TrustedPrinter));
			s.PrinterAdvancedSettings.TrustedNetworkPrinters.Value.Clear();
			s.PrinterAdvancedSettings.TrustedNetworkPrinters.Value.AddRange(tempList.Where(d => d.DeviceType == DeviceType.TrustedPrinter));
		});
	}

	protected override bool IsEqualByKeyFields(TrustedDeviceViewModel item1, TrustedDeviceViewModel item2)
	{
		// DeviceType and FriendlyName are ignored here, so a printer and a device with the same
		// HardwareId and VidPid count as the same item.
		return item1.HardwareId == item2.HardwareId &&
			item1.VidPid == item2.VidPid;
	}

	protected override void OnSettingsChangedCore()
	{
		base.RaisePropertyChanged(nameof(IsLocked));
	}

	protected override TrustedDevice ConvertListItemToSettingsItem(TrustedDeviceViewModel listItem)
	{
		return listItem.ToNativeDevice();
	}

	protected override TrustedDeviceViewModel ConvertSettingsItemToListItem(TrustedDevice listItem)
	{
		return new TrustedDeviceViewModel(listItem);
	}

	protected override string ListItemToString(TrustedDeviceViewModel listItem)
	{
		// Falls back to VidPid when HardwareId is null or empty, giving for example
		// "TrustedPrinter:'Office-USB\VID_1234'".
		return $"{listItem.DeviceType}:'{listItem.FriendlyName}-{(string.IsNullOrEmpty(listItem.HardwareId) ? listItem.VidPid : listItem.HardwareId)}'";
	}

	protected override string GetSettingsName() => "TrustedDevices";

	protected override void EditListItem(TrustedDevice listItem, Action<TrustedDevice> commitCallback)
	{
		Guard.ArgumentIsNotNull(commitCallback, nameof(commitCallback));
		// The view model passes itself to the launcher alongside the device and the callback that
		// receives the edited result.
		_viewLauncher.EditTrustedDevice(listItem, commitCallback, this);
	}

	protected override void OnConfirm()
	{
		_settingsController.Commit();
	}

	protected override void Export(ICollection<TrustedDeviceViewModel> exportingItems, string filePath)
	{
		// Each list item is turned back into a native record with ToNativeDevice before export.
		var trustedDevices = exportingItems.Select(ConvertListItemToSettingsItem).ToList();
		_exporter.ExportTrustedDevices(filePath, trustedDevices);
	}

	protected override ResultCode Import(string filePath, out List<TrustedDeviceViewModel> importedItems)
	{
		// Both outputs start empty, so a failed import returns its result code with an empty item
		// list.
		importedItems = [];
		IList<TrustedDevice> trustedDevices = [];
		var result = _importer.ImportTrustedDevices(filePath, ref trustedDevices);
		if (result == ResultCode.sOk)
		{
			importedItems = trustedDevices.Select(ConvertSettingsItemToListItem).ToList();
		}
		return result;
	}

    protected override bool HasChanges => _settingsController.HasChanges;

    private void Subscribe(ICommitableConfigurableValue<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> settingsController)
	{
		// The handler is wrapped by WeakEventHandler.Wrap, which also gets a lambda that removes
		// the wrapped handler from ValueChanged.
		settingsController.ValueChanged += WeakEventHandler.Wrap<Action<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings, global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings>>(
			OnSettingsChanged,
			handler => settingsController.ValueChanged -= handler);
	}

	private void OnSettingsChanged(global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings from, global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings to)
	{
		// The old and new settings values are ignored; the base refresh is posted through
		// InUiAsync instead of running inline.
		InUiAsync(() => OnSettingsChanged());
    }
}
