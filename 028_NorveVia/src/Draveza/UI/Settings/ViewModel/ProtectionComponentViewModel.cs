using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
	/// <summary>
	/// Settings-screen state for one protection component, kept in step with the provider's status
	/// events.
	/// </summary>
	public class ProtectionComponentViewModel : BaseViewModel
	{
		/// <param name="protectionComponentType">Тип компонента защиты.</param>
		/// <param name="group">Группа, в которой находится компонент.</param>
		/// <param name="isGdprRegion">True, если пользователь приложения находится в регионе, регулируемом GDPR.</param>
		/// <param name="protectionComponentInfoProvider">Провайдер информации о статусе компонента защиты.</param>
		/// <param name="componentTypeConverter">Конвертер типа компонента из ProtectionComponentType в FeatureId.</param>
		/// <param name="navigateCommand">Делегат для перехода на страницу настроек компонента.</param>
		public ProtectionComponentViewModel(
			ProtectionComponentType protectionComponentType,
			ProtectionComponentGroup group,
			bool isGdprRegion,
			ProtectionComponentInfoProvider protectionComponentInfoProvider,
			IComponentTypeConverter componentTypeConverter,
			Action navigateCommand)
		{
			_protectionComponentInfoProvider = protectionComponentInfoProvider
				.EnsureArgumentIsNotNull(null, nameof(protectionComponentInfoProvider));
			componentTypeConverter.ArgumentIsNotNull(null, nameof(componentTypeConverter));
			Type = protectionComponentType;
			Group = group;
			IsGdprRegion = isGdprRegion;
			_feature = componentTypeConverter
				.EnsureArgumentIsNotNull(null, nameof(componentTypeConverter))
				.ToFeature(Type);
			_navigateCommand = navigateCommand;
			NavigateToSettings = new DelegateCommand(NavigateToSettingsHandler);

			// Subscribing before reading the initial status means a change raised during that read
			// is still applied, through the UI-thread path.
			Subscribe(protectionComponentInfoProvider);
			UpdateStatusSync(protectionComponentInfoProvider.GetComponentStatus(protectionComponentType));
		}

		/// <summary>
		/// Статус компонента.
		/// </summary>
		public Status ComponentStatus => _componentStatus?.Status ?? Status.NoLicense;

		/// <summary>
		/// Причина, по которой пользователь не может управлять компонентом.
		/// </summary>
		public DisabledFeatureReason DisabledReason { get; private set; }

		/// <summary>
		/// Тип компонента защиты.
		/// </summary>
		public ProtectionComponentType Type { get; }

		/// <summary>
		/// Группа, в которой находится компонент.
		/// </summary>
		public ProtectionComponentGroup Group { get; }

		/// <summary>
		/// True, если пользователь приложения находится в регионе, регулируемом GDPR.
		/// </summary>
		public bool IsGdprRegion { get; }

		/// <summary>
		/// Команда, которая открывает страницу настроек компонента и помечает ее как основную для компонента.
		/// </summary>
		public ICommand NavigateToSettings { get; }

		/// <summary>
		/// True, если компонент установлен.
		/// </summary>
		public bool IsComponentInstalled => ComponentStatus.StatusToIsAvailable();

		/// <summary>
		/// True, если компонент включен и его статус не равен Insufficient.
		/// </summary>
		public bool IsComponentAvailable => IsComponentInstalled && ComponentStatus != Status.Insufficient;

		/// <summary>
		/// True, если компонент недоступен либо его настройки недоступны.
		/// </summary>
		public bool IsComponentOrSettingsUnavailable => !IsComponentAvailable || AreSettingsUnavailable;

		/// <summary>
		/// True, если компонент включен.
		/// </summary>
		public bool IsEnabled => ComponentStatus == Status.Enabled;

		/// <summary>
		/// True, если статус компонента недоступен пользователю.
		/// </summary>
		public virtual bool IsComponentStatusHidden => Type == ProtectionComponentType.TransactionMonitoring;  // нужно для скрытия TransactionMonitoring

		public override string ToString()
		{
			return $"{Type}: DisabledReason = {DisabledReason}, Status = {ComponentStatus}";
		}

		public override bool Equals(object obj)
		{
			// Equality depends only on the runtime type and Type, which keeps it consistent with
			// GetHashCode.
			return obj != null && obj.GetType() == GetType() && ((ProtectionComponentViewModel)obj).Type == Type;
		}

		public override int GetHashCode()
		{
			return Type.GetHashCode();
		}

		/// <summary>
		/// Метод-шаблон для изменения статуса отображаемого компонента в наследниках.
		/// </summary>
		/// <param name="status">Статус компонента.</param>
		/// <returns>Переопределённый статус (в случае, когда компонент переопределён).</returns>
		protected virtual ComponentStatus OverrideComponentStatus(ComponentStatus status)
		{
			// The replacement status carries only Status = Enabled; every other field keeps its
			// default value.
			return IsTransactionMonitoringAndIncapsulatedByKsn() && status.Status == Status.AccessDenied
				? new ComponentStatus { Status = Status.Enabled }
				: status;
		}
		private void Subscribe(ProtectionComponentInfoProvider protectionComponentInfoProvider)
		{
			// The wrapper is handed the unsubscribe delegate so it can detach itself from the
			// provider.
			protectionComponentInfoProvider.OnComponentStatusChanged +=
				WeakEventHandler.Wrap<Action<ProtectionComponentType, FeatureId, ComponentStatus>>(
					OnComponentStatusChanged,
					eh => protectionComponentInfoProvider.OnComponentStatusChanged -= eh);
		}

		private void NavigateToSettingsHandler()
		{
			// Navigation is allowed when the component is available or is blocked for any reason
			// other than Monitoring, and only while the feature's settings are available.
			if ((IsComponentAvailable || DisabledReason != DisabledFeatureReason.Monitoring)
				&& !AreSettingsUnavailable)
			{
				_navigateCommand?.Invoke();
			}
		}

		/// <param name="componentType">Тип изменившегося компонента.</param>
		/// <param name="featureId">Id изменившегося компонента.</param>
		/// <param name="componentStatus">Новый статус компонента.</param>
		private void OnComponentStatusChanged(ProtectionComponentType componentType, FeatureId featureId, ComponentStatus componentStatus)
		{
			// The provider reports changes for every component, so only those for this Type are
			// applied.
			if (componentType == Type)
			{
				UpdateStatus(componentStatus);
			}
		}

		private void UpdateStatus(ComponentStatus newStatus)
		{
			Tracer.TraceInformation($"Updating status of component '{Type}'. New Status: '{newStatus.AsString()}'");

			// Provider events may arrive on any thread, so the state change and notifications are
			// posted to the UI thread; the returned task is not awaited.
			_ = InUiAsync(() => UpdateStatusSync(newStatus));
		}

		private void UpdateStatusSync(ComponentStatus newStatus)
		{
			var overriddenStatus = OverrideComponentStatus(newStatus);
			// When the status is unchanged, no notifications are raised and DisabledReason is not
			// recomputed.
			if (_componentStatus.Eq(overriddenStatus))
			{
				return;
			}

			Tracer.TraceInformation($"Component {Type}: change status: {_componentStatus.AsString()} -> {overriddenStatus.AsString()} (DisableReason: {_feature.DisableReason})");

			_componentStatus = overriddenStatus;
			// Block reasons come from the status as received, not the overridden one, so an
			// AccessDenied shown as Enabled still carries its reason.
			DisabledReason = newStatus.GetBlockReasons().ConvertToDisabledReason();

			RaisePropertyChanged(
				nameof(DisabledReason), nameof(ComponentStatus), nameof(IsEnabled), nameof(IsComponentInstalled),
				nameof(IsComponentAvailable), nameof(IsComponentOrSettingsUnavailable));
		}

		/// <summary>
		/// Read live from the feature; the properties that depend on it are announced only when the
		/// status changes.
		/// </summary>
		bool AreSettingsUnavailable => !_feature.IsSettingsAvailable;

		bool IsTransactionMonitoringAndIncapsulatedByKsn()
			=> Type == ProtectionComponentType.TransactionMonitoring;

		ComponentStatus _componentStatus;
		readonly ProtectionComponentInfoProvider _protectionComponentInfoProvider;
		readonly IProductFeature _feature;
		readonly Action _navigateCommand;
	}
}
