using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
	/// <summary>
	/// Фабрика объектов для выполнения запросов, связанных управлением устройств на сервере
	/// </summary>
	[Interface(Id = 0xe3e5383b)]
	public interface IDeviceManagerFactory : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Создает клиент управлением устройств, подключая его к точке доступа.
		/// </summary>
		ResultCode CreateDeviceManager(
			Facade.IUcpClient
			client,
			/*out*/ out IDeviceManager manager
		);
		
		/// <summary>
		/// Создает клиентский объект управления устройствами для родительского контроля, принимая прокси-клиент (параметр client).
		/// </summary>
		IDeviceManager CreateDeviceManagerForParent(
			Facade.IUcpClientForParent
			client
		);
	}

	/// <summary>
	/// Объект для выполнения запросов, связанных управлением устройств на сервере
	/// </summary>
	[Interface(Id = 0x3bbbbc35)]
	public interface IDeviceManager : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Удаляет службу по идентификатору устройства (hardwareId) с сервера
		/// </summary>
		IAsyncOperationController RemoveServiceForHardwareIdAsync(
			RemoveServiceForHardwareIdParams @params,
			IRemoveServiceForHardwareIdCallback callback
		);

		/// <summary>
		/// Выполняет запрос на изменения имени устройства, возможно запрос неблокирующий, результат будет получен в обратном вызове.
		/// </summary>
		IAsyncOperationController ChangeDeviceAliasAsync(
			ChangeDeviceAliasParams @params,
			IChangeDeviceAliasCallback callback
		);
		
		/// <summary>
		/// Выполняет запрос на получение списка устройств пользователя, запрос неблокирующий, результат будет получен в обратном вызове.
		/// </summary>
		ResultCode GetUserDevicesAsync(
			IGetUserDevicesCallback callback,
			/*out*/ out IAsyncOperationController controller
		);
	}

	/// <summary>
	/// Интерфейс  для получения результатов асинхронного запроса об удалении службы по идентификатору устройства (hardwareId).
	/// Обратный вызов выполняется в отдельном потоке.
	/// Жизненный цикл класса управляется извне, методом Dispose.
	/// </summary>
	[Interface(Id = 0x5ebd7877)]
	public interface IRemoveServiceForHardwareIdCallback : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Only a result code arrives here, because the removal returns no payload. The call comes
		/// on a separate thread, and the bool return is marshaled as one byte (U1).
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnRemoveServiceComplete(
			int result
		);
	}

	/// <summary>
	/// Интерфейс  для получения результатов асинхронного запроса на изменение имени устройства.
	/// Обратный вызов выполняется в отдельном потоке.
	/// Жизненный цикл класса управляется извне, методом Dispose.
	/// </summary>
	[Interface(Id = 0xff386d0f)]
	public interface IChangeDeviceAliasCallback : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Like OnRemoveServiceComplete, the rename reports only its result code. The new alias has
		/// to be taken from the ChangeDeviceAliasParams that were sent.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnChangeDeviceAliasComplete(
			int result
		);
	}

	/// <summary>
	/// Интерфейс  для получения результатов асинхронного запроса о списке устройств пользователя.
	/// Обратный вызов выполняется в отдельном потоке.
	/// </summary>
	[Interface(Id = 0xd65cbb4d)]
	public interface IGetUserDevicesCallback : IUnknownInterface
	{
		/// <summary>
		/// Unlike the two callbacks above, this one is not IDisposable. GetUserDevicesAsync returns
		/// a ResultCode and gives the controller as an out parameter instead of returning it. The
		/// devices arrive as an IList of UserDeviceInfo next to the result code.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnGetUserDevicesComplete(
			int result,
			IList<UserDeviceInfo> devices
		);
	}

}
