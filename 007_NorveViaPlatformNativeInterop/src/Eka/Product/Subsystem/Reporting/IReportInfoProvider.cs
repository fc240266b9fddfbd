namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

	/// <summary>
	/// Сервис для получения дополнительной информации об отчетах
	/// </summary>
	[Interface(Id = 162513321)]
	public interface IReportInfoProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		/// <summary>
		/// Получить признак видимости записи в отчете
		/// </summary>
		/// <param name="eventId"> Тип записи в отчете </param>
		/// <param name="taskId"> Задача, создавшая запись (может отличаться от задачи-обработчика) </param>
		/// <param name="severity"> Критичность записи </param>
		/// <param name="isVisible"> Значение признака видимости (включено/выключено) </param>
		ResultCode GetReportVisibilityProperty(int eventId, int taskId, NotificationSeverity severity, out bool isVisible);

		/// <summary>
		/// Получить признак видимости записи в отчете для задачи
		/// </summary>
		/// <param name="taskId"> Задача, создавшая запись (может отличаться от задачи-обработчика) </param>
		/// <param name="isVisible"> Значение признака видимости (включено/выключено) </param>
		ResultCode GetReportVisibilityPropertyByTask(int taskId, out bool isVisible);
	}
}
