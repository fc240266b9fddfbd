using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.SafeKids.NativeServices.LiteContracts;
using FILETIME = global::System.Int64;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.LicenseActivationCode
{
	/// <summary>
	/// Интерфейс  для получения результатов асинхронного запроса данных о лицензии, используя код активации.
	/// Обратный вызов выполняется в отдельном потоке.
	/// </summary>
	[Interface(Id = 0x3e04ef47)]
	public interface IRequestCallback : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// The bool return is marshaled as one byte (U1), not the four-byte default, to match the
		/// native callback signature. It runs on a separate thread, so any UI state must be reached
		/// through that UI's own dispatcher.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestLicenseActivationCodeComplete(
			int result
			,
			RequestResult info
		);
	}

	/// <summary>
	/// Интерфейс  для получения данных по коду активации с сервера.
	/// Получаемые данные помогут определить разрешения владельца кода активации на использование ресурсов программы.
	/// Жизненный цикл класса управляется извне, методом Dispose.
	/// </summary>
	[Interface(Id = 0xec0aabc5)]
	public interface IRequester : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Выполняет запрос по коду активации, возможно запрос неблокирующий, результат будет получен в обратном вызове.
		/// </summary>
		IAsyncOperationController PerformRequest(
			RequestData @params,
			IRequestCallback callback
		);
	}

}
