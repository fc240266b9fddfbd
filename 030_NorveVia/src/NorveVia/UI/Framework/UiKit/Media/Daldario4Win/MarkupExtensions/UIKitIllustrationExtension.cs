/*
 * Exposes a fixed set of typed illustration slots as public read/write properties on a sealed
 * subclass of UIKitIllustrationExtensionBase. Each property is backed by its own private field.
 * Its getter returns that field directly, while its setter passes the field by reference, together
 * with the incoming value, to the inherited EnsureCanSet. Whether an assignment is accepted, and
 * how the field gets written, is decided by that base-class method rather than here. No property
 * reads or writes another property's field, so the slots share no state within this class and can
 * be set in any order as far as this code is concerned.
 */
using NorveVia.UI.Framework.UiKit.Illustrations;
using NorveVia.UI.Framework.UiKit.Media.Daldario4Win.Illustrations;
using System;
using System.Xaml;

namespace NorveVia.UI.Framework.UiKit.Media.Daldario4Win.MarkupExtensions;

/// <summary>
/// Sealed, so the slot list cannot be extended by deriving from it; a new illustration is added by
/// editing this class. Beyond what the base provides, it contributes only storage: it overrides
/// nothing here and has no logic of its own besides the calls to EnsureCanSet.
/// </summary>
public sealed class UIKitIllustrationExtension : UIKitIllustrationExtensionBase
{
	private UIKitIllustration_AdwareProtection _adwareProtection;

	private UIKitIllustration_AntiBanner _antiBanner;

	private UIKitIllustration_AntiFingerprint _antiFingerprint;

	private UIKitIllustration_AntiTheft _antiTheft;

	private UIKitIllustration_ApplicationControl _applicationControl;

	private UIKitIllustration_Backup _backup;

	private UIKitIllustration_BatterySaving _batterySaving;

	private UIKitIllustration_BigFiles _bigFiles;

	private UIKitIllustration_BrowserPlugin _browserPlugin;

	private UIKitIllustration_CompromisedBankCard _compromisedBankCard;

	private UIKitIllustration_CompromisedEmail _compromisedEmail;

	private UIKitIllustration_CompromisedPhoneNumber _compromisedPhoneNumber;

	private UIKitIllustration_DoNotDisturb _doNotDisturb;

	private UIKitIllustration_DoNotTrack _doNotTrack;

	private UIKitIllustration_DuplicateFiles _duplicateFiles;

	private UIKitIllustration_Encryption _encryption;

	private UIKitIllustration_FileAntivirus _fileAntivirus;

	private UIKitIllustration_FileShredder _fileShredder;

	private UIKitIllustration_Firewall _firewall;

	private UIKitIllustration_Flags _flags;

	private UIKitIllustration_GamingMode _gamingMode;

	private UIKitIllustration_HardDriveHealthMonitor _hardDriveHealthMonitor;

	private UIKitIllustration_HomeDeviceProtection _homeDeviceProtection;

	private UIKitIllustration_IdentityShield _identityShield;

	private UIKitIllustration_IncompatibleSoftware _incompatibleSoftware;

	private UIKitIllustration_IPM _ipm;

	private UIKitIllustration_License _license;

	private UIKitIllustration_Marketplace _marketplace;

	private UIKitIllustration_NetworkMonitor _networkMonitor;

	private UIKitIllustration_NotificationCenter _notificationCenter;

	private UIKitIllustration_OnBoarding _onBoarding;

	private UIKitIllustration_ParentalControl _parentalControl;

	private UIKitIllustration_PasswordManager _passwordManager;

	private UIKitIllustration_PatchManagement _patchManagement;

	private UIKitIllustration_PrivacyCleaner _privacyCleaner;

	private UIKitIllustration_ProtectionScore _protectionScore;

	private UIKitIllustration_ProtectionStatus _protectionStatus;

	private UIKitIllustration_Quarantine _quarantine;

	private UIKitIllustration_RemoteControl _remoteControl;

