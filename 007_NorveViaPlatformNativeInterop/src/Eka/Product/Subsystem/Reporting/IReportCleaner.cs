namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::System.Collections.Generic;
	using global::System.Runtime.InteropServices;

	/// <summary>
	/// Подсистема делает возможным очистить отчет/вид отчета от записей.
	/// </summary>
	[Interface(Id = 1658206168)]
	public interface IReportCleaner : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		/// <summary>
		/// Возвращает количество записей в отчетах.
		/// При этом, будут учтены только отчеты указанные в GetAllReportNames и только записи, удовлетворяющие видам.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetReportsSize(ref global::System.Collections.Generic.IList<ReportSize> sizes);

		/// <summary>
		/// Очищает указанные отчеты. Это не должно мешать основной работе.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool Clean(IList<string> reportNames);

		/// <summary>
		/// Синхронно очищает указанные отчеты. Только для UI.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool CleanSync(IList<string> reportNames);

		/// <summary>
		/// Очищает views указанных отчетов. Это не должно мешать основной работе.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool CleanViews(IList<string> viewNames);

		/// <summary>
		/// Полная очистка всех отчетов и views. Включая заархивированные и ротированные.
		/// </summary>
		ResultCode CleanAll();
	}
}
