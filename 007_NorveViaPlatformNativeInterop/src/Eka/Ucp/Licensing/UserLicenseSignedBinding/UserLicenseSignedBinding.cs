using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.SafeKids.NativeServices.LiteContracts;
using FILETIME = global::System.Int64;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.UserLicenseSignedBinding
{
	/// <summary>
	/// Интерфейс  для получения результатов асинхронного запроса о прикреплении лицензии к аккаунту.
	/// Обратный вызов выполняется в отдельном потоке.
	/// </summary>
	[Interface(Id = 0x59ba18b4)]
	public interface IRequestCallback : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Receives the result code and RequestResult of binding a license to the account. Both
		/// this callback and the requester derive from IDisposable. Runs on a separate thread; the
		/// bool return is marshaled as one byte (U1) to match the native signature.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestUserLicenseSignedBindingComplete(
			int result
			,
			RequestResult info
		);
	}

	/// <summary>
	/// Интерфейс  для выполнения запроса прикрепления лицензии к аккаунту
	/// Выполнение запросов осуществляется в отдельном потоке.
	/// Жизненный цикл класса управляется явным вызовом Dispose, либо ручным подсчетом ссылок на COM-объект.
	/// В качестве useridentity в ICFGUcpXml::CommonData(ICommonData *xml) в <ucp> нужно передать строку вида:
	/// ucpserver: [пробел], [пробел]licensing/grogix/useraccountsignedbinding[пробел], [пробел][NameOfApp] где NameOfApp – имя исполняемого файла запроса без разширения, например
	/// "ucpserver: licensing/grogix/getlicensebycode, useraccountsignedbinding, kis21". В аргументах вызова запроса должны быть указаны, как минимум, код активации и токен. 
	/// </summary>
	[Interface(Id = 0xc9424119)]
	public interface IRequester : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Выполняет запрос, возможно запрос неблокирующий, результат будет получен в обратном вызове.
		/// </summary>
		IAsyncOperationController PerformRequest(
			RequestData @params,
			IRequestCallback
			callback
		);
	}
}