	private UIKitIllustration_Reports _reports;

	private UIKitIllustration_RescueDisk _rescueDisk;

	private UIKitIllustration_SafeKids _safeKids;

	private UIKitIllustration_SafeMoney _safeMoney;

	private UIKitIllustration_Scan _scan;

	private UIKitIllustration_Search _search;

	private UIKitIllustration_Settings _settings;

	private UIKitIllustration_SpeedUpLaunch _speedUpLaunch;

	private UIKitIllustration_SpeedUpPerformance _speedUpPerformance;

	private UIKitIllustration_SpywareProtection _spywareProtection;

	private UIKitIllustration_Support _support;

	private UIKitIllustration_TFU _tfu;

	private UIKitIllustration_UCP _ucp;

	private UIKitIllustration_UnusedApps _unusedApps;

	private UIKitIllustration_Update _update;

	private UIKitIllustration_VPN _vpn;

	private UIKitIllustration_WeakSettings _weakSettings;

	private UIKitIllustration_WebAntivirus _webAntivirus;

	private UIKitIllustration_WebcamProtection _webcamProtection;

	private UIKitIllustration_WhoCalls _whoCalls;

	private UIKitIllustration_WiFiAnalyzer _wiFiAnalyzer;

	private UIKitIllustration_WindowsTroubleshooting _windowsTroubleshooting;

	/// <summary>
	/// Every property below has this same shape. The property name is the part of its type name
	/// after the UIKitIllustration_ prefix. The field is that name with a leading underscore and a
	/// lowercase start, as in _adwareProtection, _ipm or _wiFiAnalyzer.
	/// </summary>
	public UIKitIllustration_AdwareProtection AdwareProtection
	{
		get
		{
			// The getter does no check and no conversion, so reading returns whatever is currently
			// stored in _adwareProtection, for example the value EnsureCanSet stored during an
			// earlier set.
			return _adwareProtection;
		}
		set
		{
			// The field is passed by ref so EnsureCanSet can both read the current value and write
			// the new one into this class's private storage; passing it by value would leave the
			// field untouched. Replacing this call with a plain assignment would bypass whatever
			// the base method enforces, so new setters should call it the same way.
			EnsureCanSet(ref _adwareProtection, value);
		}
	}

	public UIKitIllustration_AntiBanner AntiBanner
	{
		get
		{
			return _antiBanner;
		}
		set
		{
			EnsureCanSet(ref _antiBanner, value);
		}
	}

	public UIKitIllustration_AntiFingerprint AntiFingerprint
	{
		get
		{
			return _antiFingerprint;
		}
		set
		{
			EnsureCanSet(ref _antiFingerprint, value);
		}
	}

	public UIKitIllustration_AntiTheft AntiTheft
	{
		get
		{
			return _antiTheft;
		}
		set
		{
			EnsureCanSet(ref _antiTheft, value);
		}
	}

	public UIKitIllustration_ApplicationControl ApplicationControl
	{
		get
		{
			return _applicationControl;
		}
		set
		{
			EnsureCanSet(ref _applicationControl, value);
		}
	}

	public UIKitIllustration_Backup Backup
	{
		get
		{
			return _backup;
		}
		set
		{
			EnsureCanSet(ref _backup, value);
		}
	}

	public UIKitIllustration_BatterySaving BatterySaving
	{
		get
		{
			return _batterySaving;
		}
		set
		{
			EnsureCanSet(ref _batterySaving, value);
		}
	}

	public UIKitIllustration_BigFiles BigFiles
	{
		get
		{
			return _bigFiles;
		}
		set
		{
			EnsureCanSet(ref _bigFiles, value);
		}
	}

	public UIKitIllustration_BrowserPlugin BrowserPlugin
	{
		get
		{
			return _browserPlugin;
		}
		set
		{
			EnsureCanSet(ref _browserPlugin, value);
		}
	}

