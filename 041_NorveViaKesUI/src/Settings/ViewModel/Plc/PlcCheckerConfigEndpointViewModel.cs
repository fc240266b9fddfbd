using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.UI.Core;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc
{
	/// <summary>
	/// Представляет модель представления для работы с ендпоинтом конфигурации плц.
	/// </summary>
	public sealed class PlcCheckerConfigEndpointViewModel : PlcConfigEndpointViewModel
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="PlcCheckerConfigEndpointViewModel" />.
		/// </summary>
		public PlcCheckerConfigEndpointViewModel(PlcCheckerConfig plcCheckerConfig, PlcEndpoint endpoint)
			: base(plcCheckerConfig, endpoint)
		{
			// Type and description are read once here; later changes to the config do not show.
			PlcType = plcCheckerConfig.PlcType;
			Description = plcCheckerConfig.Description;
		}

		/// <summary> Возвращает тип конфигурации. </summary>
		public PlcType PlcType { get; }

		/// <summary>
		/// Возвращает описание настроек.
		/// </summary>
		public string Description { get; }
	}
}
