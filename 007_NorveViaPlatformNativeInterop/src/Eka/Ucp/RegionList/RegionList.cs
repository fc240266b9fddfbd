using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList
{
	/// <summary>
	/// Состояния работы "Служб семейства"
	/// </summary>
	public enum SaasStatus : uint
	{
		/// <summary>
		/// Состояние "недоступно"
		/// </summary>
		Disallowed = 0,

		/// <summary>
		/// Состояние "доступно с ограничениями"
		/// </summary>
		AllowedWithRestrictions = 1,

		/// <summary>
		/// Состояние "доступно"
		/// </summary>
		Allowed = 2,
	}

	/// <summary>
	/// Интерфейс  для получения результатов асинхронных запросов списка регионов.
	/// Обратный вызов выполняется в отдельном потоке.
	/// </summary>
	[Interface(Id = 0x746f2f56)]
	public interface IGetRegionListCallback : IUnknownInterface
	{
		/// <summary>
		/// One method covers both outcomes: the region list comes with resultCode. This callback
		/// type serves both requests of IRegionList.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool RegionListReceived(
			int resultCode,
			IList<Region> regions
		);
	}

	[Interface(Id = 0x29c4ad9e)]
	public interface IRegionList : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Возвращает актуальный список регионов (асинхронная версия).
		/// </summary>
		ResultCode AsyncGetRegionList(
			IGetRegionListCallback
			completionCallback,
			/*out*/ out IAsyncOperationController operationController
		);

		/// <summary>
		/// serviceId is a raw uint, so pass a ServiceId value cast to uint; 0 is Undefined.
		/// </summary>
		ResultCode AsyncGetRegionListForService(
			uint serviceId, // - см. #NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient.ServiceId
			IGetRegionListCallback
			completionCallback,
			/*out*/ out IAsyncOperationController operationController
		);
	}
}
