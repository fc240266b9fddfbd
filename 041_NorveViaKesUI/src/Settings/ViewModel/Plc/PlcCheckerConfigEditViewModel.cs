/*
 * Edits a PLC checker configuration by letting the user pick a stored PLC record for the chosen
 * PLC type, then copying that record into the edited item. Changing PlcType reloads
 * AvailableConfigs from the optional storage. Selecting a record rebuilds ReferenceFirmwares and
 * reports a model change. On confirm, the selected record's firmware history, connection settings,
 * endpoints and description are written into Item, which is then passed to the commit callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

using NorveVia.Kes.UI.Services.Plc;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Common.Log;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc
{
	/// <summary>
	/// Представляет модель представления для работы с конфигурацией плц сервера.
	/// </summary>
	public sealed class PlcCheckerConfigEditViewModel : ItemEditViewModel<PlcCheckerConfig>
	{
		/// <summary> Минимальный интервал опроса ПЛЦ-сервера. </summary>
		public const uint MinPollingIntervalMinutes = 1;
		private readonly Action<PlcCheckerConfig> _commitCallback;

		/// <summary>
		/// Holds the storage only if the optional service was available at construction; otherwise
		/// AvailableConfigs is never filled by this class.
		/// </summary>
		private readonly Option<IPlcStorage> _plcStorage;
		private PlcRecordViewModel _selectedPlcRecord;

		/// <summary> Возвращает коллекцию доступных конфигураций. </summary>
		public ObservableCollection<PlcRecordViewModel> AvailableConfigs { get; } = new ObservableCollection<PlcRecordViewModel>();

		/// <summary> Возвращает коллекцию эталонных прошивок выбранной записи. </summary>
		public ObservableCollection<PlcReferenceFirmwareViewModel> ReferenceFirmwares { get; } = new ObservableCollection<PlcReferenceFirmwareViewModel>();

		/// <summary> Возвращает или устанавливает тип ПЛЦ. </summary>
		public PlcType PlcType
		{
			get => GetValue<PlcType>(nameof(PlcType));
			set
			{
				SetValue<PlcType>(nameof(PlcType), value);
				// Reloading here keeps AvailableConfigs in step with the type, so after a change
				// only records returned for the new type are listed.
				UpdateAvailableConfigs();
			}
		}

		/// <summary>
		/// Возвращает или устанавливает выбранную запись ПЛЦ.
		/// </summary>
		public PlcRecordViewModel SelectedPlcRecord
		{
			get => _selectedPlcRecord;
			set
			{
				// Assigning the same instance again does nothing, so the firmware list is not
				// rebuilt and no change is reported.
				if (!ReferenceEquals(_selectedPlcRecord, value))
				{
					_selectedPlcRecord = value;
					// The list is cleared before the null check, so setting null leaves it empty
					// and IsValidModel becomes false.
					ReferenceFirmwares.Clear();
					if (_selectedPlcRecord != null)
					{
						var refFws = from f in _selectedPlcRecord.PlcConfigRecord.FirmwareHistory
									 select new PlcReferenceFirmwareViewModel(f, _selectedPlcRecord.Description);
						ReferenceFirmwares.AddRange(refFws);
					}
					// The change is reported only after the firmware list is rebuilt, so
					// IsValidModel is read against the new record and its firmware count.
					OnModelChanged(Model);
				}
			}
		}

		/// <inheritdoc />
		protected override bool IsValidModel => SelectedPlcRecord != null && ReferenceFirmwares.Count > 0;

		/// <inheritdoc />
		protected override ComponentTracer Tracer => ComponentTracer.Get(TraceComponents.PlcTask);

		/// <summary>
		/// Создает новый экземпляр класса <see cref="PlcCheckerConfigEditViewModel" />.
		/// </summary>
		public PlcCheckerConfigEditViewModel(PlcCheckerConfig plcCheckerConfig, OptionalService<IPlcStorage> plcStorage, Action<PlcCheckerConfig> commitCallback)
			: base(plcCheckerConfig)
		{
			_commitCallback = Guard.EnsureArgumentIsNotNull(commitCallback, null, nameof(commitCallback));

			// Availability is checked once here, and a service that becomes available later is not
			// picked up.
			_plcStorage = Guard.EnsureArgumentIsNotNull(plcStorage, null, nameof(plcStorage)).IsAvailable
				? Option.Some(plcStorage.ServiceInstance)
				: Option.None<IPlcStorage>();

			// Binding comes before the first update so that the PlcType getter used by
			// UpdateAvailableConfigs reads the model's type.
			Bind<PlcType>(nameof(PlcType), c => c.PlcType);
			UpdateAvailableConfigs();
		}

		/// <inheritdoc />
		protected override PlcCheckerConfig CloneItem(PlcCheckerConfig source) => source.DeepCopy();

		/// <inheritdoc />
		protected override PlcCheckerConfig CreateNewItem() => new PlcCheckerConfig { Id = Guid.NewGuid().ToString() };

		/// <inheritdoc />
		protected override bool ItemsIsEquals(PlcCheckerConfig x, PlcCheckerConfig y) => x.Equals(y);

		/// <inheritdoc />
		protected override void OnConfirm()
		{
			// SelectedPlcRecord must be non-null here; IsValidModel holds only when it is set.
			var plcRec = SelectedPlcRecord.PlcConfigRecord;
			// Existing lists are cleared before filling, so only the selected record's firmware
			// and endpoints remain.
			Item.GoodFirmwares.Clear();
			Item.Endpoints.Clear();
			// Each history entry becomes one Firmware with a copy of its hash values, its
			// detection time as timestamp and the record's PlcInfo, so three history entries give
			// three good firmwares.
			Item.GoodFirmwares.AddRange(plcRec.FirmwareHistory.Select(fw =>
			{
				var fp = new Firmware();
				fp.Hash.AddRange(fw.Hash);
				fp.Timestamp = fw.DetectTimestamp;
				fp.PlcInfo = plcRec.PlcInfo;
				return fp;
			}));

			// Item.Settings gets a new object, so later changes to its fields do not alter
			// plcRec.Settings.
			Item.Settings = new PlcConnectionSettings {
				ConnectionTimeout = plcRec.Settings.ConnectionTimeout,
				HostIpAddress = plcRec.Settings.HostIpAddress,
				HostVdAddress = plcRec.Settings.HostVdAddress,
				IsPasswordEnabled = plcRec.Settings.IsPasswordEnabled,
				IsVirtualController = plcRec.Settings.IsVirtualController,
				Login = plcRec.Settings.Login,
				Password = plcRec.Settings.Password,
				ReadDbDataBlocks = plcRec.Settings.ReadDbDataBlocks
			};
			Item.Endpoints.AddRange(plcRec.Endpoints.Select(e => new PlcEndpoint {
				IpAddress = e.IpAddress,
				PortNumber = e.PortNumber,
				RackNumber = e.RackNumber,
				SlotNumber = e.SlotNumber,
				VdAddress = e.VdAddress
			}));
			Item.Description = plcRec.Description;
			_commitCallback.Invoke(Item);
		}

		private void UpdateAvailableConfigs()
		{
			// Without storage the method returns before clearing, so AvailableConfigs keeps its
			// current contents.
			if (!_plcStorage.HasValue)
			{
				return;
			}

			// Clearing first stops records loaded for a previous PlcType from staying next to the
			// new ones.
			AvailableConfigs.Clear();
			var configs = from plcRec in _plcStorage.Value.GetPlcRecords(PlcType) select new PlcRecordViewModel(plcRec);
			AvailableConfigs.AddRange(configs);
		}
	}
}
