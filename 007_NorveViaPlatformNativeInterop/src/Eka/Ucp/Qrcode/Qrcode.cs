using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode
{
	/// <summary>
	/// The UCP client is passed with each request (agent) instead of being bound when the requester
	/// is created. The request returns a ResultCode and hands out the controller. Success and error
	/// reach the callback through separate methods, and the error one carries a code and
	/// RegistrationQrCodeRequestError.
	/// </summary>
	[Interface(Id = 0x94df5599)]
	public interface IQrCodeRequester : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Выполнить запрос изображения qr-кода со ссылкой на регистрацию устройства в сервисном аккаунте
		/// </summary>
		/// <param name="params">параметры запроса</param>
		/// <param name="callback">обратный вызов для получения результата запроса</param>
		/// <param name="controller">out - контроллер асинхронной операции</param>
		ResultCode PerformRegistrationQrCodeRequest(
			Facade.IUcpClient
			agent,
			RegistrationQrCodeRequestData
			@params,
			IRegistrationQrCodeRequestCallback
			callback,
			/*out*/ out IAsyncOperationController controller
		);
	}

	/// <summary>
	/// Callback для получения результатов выполнения запроса qr-кода
	/// </summary>
	[Interface(Id = 0x8eb0ff5d)]
	public interface IRegistrationQrCodeRequestCallback : IUnknownInterface
	{
		/// <summary>
		/// Завершение запроса
		/// </summary>
		/// <param name="info">информация об успешном результатов</param>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRegistrationQrCodeRequestComplete(
			RegistrationQrCodeRequestResult info
		);

		/// <summary>
		/// Обработка ошибки
		/// </summary>
		/// <param name="result">код ошибки</param>
		/// <param name="info">информация об ошибке</param>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRegistrationQrCodeRequestError(
			int result,
			RegistrationQrCodeRequestError info
		);
	}
}
