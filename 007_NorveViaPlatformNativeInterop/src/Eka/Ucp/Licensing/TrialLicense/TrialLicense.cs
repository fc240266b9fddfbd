using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.SafeKids.NativeServices.LiteContracts;
using FILETIME = global::System.Int64;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicense
{
	/// <summary>
	/// Интерфейс  для получения результатов асинхронного запроса данных о тестлицензии.
	/// Обратный вызов выполняется в отдельном потоке.
	/// </summary>
	[Interface(Id = 0xb97358e4)]
	public interface IRequestCallback : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Receives the result code and RequestResult of the trial license request. Here
		/// PerformRequest returns the controller directly, with no ResultCode, unlike the
		/// trial-availability requester. Runs on a separate thread; the bool return is marshaled as
		/// one byte (U1) to match the native signature.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestTrialLicenseComplete(
			int result
			,
			RequestResult info
		);
	}

	/// <summary>
	/// Интерфейс  для выполнения запроса о тестлицензии. 
	/// Выполнение запросов осуществляется в отдельном потоке.
	/// Жизненный цикл класса управляется извне, методом Dispose.
	/// В качестве useridentity в ICFGUcpXml::CommonData(ICommonData *xml) в <ucp> нужно передать строку вида:
	/// ucpserver:[пробел],[пробел]лицензия:[пробел],[пробел]gettrial[пробел],[пробел][KavExeName] 
	/// где имя должно полностью соответствовать названию исполняемого файла продукта, например:
	/// "ucpserver: licensing/grogix/gettrial, license: GETTRIAL, KVSAsServerSettings.exe" или бусту 
	/// "ucpserver: licensing/grogix/gettrial, license: GETTRIAL, KLSAS"
	/// </summary>
	[Interface(Id = 0x0d753223)]
	public interface IRequester : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Выполняет запрос, возможно запрос неблокирующий, результат будет получен в обратном вызове.
		/// </summary>
		IAsyncOperationController PerformRequest(
			RequestData @params,
			IRequestCallback callback
		);

	}
}
