using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.SafeKids.NativeServices.LiteContracts;
using FILETIME = global::System.Int64;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses
{
	/// <summary>
	/// Интерфейс  для получения результатов асинхронного запроса о сбросе лицензии в облако.
	/// Обратный вызов выполняется в отдельном потоке.
	/// </summary>
	[Interface(Id = 0x7a917cf4)]
	public interface IRequestCallback : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Receives the result code and RequestResult of the cloud license request. PerformRequest
		/// sends no request data, so the license SHA256 and the executable name must already be in
		/// the useridentity string. Runs on a separate thread; the bool return is marshaled as one
		/// byte (U1).
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestSaasLicensesComplete(
			int result
			,
			RequestResult info
		);
	}

	/// <summary>
	/// Интерфейс  для запроса с сервера привязанных лицензий
	/// Выполнение запросов осуществляется в отдельном потоке.
	/// Жизненный цикл класса управляется явным вызовом Dispose, либо ручным подсчетом ссылок на COM-объект.
	/// В качестве useridentity в ICFGUcpXml::CommonData(ICommonData *xml) в <ucp> нужно передать строку вида:
	/// ucpserver:[пробел],[пробел]лицензия:[пробел],[пробел]<X..X>[пробел],[пробел][KavExeName] 
	/// где <X..X> - объектная SHA256 лицензии, имя должно полностью соответствовать названию исполняемого файла продукта, например:
	/// "ucpserver: licensing/grogix/getsaaslicenses,	 	license:	<LICENSE_SHA256>	, KVSAsServerSettings.exe"
	/// </summary>
	[Interface(Id = 0xe3a6fe6f)]
	public interface IRequester : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Выполняет запрос, возможно запрос неблокирующий, результат будет получен в обратном вызове.
		/// </summary>
		IAsyncOperationController PerformRequest(
			IRequestCallback
			callback
		);
	}
}
