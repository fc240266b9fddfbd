using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Regions
{
	/// <summary>
	/// Фабрика клиентских объектов для выполнения запросов управлением работы со списками регионов
	/// </summary>
	[Interface(Id = 0x214ebbcd)]
	public interface IRegionServicesFactory : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Создает клиент выбора региона
		/// </summary>
		IRegionChoiceService CreateRegionChoiceService(
			Facade.IUcpClient 
			client
		);
		
		/// <summary>
		/// Создает клиент загрузки списка регионов
		/// </summary>
		NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList.IRegionList CreateRegionListService(
			Facade.IUcpClient 
			client
		);
	}
	
	/// <summary>
	/// Интерфейс к сервису смены региона
	/// </summary>
	[Interface(Id = 0xb0a2033c)]
	public interface IRegionChoiceService : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Выполняет запрос смены региона(неблокирующий), результат будет получен в обратном вызове.
		/// </summary>
		ResultCode ChangeRegionAsync(
			RegionChoiceData @params,
			IRegionChoiceCallback callback,
			/*out*/ out IAsyncOperationController controller
		);
	}

	/// <summary>
	/// Интерфейс для получения результатов асинхронного запроса смены региона.
	/// Обратный вызов выполняется в отдельном потоке.
	/// </summary>
	[Interface(Id = 0x3e1a84c0)]
	public interface IRegionChoiceCallback : IUnknownInterface
	{
		/// <summary>
		/// A region change reports only a result code and returns no region data, so the chosen
		/// region has to be kept from the RegionChoiceData sent. ChangeRegionAsync also returns a
		/// ResultCode besides the controller. The bool return is marshaled as one byte (U1).
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnComplete(
			int result
		);
	}
}