	public UIKitIllustration_CompromisedBankCard CompromisedBankCard
	{
		get
		{
			return _compromisedBankCard;
		}
		set
		{
			EnsureCanSet(ref _compromisedBankCard, value);
		}
	}

	public UIKitIllustration_CompromisedEmail CompromisedEmail
	{
		get
		{
			return _compromisedEmail;
		}
		set
		{
			EnsureCanSet(ref _compromisedEmail, value);
		}
	}

	public UIKitIllustration_CompromisedPhoneNumber CompromisedPhoneNumber
	{
		get
		{
			return _compromisedPhoneNumber;
		}
		set
		{
			EnsureCanSet(ref _compromisedPhoneNumber, value);
		}
	}

	public UIKitIllustration_DoNotDisturb DoNotDisturb
	{
		get
		{
			return _doNotDisturb;
		}
		set
		{
			EnsureCanSet(ref _doNotDisturb, value);
		}
	}

	public UIKitIllustration_DoNotTrack DoNotTrack
	{
		get
		{
			return _doNotTrack;
		}
		set
		{
			EnsureCanSet(ref _doNotTrack, value);
		}
	}

	public UIKitIllustration_DuplicateFiles DuplicateFiles
	{
		get
		{
			return _duplicateFiles;
		}
		set
		{
			EnsureCanSet(ref _duplicateFiles, value);
		}
	}

	public UIKitIllustration_Encryption Encryption
	{
		get
		{
			return _encryption;
		}
		set
		{
			EnsureCanSet(ref _encryption, value);
		}
	}

	public UIKitIllustration_FileAntivirus FileAntivirus
	{
		get
		{
			return _fileAntivirus;
		}
		set
		{
			EnsureCanSet(ref _fileAntivirus, value);
		}
	}

	public UIKitIllustration_FileShredder FileShredder
	{
		get
		{
			return _fileShredder;
		}
		set
		{
			EnsureCanSet(ref _fileShredder, value);
		}
	}

	public UIKitIllustration_Firewall Firewall
	{
		get
		{
			return _firewall;
		}
		set
		{
			EnsureCanSet(ref _firewall, value);
		}
	}

	/// <summary>
	/// Flags is an ordinary slot typed UIKitIllustration_Flags. Like the other property names, its
	/// name is taken from the type suffix, and it gets no special handling here.
	/// </summary>
	public UIKitIllustration_Flags Flags
	{
		get
		{
			return _flags;
		}
		set
		{
			EnsureCanSet(ref _flags, value);
		}
	}

	public UIKitIllustration_GamingMode GamingMode
	{
		get
		{
			return _gamingMode;
		}
		set
		{
			EnsureCanSet(ref _gamingMode, value);
		}
	}

	public UIKitIllustration_HardDriveHealthMonitor HardDriveHealthMonitor
	{
		get
		{
			return _hardDriveHealthMonitor;
		}
		set
		{
			EnsureCanSet(ref _hardDriveHealthMonitor, value);
		}
	}

	public UIKitIllustration_HomeDeviceProtection HomeDeviceProtection
	{
		get
		{
			return _homeDeviceProtection;
		}
		set
		{
			EnsureCanSet(ref _homeDeviceProtection, value);
		}
	}

	public UIKitIllustration_IdentityShield IdentityShield
	{
		get
		{
			return _identityShield;
		}
		set
		{
			EnsureCanSet(ref _identityShield, value);
		}
	}

	public UIKitIllustration_IncompatibleSoftware IncompatibleSoftware
	{
		get
		{
			return _incompatibleSoftware;
		}
		set
		{
			EnsureCanSet(ref _incompatibleSoftware, value);
		}
	}

	/// <summary>
	/// IPM, TFU, UCP and VPN keep the all-capital form of their type suffix as the property name,
	/// while their fields are fully lowercase (_ipm, _tfu, _ucp, _vpn). Callers must use the
	/// property spelling exactly, since C# member names are case-sensitive.
	/// </summary>
	public UIKitIllustration_IPM IPM
	{
		get
		{
			return _ipm;
		}
		set
		{
			EnsureCanSet(ref _ipm, value);
		}
	}

