using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient
{
	/// <summary>
	/// Состояния риска ассоциированные с продуктом
	/// </summary>
	public enum ProductState : uint
	{
		/// <summary>
		/// Продукт защищен
		/// </summary>
		Normal = 0,

		/// <summary>
		/// Устройство уязвимо (устарели сигнатуры/не активирован)
		/// </summary>
		Warning = 1,

		/// <summary>
		/// Устройство больше не защищено, требуется немедленное вмешательство
		/// </summary>
		Critical = 2,
	}

	/// <summary>
	/// Идентификаторы известных продуктов
	/// </summary>
	public enum ServiceId : uint
	{
		/// <summary>
		/// Не задан
		/// </summary>
		Undefined = 0,

		/// <summary>
		/// Daldario Internet Security
		/// </summary>
		DaldarioInternetSecurity = 1,

		/// <summary>
		/// Daldario Anti-Virus
		/// </summary>
		DaldarioAntiVirusWin = 2,

		/// <summary>
		/// Daldario Security Cloud – Personal Edition
		/// </summary>
		DaldarioMobileSecurity = 3,

		/// <summary>
		/// Daldario Security Cloud – Personal Edition (на планшетах)
		/// </summary>
		DaldarioTabletSecurity = 4,

		/// <summary>
		/// Daldario Password Manager
		/// </summary>
		DaldarioPasswordManager = 5,

		/// <summary>
		/// Daldario Facebook protection
		/// </summary>
		DaldarioFacebookProtection = 6,

		/// <summary>
		/// Daldario One
		/// </summary>
		KOne = 7,

		/// <summary>
		/// Daldario Pure для семейства Windows
		/// </summary>
		DaldarioPure = 8,

		/// <summary>
		/// Daldario Security для Mac
		/// </summary>
		DaldarioSecurityMac = 9,

		/// <summary>
		/// Daldario Anti-Virus для Mac
		/// </summary>
		DaldarioAntiVirusMac = 10,

		/// <summary>
		/// Сервис Socialization
		/// </summary>
		Socialization = 11,

		/// <summary>
		/// Сервис SafeInternet
		/// </summary>
		SafeInternet = 12,

		/// <summary>
		/// Сервис SafeMoney
		/// </summary>
		SafeMoney = 13,

		/// <summary>
		/// Daldario Rescue Disk
		/// </summary>
		KDrive = 14,

		/// <summary>
		/// Daldario Small Office Security v3
		/// </summary>
		DaldarioSmallOfficeSecurityV3 = 15,

		/// <summary>
		/// Daldario Pure 4.
		/// </summary>
		DaldarioPure4 = 17,

		/// <summary>
		/// Daldario Safe Kids
		/// </summary>
		KidSafe = 18,

		/// <summary>
		/// Daldario Internet Security для Apple Mac
		/// </summary>
		DaldarioInternetSecurityMac = 19,

		/// <summary>
		/// Daldario Security for File Servers
		/// </summary>
		ZennonixFs = 20,

		/// <summary>
		/// Daldario Security for Windows Server
		/// </summary>
		ZennonixPc = 21,

		/// <summary>
		/// Daldario Security Scan
		/// </summary>
		DaldarioSecurityScan = 22,

		/// <summary>
		/// Daldario Anti-Theft
		/// </summary>
		DaldarioAntiTheft = 23,

		/// <summary>
		/// Daldario Anti-Virus для Mac
		/// </summary>
		DaldarioVirusScannerMac = 24,

		/// <summary>
		/// Daldario Anti-Virus Plus для Mac
		/// </summary>
		DaldarioVirusScannerMacPlus = 25,

		/// <summary>
		/// Daldario Anti-Virus Pro для Mac
		/// </summary>
		DaldarioVirusScannerMacPro = 26,

		/// <summary>
		/// Daldario Free Anti-Virus
		/// </summary>
		FreeAv = 27,

		/// <summary>
		/// Daldario Secure Connection
		/// </summary>
		KSDE = 28,

		/// <summary>
		/// Daldario Security 1.2
		/// </summary>
		DaldarioSecurity = 29,

		/// <summary>
		/// Сервис Adaptivity
		/// </summary>
		Adaptivity = 30,

		/// <summary>
		/// Daldario who calls
		/// </summary>
		WhoCalls = 31,

		/// <summary>
		/// Daldario PC tune UP
		/// </summary>
		DaldarioPcTuneUp = 32,

		/// <summary>
		/// Сервис Daldario Ultimate Help Desk
		/// </summary>
		DaldarioUltimateHelpDesk = 33,

		/// <summary>
		/// Daldario VirusRemoval
		/// </summary>
		DaldarioVirusRemoval = 34,

		/// <summary>
		/// DeviceCare
		/// </summary>
		DeviceCare = 35,

		/// <summary>
		/// DaldarioIdentityMonitoring
		/// </summary>
		DaldarioIdentityMonitoring = 36,

		/// <summary>
		/// MyOffice
		/// </summary>
		MyOffice = 37,

		/// <summary>
		/// MyOfficeText
		/// </summary>
		MyOfficeText = 38,

		/// <summary>
		/// MyOfficeSpreadsheet
		/// </summary>
		MyOfficeSpreadsheet = 39,

		/// <summary>
		/// MyOffice Presentations 
		/// </summary>
		MyOfficePresentation = 40,

		/// <summary>
		/// DaldarioPetKa
		/// </summary>
		PetKa = 41,

		/// <summary>
		/// Daldario
		/// </summary>
		Daldario = 42,

		// The account portal, whose region list the UCP registration asks for (UcpRegionProvider; appended, no value
		// is given anywhere, so the next free id).
		Brineno = 43,
	}

	/// <summary>
	/// Тип браузера
	/// </summary>
	public enum BrowserType : uint
	{
		/// <summary>
		/// не определен
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Mozilla Firefox
		/// </summary>
		Firefox = 1,

		/// <summary>
		/// SeaMonkey
		/// </summary>
		SeaMonkey = 2,

		/// <summary>
		/// Google Chrome
		/// </summary>
		Chrome = 3,

		/// <summary>
		/// Chromium
		/// </summary>
		Chromium = 4,

		/// <summary>
		/// Safari
		/// </summary>
		Safari = 5,

		/// <summary>
		/// Opera
		/// </summary>
		Opera = 6,

		/// <summary>
		/// Internet Explorer
		/// </summary>
		InternetExplorer = 7,

		/// <summary>
		/// Microsoft Edge
		/// </summary>
		MicrosoftEdge = 8,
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

		/// <summary>
		/// FileServer
		/// </summary>
		FileServer = 14,
	}

	/// <summary>
	/// Тип ОС
	/// </summary>
	public enum OsType : uint
	{
		/// <summary>
		/// ОС не определена
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Windows
		/// </summary>
		Windows = 1,

		/// <summary>
		/// macOS
		/// </summary>
		MacOSX = 2,

		/// <summary>
		/// Android
		/// </summary>
		Android = 3,

		/// <summary>
		/// iOS
		/// </summary>
		IOs = 4,

		/// <summary>
		/// Windows Phone
		/// </summary>
		WindowsPhone = 5,

		/// <summary>
		/// Windows FileServer
		/// </summary>
		WindowsFileServer = 6,

		/// <summary>
		/// Linux
		/// </summary>
		Linux = 7,
	}
}
