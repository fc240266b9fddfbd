using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.SafeKids.NativeServices.LiteContracts;
using FILETIME = global::System.Int64;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.GetLicensePremiumServicesContacts
{
	/// <summary>
	/// Партнерский сервис
	/// </summary>
	public enum PartnerType : uint
	{
		/// <summary>
		/// Сервис не определен
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Rentador
		/// </summary>
		Rentador = 1,
	}
}
