namespace NorveVia.Kis.UI.Services.Threats
{
	/// <summary>
	/// Список компонентов, которые генерируют события обнаружения вредоносных и подозрительных объектов.
	/// </summary>
	public enum ThreatExclusionComponent
	{
		/// <summary>
		/// Значение недоступно.
		/// </summary>
		Undefined					= 0,

		/// <summary>
		/// Файловый Антивирус.
		/// </summary>
		FileAntiVirus				= 1,

		/// <summary>
		/// Почтовый Антивирус.
		/// </summary>
		MailAntiVirus				= 2,

		/// <summary>
		/// Веб Антивирус.
		/// </summary>
		WebAntiVirus				= 3,

		/// <summary>
		/// Контроль Программ (Application control).
		/// </summary>
		ApplicationControlAndFirewall = 4,

		/// <summary>
		/// Обнаружение из задачи проверки.
		/// </summary>
		Scan						= 5,

		/// <summary>
		/// Explicit values continue the sequence 0..7; new members should keep their values unique.
		/// </summary>
		Amsi						= 6,

		BehaviourDetection = 7
		}
}
