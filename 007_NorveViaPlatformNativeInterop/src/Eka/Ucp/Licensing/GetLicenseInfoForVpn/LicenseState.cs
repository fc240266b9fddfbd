using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.SafeKids.NativeServices.LiteContracts;
using FILETIME = global::System.Int64;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.GetLicenseInfoForVpn
{
	/// <summary>
	/// Состояния лицензии
	/// </summary>
	public enum LicenseState : uint
	{
		/// <summary>
		/// Состояние неизвестно
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Лицензия активна
		/// </summary>
		Active = 1,

		/// <summary>
		/// Лицензия истекла
		/// </summary>
		Expired = 2,

		/// <summary>
		/// Лицензия приостановлена
		/// </summary>
		Paused = 3,

		/// <summary>
		/// Лицензия в грейс периоде
		/// </summary>
		Grace = 4,

		/// <summary>
		/// Лицензия заблокирована
		/// </summary>
		Blocked = 5,
	}
}