	public UIKitIllustration_License License
	{
		get
		{
			return _license;
		}
		set
		{
			EnsureCanSet(ref _license, value);
		}
	}

	public UIKitIllustration_Marketplace Marketplace
	{
		get
		{
			return _marketplace;
		}
		set
		{
			EnsureCanSet(ref _marketplace, value);
		}
	}

	public UIKitIllustration_NetworkMonitor NetworkMonitor
	{
		get
		{
			return _networkMonitor;
		}
		set
		{
			EnsureCanSet(ref _networkMonitor, value);
		}
	}

	public UIKitIllustration_NotificationCenter NotificationCenter
	{
		get
		{
			return _notificationCenter;
		}
		set
		{
			EnsureCanSet(ref _notificationCenter, value);
		}
	}

	public UIKitIllustration_OnBoarding OnBoarding
	{
		get
		{
			return _onBoarding;
		}
		set
		{
			EnsureCanSet(ref _onBoarding, value);
		}
	}

	public UIKitIllustration_ParentalControl ParentalControl
	{
		get
		{
			return _parentalControl;
		}
		set
		{
			EnsureCanSet(ref _parentalControl, value);
		}
	}

	public UIKitIllustration_PasswordManager PasswordManager
	{
		get
		{
			return _passwordManager;
		}
		set
		{
			EnsureCanSet(ref _passwordManager, value);
		}
	}

	public UIKitIllustration_PatchManagement PatchManagement
	{
		get
		{
			return _patchManagement;
		}
		set
		{
			EnsureCanSet(ref _patchManagement, value);
		}
	}

	public UIKitIllustration_PrivacyCleaner PrivacyCleaner
	{
		get
		{
			return _privacyCleaner;
		}
		set
		{
			EnsureCanSet(ref _privacyCleaner, value);
		}
	}

	public UIKitIllustration_ProtectionScore ProtectionScore
	{
		get
		{
			return _protectionScore;
		}
		set
		{
			EnsureCanSet(ref _protectionScore, value);
		}
	}

	public UIKitIllustration_ProtectionStatus ProtectionStatus
	{
		get
		{
			return _protectionStatus;
		}
		set
		{
			EnsureCanSet(ref _protectionStatus, value);
		}
	}

	/// <summary>
	/// As with every slot, assigning here touches only _quarantine; setting one illustration never
	/// clears or alters another.
	/// </summary>
	public UIKitIllustration_Quarantine Quarantine
	{
		get
		{
			return _quarantine;
		}
		set
		{
			EnsureCanSet(ref _quarantine, value);
		}
	}

	public UIKitIllustration_RemoteControl RemoteControl
	{
		get
		{
			return _remoteControl;
		}
		set
		{
			EnsureCanSet(ref _remoteControl, value);
		}
	}

	public UIKitIllustration_Reports Reports
	{
		get
		{
			return _reports;
		}
		set
		{
			EnsureCanSet(ref _reports, value);
		}
	}

	public UIKitIllustration_RescueDisk RescueDisk
	{
		get
		{
			return _rescueDisk;
		}
		set
		{
			EnsureCanSet(ref _rescueDisk, value);
		}
	}

	public UIKitIllustration_SafeKids SafeKids
	{
		get
		{
			return _safeKids;
		}
		set
		{
			EnsureCanSet(ref _safeKids, value);
		}
	}

	public UIKitIllustration_SafeMoney SafeMoney
	{
		get
		{
			return _safeMoney;
		}
		set
		{
			EnsureCanSet(ref _safeMoney, value);
		}
	}

	public UIKitIllustration_Scan Scan
	{
		get
		{
			return _scan;
		}
		set
		{
			EnsureCanSet(ref _scan, value);
		}
	}

