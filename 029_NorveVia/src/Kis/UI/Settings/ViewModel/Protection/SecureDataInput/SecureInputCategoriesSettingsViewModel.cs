using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Enums.ParentalControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput
{
	/// <summary>
	/// View-Model настроек для категории безопасности "Защита от перехвата данных при вводе"
	/// </summary>
	public abstract class SecureInputCategoriesSettingsViewModel : BaseViewModel
	{
		private readonly IConfigurableValue<UserSettings> _secureInputSettings;
		private readonly IConfigurableValue<UserTaskSettings> _safeMoneySettings;

		/// <summary>
		/// Создает экземпляр <see cref="SecureInputCategoriesSettingsViewModel"/>
		/// </summary>
		/// <param name="secureInputSettings">Конфигурация Virtual Keyboard</param>
		/// <param name="safeMoneySettings">Конфигурация Задач безопасности</param>
		protected SecureInputCategoriesSettingsViewModel(IConfigurableValue<UserSettings> secureInputSettings, IConfigurableValue<UserTaskSettings> safeMoneySettings)
		{
			Guard.ArgumentIsNotNull(secureInputSettings);
			Guard.ArgumentIsNotNull(safeMoneySettings);

			_secureInputSettings = secureInputSettings;
			// Every property except IsSafeMoneyEnabled reads from these settings, so any change
			// raises all of them. Safe money settings only affect their own property.
			_secureInputSettings.ValueChanged += (_, __) => RaiseAllPropertiesChanged();
			_safeMoneySettings = safeMoneySettings;
			_safeMoneySettings.ValueChanged += (_, __) => RaisePropertyChanged(nameof(IsSafeMoneyEnabled));
			// Each execution opens a new commitable transaction over the current settings and
			// hands it to the exclusions view.
			ManageExclusionsCommand = new DelegateCommand(() => ShowSecureInputExclusions(_secureInputSettings.BeginCommitableTransaction()));
		}

		#region UI logic

		/// <summary>
		/// Всегда защищать поля ввода паролей на всех сайтах
		/// </summary>
		public bool IsPasswordFieldsOnAllWebsites
		{
			get => GetKeyboardSettings(_secureInputSettings.Value).ProtectPasswordFields;
			set
			{
				// Unchanged values return early so no configure call is made for them.
				if (IsPasswordFieldsOnAllWebsites == value)
				{
					return;
				}

				_secureInputSettings.Configure(s => GetKeyboardSettings(s).ProtectPasswordFields = value);
				RaisePropertyChanged(nameof(IsPasswordFieldsOnAllWebsites));
			}
		}

		/// <summary>
		/// Задачи безопасности для платежных поручений
		/// </summary>
		public bool IsSafeMoneyEnabled
		{
			get => GetSafeMoneyEnabled(_safeMoneySettings.Value);
			set
			{
				if (IsSafeMoneyEnabled == value)
				{
					return;
				}

				_safeMoneySettings.Configure(s => SetSafeMoneyEnabled(s, value));
				RaisePropertyChanged(nameof(IsSafeMoneyEnabled));
			}
		}

		/// <summary>
		/// Включена ли защита для категории Банки и финансовые организации
		/// </summary>
		public bool IsBanksCategoryEnabled
		{
			get => GetWebsiteCategoryState(WebsiteCategory.Banks);
			set
			{
				if (IsBanksCategoryEnabled == value)
				{
					return;
				}

				UpdateWebsiteCategoryState(WebsiteCategory.Banks, value);
				RaisePropertyChanged(nameof(IsBanksCategoryEnabled));
			}
		}

		/// <summary>
		/// Включена ли защита для категории "Интернет-магазины и платежные системы"
		/// </summary>
		public bool IsECommerceAndPaymentSystemsCategoryEnabled
		{
			// The combined option is on only when both categories are enabled, and the setter
			// writes both. Example: OnlineStores enabled and PaymentSystems disabled reads false;
			// setting true enables both.
			get => GetWebsiteCategoryState(WebsiteCategory.OnlineShops) && GetWebsiteCategoryState(WebsiteCategory.PaymentSystems);
			set
			{
				if (IsECommerceAndPaymentSystemsCategoryEnabled == value)
				{
					return;
				}

				UpdateWebsiteCategoryState(WebsiteCategory.OnlineShops, value);
				UpdateWebsiteCategoryState(WebsiteCategory.PaymentSystems, value);
				RaisePropertyChanged(nameof(IsECommerceAndPaymentSystemsCategoryEnabled));
			}
		}

		/// <summary>
		/// Включена ли защита для категории "Интернет-трансляции, фильмы и онлайн-телевидение"
		/// </summary>
		public bool IsInternetCommunicationMediaCategoryEnabled
		{
			get => GetWebsiteCategoryState(WebsiteCategory.InternetCommunicationMedia);
			set
			{
				if (IsInternetCommunicationMediaCategoryEnabled == value)
				{
					return;
				}

				UpdateWebsiteCategoryState(WebsiteCategory.InternetCommunicationMedia, value);
				RaisePropertyChanged(nameof(IsInternetCommunicationMediaCategoryEnabled));
			}
		}

		#endregion

		/// <summary>
		/// Признак, указывающий на поддержку параметров Клавиатуры для макросов.
		/// Влияет на применимость параметра "Автоматически блокировать использование сложных паролей..."
		/// </summary>
		public abstract bool IsSecureKeyboardSettingsType { get; }

		#region Commands

		/// <summary>
		/// Управление списком исключений
		/// </summary>
		public ICommand ManageExclusionsCommand { get; }

		#endregion

		#region Helpers

		/// <summary>
		/// A category with no entry in the list reads as disabled.
		/// </summary>
		private bool GetWebsiteCategoryState(WebsiteCategory category) =>
			GetKeyboardSettings(_secureInputSettings.Value).UrlCategories.Value.WebContentCategories
				.FirstOrDefault(c => c.Value == (uint)category)?.Enabled ?? false;

		/// <summary>
		/// Keeps the category list close to what was loaded. Turning off a category that was absent
		/// from the original value removes its entry instead of leaving a disabled one. Categories
		/// present originally keep their entry with the new flag.
		/// </summary>
		private void UpdateWebsiteCategoryState(WebsiteCategory category, bool enabled)
		{
			uint categoryValue = (uint)category;
			_secureInputSettings.Configure(s =>
			{
				var categories = GetKeyboardSettings(s).UrlCategories.Value.WebContentCategories;
				var index = categories.IndexOf(c => c.Value == categoryValue);

				if (index >= 0)
				{
					var originalCategories = GetKeyboardSettings(_secureInputSettings.OriginalValue).UrlCategories.Value.WebContentCategories;
					// Example: Banks is absent at load, then enabled and disabled again. The entry
					// is added, then removed, leaving the list as it was.
					if (enabled == false && originalCategories.All(c => c.Value != categoryValue))
					{
						categories.Remove(categories[index]);
					}
					else
					{
						categories[index].Enabled = enabled;
					}
				}
				else
				{
					// An absent category gets a new entry carrying the requested flag.
					var newCategory = new UrlCategoryItemEnabledValue() { Value = categoryValue, Enabled = enabled };
					categories.Add(newCategory);
				}
			});
		}

		/// <summary>
		/// Показывает исключения защиты ввода данных для определенных сайтов
		/// </summary>
		/// <param name="keyboardSettings">Текущая конфигурация Virtual Keyboard с возможными изменениями</param>
		protected abstract void ShowSecureInputExclusions(ICommitableConfigurableValue<UserSettings> keyboardSettings);

		/// <summary>
		/// Получает значение параметра "Задачи безопасности"
		/// </summary>
		protected abstract bool GetSafeMoneyEnabled(UserTaskSettings settings);

		/// <summary>
		/// Устанавливает значение параметра "Задачи безопасности"
		/// </summary>
		protected abstract void SetSafeMoneyEnabled(UserTaskSettings settings, bool enabled);

		/// <summary>
		/// Возвращает профиль защиты
		/// </summary>
		protected abstract ProtectionSettings GetKeyboardSettings(UserSettings settings);

		#endregion
	}
}
