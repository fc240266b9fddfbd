/*
 * Exposes the self-defence settings as three bindable flags that read from and write to a
 * commitable transaction opened over the shared application settings. Edits flow from a setter
 * through the base class into that transaction and mark the view model as having uncommitted
 * changes. Commit pushes the transaction into the shared settings, then applies them together with
 * the optional speed-up controller, and Discard rolls all of them back. Activate and Deactivate
 * add and remove the handlers that keep HasUncommitedChanges and the bound properties current, so
 * they are meant to be called as a pair.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SelfDefence
{
	using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

	/// <summary>
	/// Класс реализует представление настроек компонента Самозащита
	/// </summary>
	[UiEventStatistics]
	public sealed class SelfDefenceSettingsViewModel : LockedPolicyBindableViewModel<Settings>, IDefferedChangesViewModel, ICommitableViewModel, IActivationAware
	{
		/// <summary>
		/// Shared settings source that Commit hands to the aggregate applier and that Discard
		/// reverts.
		/// </summary>
		private readonly ICompatibilityLayerSettings<Settings> _applicationSettingsMonitor;
		/// <summary>
		/// Transaction over the shared settings; all edits land here first and reach the shared
		/// source only when Commit calls its Commit.
		/// </summary>
		private readonly ICommitableConfigurableValue<Settings> _applicationSettings;
		private readonly ISettingsApplier _settingsApplier;
		/// <summary>
		/// Stays null unless the constructor's product and feature check passes, so every member
		/// uses it through a null check.
		/// </summary>
		private readonly UserNotificationSettingsController _userNotificationSettingsController;

		/// <summary>
		/// Создает экземпляр <see cref="SelfDefenceSettingsViewModel"/>
		/// </summary>
		public SelfDefenceSettingsViewModel(IPlatformSettingsManager settingsManager, IProductFeaturesProvider productFeaturesProvider,
			ISettingsApplier settingsApplier, ProductType productType) : base("GeneralSettings")
		{
			Guard.ArgumentIsNotNull(settingsManager);
			Guard.ArgumentIsNotNull(productFeaturesProvider);
			Guard.ArgumentIsNotNull(settingsApplier);

			ProductType = productType;
			_applicationSettingsMonitor = settingsManager.ApplicationSettings;
			// Begun once per instance; Model and ChangeModel both use this transaction, so bound
			// getters see unsaved edits.
			_applicationSettings = _applicationSettingsMonitor.BeginCommitableTransaction();
			_settingsApplier = settingsApplier;

			// Each binding pairs a property name with a path into Settings; the three flag
			// properties below rely on these names through GetValue and SetValue.
			Bind(nameof(IsSelfDefenseEnabled), s => s.SelfDefense.EnableSelfDefence.Value);
			Bind(nameof(IsRatProtectionEnabled), s => s.SelfDefense.AllowAccessForRemoteAdminTools.Value);
			Bind(nameof(EnableExternalSystemServicesControl), s => s.SelfDefense.EnableExternalManagement.Value);
			EnableExternalSystemServicesControlHelpCommand = new NavigateExternalCommand(
				() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("SettingsSelfDefenseExternalServicesLink")));

			// For example, on KesMaxLinux no controller is taken whatever the feature says; on
			// other product types a missing PerfScan feature yields null, which ?? turns into
			// false, again leaving the controller null.
			if (ProductType != ProductType.KesMaxLinux && (productFeaturesProvider.GetFeatureById(FeatureId.PerfScan)?.IsAvailable ?? false))
			{
				_userNotificationSettingsController = settingsManager.SpeedUpComputerSettings;
				Tracer.TraceInformation($"IsAutoPerfScanEnabled Initial value from Settings {_userNotificationSettingsController.GetSettings().IsAutoPerfScanEnabled}");
				_userNotificationSettingsController.IsBulkApply = true;
			}
		}

		/// <summary>
		/// Включена ли самозащита
		/// </summary>
		public bool IsSelfDefenseEnabled
		{
			get => GetValue<bool>();
			set
			{
				SetValue(value);
				// Runs after SetValue so the uncommitted-changes flag is re-read once the edit is
				// already in the transaction.
				RefreshCommitState(nameof(IsSelfDefenseEnabled));
			}
		}

		/// <summary>
		/// Разрешить доступ сторонним программам удаленного управления
		/// </summary>
		public bool IsRatProtectionEnabled
		{
			get => GetValue<bool>();
			set
			{
				SetValue(value);
				RefreshCommitState(nameof(IsRatProtectionEnabled));
			}
		}

		/// <summary>
		/// Разрешить стороннему ПО управлять системной службой приложения
		/// </summary>
		public bool EnableExternalSystemServicesControl
		{
			get => GetValue<bool>();
			set
			{
				SetValue(value);
				RefreshCommitState(nameof(EnableExternalSystemServicesControl));
			}
		}

		/// <summary>
		/// Определяет, осуществляется запуск в КЕС
		/// </summary>
		public bool IsKes => ProductType == ProductType.KesMaxLinux;

		/// <summary>
		/// Используемый тип продукта
		/// </summary>
		public ProductType ProductType { get; }

		/// <summary>
		/// Команда, отображает страницу с описанием параметра "Разрешить стороннему ПО управлять системной службой приложения"
		/// </summary>
		public ICommand EnableExternalSystemServicesControlHelpCommand { get; }

		#region Commiting

		/// <summary>
		/// Признак того, что настройки были изменены, но еще не подтверждены
		/// </summary>
		public bool HasUncommitedChanges => _applicationSettingsMonitor.HasChanges || _applicationSettings.HasChanges || _userNotificationSettingsController?.HasChanges == true;

		/// <summary>
		/// Признак того, что выполняется сохранение
		/// </summary>
		public bool SaveInProgress => _applicationSettingsMonitor.SaveInProgress || _userNotificationSettingsController?.SaveInProgress == true;

		/// <summary>
		/// Подтверждает изменения настроек
		/// </summary>
		/// <remarks>
		/// Настройки будут сохранены и применены к продукту
		/// </remarks>
		public void Commit()
		{
			Tracer.TraceInformation("Application General Settings commit");
			// The transaction is committed before the shared settings are added, so the builder
			// receives the edited values rather than the previous ones.
			var aggregateBuilder = _settingsApplier.MakeAggregateBuilder();
			_applicationSettings.Commit();
			aggregateBuilder.AddSettings(_applicationSettingsMonitor);
			if (_userNotificationSettingsController != null)
			{
				Tracer.TraceInformation("General settings add userNotificationSettingsController");
				// Added only when the controller exists, so its changes are applied in the same
				// aggregate as the application settings.
				aggregateBuilder.AddSettings(_userNotificationSettingsController);
			}
			// Discard is the cancel callback: if applying is cancelled, the transaction and every
			// source are rolled back.
			aggregateBuilder
				.OnSettingsCancelled(Discard).Build().ApplySettings();

			// Refreshes every binding so the view shows the values after committing.
			RaiseAllPropertiesChanged();
		}

		/// <summary>
		/// Откатывает неподтвержденные изменения
		/// </summary>
		public void Discard()
		{
			Tracer.TraceInformation("Revert Application General Settings changes");
			// The transaction is discarded first, then the shared settings and the optional
			// controller are reverted, and every binding is refreshed.
			_applicationSettings.Discard();
			_applicationSettingsMonitor.RevertChanges();
			_userNotificationSettingsController?.RevertChanges();
			RaiseAllPropertiesChanged();
		}

		/// <summary>
		/// Активация
		/// </summary>
		public void Activate()
		{
			// Handlers are attached only while active; Deactivate removes exactly the same set,
			// including the controller handler when it exists.
			_applicationSettings.Configured += OnApplicationSettingsConfigured;
			_applicationSettings.ValueChanged += OnApplicationSettingsValueChanged;
			if (_userNotificationSettingsController != null)
			{
				_userNotificationSettingsController.Changed += OnUserNotificationSettingsControllerChanged;
			}
		}

		/// <summary>
		/// Деактивация
		/// </summary>
		public void Deactivate()
		{
			_applicationSettings.Configured -= OnApplicationSettingsConfigured;
			_applicationSettings.ValueChanged -= OnApplicationSettingsValueChanged;
			if (_userNotificationSettingsController != null)
			{
				_userNotificationSettingsController.Changed -= OnUserNotificationSettingsControllerChanged;
			}
		}

		#endregion

		#region guts

		/// <summary>
		/// Возвращает сформированную модель представления
		/// </summary>
		/// <remarks>
		/// Модель представления формируется в самом представлении (пользовательский интерфейс) согласно привязке свойств
		/// </remarks>
		protected override Settings Model => _applicationSettings.Value;

		/// <summary>
		/// Обработка изменений модели
		/// </summary>
		protected override void ChangeModel(Action<Settings> change) => _applicationSettings.Configure(change);

		/// <summary>
		/// Raises the edited property and the uncommitted-changes flag together, since every edit
		/// can change both.
		/// </summary>
		private void RefreshCommitState(string propertyName)
		{
			RaisePropertyChanged(propertyName);
			RaisePropertyChanged(nameof(HasUncommitedChanges));
		}

		#endregion

		#region Handlers

		/// <summary>
		/// A new settings value can alter any bound flag, so all properties are refreshed instead
		/// of a single one.
		/// </summary>
		private void OnApplicationSettingsValueChanged(Settings _, Settings __)
		{
			RaiseAllPropertiesChanged();
		}

		/// <summary>
		/// Configuring the transaction changes only its pending state, so only the
		/// uncommitted-changes flag is raised.
		/// </summary>
		private void OnApplicationSettingsConfigured()
		{
			RaisePropertyChanged(nameof(HasUncommitedChanges));
		}

		/// <summary>
		/// Controller changes do not affect the bound flags; they only count toward
		/// HasUncommitedChanges.
		/// </summary>
		private void OnUserNotificationSettingsControllerChanged(object o, EventArgs e)
		{
			Tracer.TraceInformation("NotificationSettings changed");
			RaisePropertyChanged(nameof(HasUncommitedChanges));
		}

		#endregion
	}
}