	public UIKitIllustration_Search Search
	{
		get
		{
			return _search;
		}
		set
		{
			EnsureCanSet(ref _search, value);
		}
	}

	public UIKitIllustration_Settings Settings
	{
		get
		{
			return _settings;
		}
		set
		{
			EnsureCanSet(ref _settings, value);
		}
	}

	public UIKitIllustration_SpeedUpLaunch SpeedUpLaunch
	{
		get
		{
			return _speedUpLaunch;
		}
		set
		{
			EnsureCanSet(ref _speedUpLaunch, value);
		}
	}

	public UIKitIllustration_SpeedUpPerformance SpeedUpPerformance
	{
		get
		{
			return _speedUpPerformance;
		}
		set
		{
			EnsureCanSet(ref _speedUpPerformance, value);
		}
	}

	public UIKitIllustration_SpywareProtection SpywareProtection
	{
		get
		{
			return _spywareProtection;
		}
		set
		{
			EnsureCanSet(ref _spywareProtection, value);
		}
	}

	public UIKitIllustration_Support Support
	{
		get
		{
			return _support;
		}
		set
		{
			EnsureCanSet(ref _support, value);
		}
	}

	public UIKitIllustration_TFU TFU
	{
		get
		{
			return _tfu;
		}
		set
		{
			EnsureCanSet(ref _tfu, value);
		}
	}

	public UIKitIllustration_UCP UCP
	{
		get
		{
			return _ucp;
		}
		set
		{
			EnsureCanSet(ref _ucp, value);
		}
	}

	public UIKitIllustration_UnusedApps UnusedApps
	{
		get
		{
			return _unusedApps;
		}
		set
		{
			EnsureCanSet(ref _unusedApps, value);
		}
	}

	/// <summary>
	/// Update is a property here, not a method. It stores a UIKitIllustration_Update in _update the
	/// same way as the other slots.
	/// </summary>
	public UIKitIllustration_Update Update
	{
		get
		{
			return _update;
		}
		set
		{
			EnsureCanSet(ref _update, value);
		}
	}

	public UIKitIllustration_VPN VPN
	{
		get
		{
			return _vpn;
		}
		set
		{
			EnsureCanSet(ref _vpn, value);
		}
	}

	public UIKitIllustration_WeakSettings WeakSettings
	{
		get
		{
			return _weakSettings;
		}
		set
		{
			EnsureCanSet(ref _weakSettings, value);
		}
	}

	public UIKitIllustration_WebAntivirus WebAntivirus
	{
		get
		{
			return _webAntivirus;
		}
		set
		{
			EnsureCanSet(ref _webAntivirus, value);
		}
	}

	public UIKitIllustration_WebcamProtection WebcamProtection
	{
		get
		{
			return _webcamProtection;
		}
		set
		{
			EnsureCanSet(ref _webcamProtection, value);
		}
	}

	public UIKitIllustration_WhoCalls WhoCalls
	{
		get
		{
			return _whoCalls;
		}
		set
		{
			EnsureCanSet(ref _whoCalls, value);
		}
	}

	public UIKitIllustration_WiFiAnalyzer WiFiAnalyzer
	{
		get
		{
			return _wiFiAnalyzer;
		}
		set
		{
			EnsureCanSet(ref _wiFiAnalyzer, value);
		}
	}

	/// <summary>
	/// When adding a slot, declare its field with the others and add a property whose getter and
	/// setter use that same field. Passing EnsureCanSet a different field by mistake would still
	/// compile, but this property's getter would then read a field its setter never writes.
	/// </summary>
	public UIKitIllustration_WindowsTroubleshooting WindowsTroubleshooting
	{
		get
		{
			return _windowsTroubleshooting;
		}
		set
		{
			// This is the last entry in alphabetical order, so names that sort after
			// WindowsTroubleshooting belong below this property and below _windowsTroubleshooting
			// in the field list.
			EnsureCanSet(ref _windowsTroubleshooting, value);
		}
	}
}
