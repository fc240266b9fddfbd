using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.SafeKids.NativeServices.LiteContracts;
using FILETIME = global::System.Int64;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.GetLicenseByActivationCode
{
	/// <summary>
	/// Статус пользования лицензией
	/// </summary>
	public enum LicenseStatus : uint
	{
		/// <summary>
		/// Статус неизвестен
		/// </summary>
		None = 0,

		/// <summary>
		/// Лицензия активна и доступна для использования
		/// </summary>
		Active = 1,

		/// <summary>
		/// Лицензия истекла и не активна
		/// </summary>
		Expired = 2,

		/// <summary>
		/// Лицензия заблокирована и не активна
		/// </summary>
		Blocked = 3,

		/// <summary>
		/// Действие лицензии приостановлено,
		/// после того как лицензия была привязана к определенному устройству,
		/// которое не использует ваш аккаунт.
		/// На данный момент лицензия недоступна и не может быть использована,
		/// до указанной в статусе даты ( поле "Active until")
		/// </summary>
		Paused = 4,
	}

	/// <summary>
	/// Тип лицензии
	/// </summary>
	public enum LicenseType : uint
	{
		/// <summary>
		/// Тип лицензии не определен
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Коммерческая лицензия
		/// </summary>
		Commercial = 1,

		/// <summary>
		/// Бета лицензия
		/// </summary>
		Beta = 2,

		/// <summary>
		/// Пробная лицензия
		/// </summary>
		Trial = 3,

		/// <summary>
		/// Тестовая лицензия
		/// </summary>
		Test = 4,

		/// <summary>
		/// ОЕМ лицензия
		/// </summary>
		Oem = 5,

		/// <summary>
		/// Подписка, бессрочная
		/// </summary>
		Subscription = 6,

		/// <summary>
		/// Подписка, ограниченная
		/// </summary>
		SubscriptionLimit = 7,

		/// <summary>
		/// Бесплатная лицензия
		/// </summary>
		Free = 8,
	}
}
