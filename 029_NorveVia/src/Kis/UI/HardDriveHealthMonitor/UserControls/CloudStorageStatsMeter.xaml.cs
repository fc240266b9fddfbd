namespace NorveVia.Kis.UI.HardDriveHealthMonitor.UserControls
{
	public enum DiagramTypes
	{
		/// <summary>
		/// Диаграмма, показывающая заполненность диска
		/// </summary>
		Percents,

		/// <summary>
		/// Диаграмма, показывающая температуру диска
		/// </summary>
		Degrees
	}
}
