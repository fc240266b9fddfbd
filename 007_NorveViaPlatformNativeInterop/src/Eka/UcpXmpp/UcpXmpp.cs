using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.UcpXmpp
{
	/// <summary>
	/// Тип ОС-устройства
	/// </summary>
	public enum OsType : uint
	{
		/// <summary>
		/// Неизвестная или старая ОС
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Windows
		/// </summary>
		Windows = 1,

		/// <summary>
		/// Мас OSX
		/// </summary>
		MacOSX = 2,

		/// <summary>
		/// Android
		/// </summary>
		Android = 3,

		/// <summary>
		/// iPhone OS
		/// </summary>
		IOs = 4,

		/// <summary>
		/// Windows Phone
		/// </summary>
		WindowsPhone = 5,
	}

	/// <summary>
	/// Тип устройства
	/// </summary>
	public enum DeviceType : uint
	{
		/// <summary>
		/// Тип устройства не определен
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Настольное устройство
		/// </summary>
		Desktop = 1,

		/// <summary>
		/// Мобильное устройство (смартфон)
		/// </summary>
		Mobile = 2,

		/// <summary>
		/// Мобильное устройство (планшет)
		/// </summary>
		Tablet = 3,

		/// <summary>
		/// Apple Mac – iMac
		/// </summary>
		IMac = 4,

		/// <summary>
		/// Apple Mac – MacBook
		/// </summary>
		MacBook = 5,

		/// <summary>
		/// Apple Mac – MacPro
		/// </summary>
		MacPro = 6,

		/// <summary>
		/// Apple Mac – MacMini
		/// </summary>
		MacMini = 7,

		/// <summary>
		/// Apple Mac – MacBookPro
		/// </summary>
		MacBookPro = 8,

		/// <summary>
		/// Apple Mac – MacBookAir
		/// </summary>
		MacBookAir = 9,

		/// <summary>
		/// iPod
		/// </summary>
		IPod = 10,

		/// <summary>
		/// iPhone
		/// </summary>
		IPhone = 11,

		/// <summary>
		/// iPad
		/// </summary>
		IPad = 12,

		/// <summary>
		/// AppleTV
		/// </summary>
		AppleTV = 13,
	}
}
