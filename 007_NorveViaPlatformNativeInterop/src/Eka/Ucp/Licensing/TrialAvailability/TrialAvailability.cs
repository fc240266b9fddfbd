using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.SafeKids.NativeServices.LiteContracts;
using FILETIME = global::System.Int64;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability
{
	/// <summary>
	/// Интерфейс  для получения результатов асинхронного запроса данных о доступности trial.
	/// Обратный вызов выполняется в отдельном потоке.
	/// </summary>
	[Interface(Id = 0x0c5765b3)]
	public interface IRequestCallback : IUnknownInterface
	{
		/// <summary>
		/// This callback does not derive from IDisposable, unlike the TrialLicense callback.
		/// PerformRequest takes no request data and returns a ResultCode, with the controller as an
		/// out parameter. The bool return is marshaled as one byte (U1).
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRequestTrialAvailabilityComplete(
			int result
			,
			RequestResult info
		);
	}

	/// <summary>
	/// Интерфейс для выполнения запроса о доступности trial. 
	/// Выполнение запроса осуществляется в отдельном потоке.
	/// Жизненный цикл класса управляется извне, методом Dispose.
	/// В качестве useridentity в ICFGUcpXml::CommonData(ICommonData *xml) в <ucp> нужно передать строку вида:
	/// ucpserver:[пробел],[пробел]служебные-программы:[пробел],[пробел]gettrialavailability[пробел],[пробел][KavExeName] 
	/// где имя должно полностью соответствовать названию исполняемого файла продукта, например:
	/// "ucpserver:	служебные-программы:	gettrialavailability	KVSAsServerSettings.exe"
	/// </summary>
	[Interface(Id = 0xc0cbbb9f)]
	public interface IRequester : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Выполняет запрос, возможно запрос неблокирующий, результат будет получен в обратном вызове.
		/// </summary>
		ResultCode PerformRequest(
			IRequestCallback callback,
			/*out*/ out IAsyncOperationController controller
		);
	}

}
