using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Services
{
	/// <summary>
	/// Реализация сервиса, который содержит настройки сложности пароля.
	/// </summary>
	public class PasswordQualitySettings : BaseViewModel, IPasswordQualitySettings
	{
		/// <summary>
		/// Создает экземпляр параметров качества пароля UCP.
		/// </summary>
		public PasswordQualitySettings()
		{
			// By default the password is not checked for a UCP account and must be 8 to 128
			// characters long. All three values can be changed through setters.
			IsPasswordForUcpAccount = false;
			MinimumPasswordLength = 8;
			MaximumPasswordLength = 128;
		}

		/// <summary>
		/// True - пароль будет проверен средствами UCP, True - если пароль для учетной записи Лаборатории
		/// False - в остальных случаях.
		/// </summary>
		public bool IsPasswordForUcpAccount
		{
			get;
			set;
		}

		/// <summary>
		/// Минимальная длина пароля, по умолчанию 8.
		/// </summary>
		public int MinimumPasswordLength
		{
			get;
			set;
		}

		/// <summary>
		/// Максимальная длина пароля, по умолчанию 128.
		/// </summary>
		public int MaximumPasswordLength
		{
			get;
			set;
		}
	}
}
