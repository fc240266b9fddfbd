/*
 * Declares one enum per product area, each naming the illustrations that area can show, so callers
 * choose an image by a typed key. Every enum opens with UIKitUnset, which gets the value 0 and is
 * therefore what a field or default(...) of any of these types holds until something assigns it.
 * No member has an explicit value, so each member's number is its position after UIKitUnset. The
 * types share no state and carry no behavior; what each value selects is decided by the code that
 * consumes it.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Daldario4Win.Illustrations
{
	/// <summary>
	/// With only UIKitUnset and Icon64, 0 means nothing chosen and 1 means Icon64. Many enums below
	/// share this two-member shape, but they are distinct types, so a value of one cannot be used
	/// as another without an explicit cast.
	/// </summary>
	public enum UIKitIllustration_AdwareProtection
	{
		UIKitUnset,
		Icon64,
	}


	public enum UIKitIllustration_AntiBanner
	{
		UIKitUnset,
		Icon64,
	}


	public enum UIKitIllustration_AntiFingerprint
	{
		UIKitUnset,
		Icon64,
	}


	/// <summary>
	/// Values run UIKitUnset 0, HowItWorks1 1, HowItWorks2 2, HowItWorks3 3 and Icon64 4. The
	/// numbered members are consecutive, so a step index n maps to HowItWorks1 + (n - 1) only while
	/// nothing is inserted between them.
	/// </summary>
	public enum UIKitIllustration_AntiTheft
	{
		UIKitUnset,
		HowItWorks1,
		HowItWorks2,
		HowItWorks3,
		Icon64,
	}


	/// <summary>
	/// This enum has no plain Icon64, only Icon64Activity (1) and Icon64Hips (2). A lookup of the
	/// name Icon64 fails here: Enum.TryParse returns false and Enum.Parse throws.
	/// </summary>
	public enum UIKitIllustration_ApplicationControl
	{
		UIKitUnset,
		Icon64Activity,
		Icon64Hips,
	}


	/// <summary>
	/// Members are numbered by position. Adding a name between Error and Icon64 would move Icon64
	/// from 2 to 3 and Missing from 3 to 4, and any stored numeric value would then select a
	/// different illustration.
	/// </summary>
	public enum UIKitIllustration_Backup
	{
		UIKitUnset,
		Error,
		Icon64,
		Missing,
	}


	public enum UIKitIllustration_BatterySaving
	{
		UIKitUnset,
		Icon64,
	}


	/// <summary>
	/// Nine members. The five Objects* entries take 4 through 8, from ObjectsAllDeleted 4 to
	/// ObjectsSomeDeleted 8.
	/// </summary>
	public enum UIKitIllustration_BigFiles
	{
		UIKitUnset,
		AlertPromo,
		Banner,
		Icon64,
		ObjectsAllDeleted,
		ObjectsEmpty,
		ObjectsNotDeleted,
		ObjectsNotFound,
		ObjectsSomeDeleted,
	}


	public enum UIKitIllustration_BrowserPlugin
	{
		UIKitUnset,
		Icon64,
	}


	/// <summary>
	/// Here Icon64 is 4 and Icon64Disabled is 5, while in CompromisedPhoneNumber they are 1 and 2.
	/// Members with the same name have different numbers in different enums, so they must be
	/// matched by name, not by value.
	/// </summary>
	public enum UIKitIllustration_CompromisedBankCard
	{
		UIKitUnset,
		CardCheck,
		CardCheckError,
		CardLeaksFound,
		Icon64,
		Icon64Disabled,
	}


	/// <summary>
	/// Icon48ManualCheck (5) sits between Icon48 (4) and Icon64 (6) because it extends Icon48 and
	/// '4' sorts before '6'.
	/// </summary>
	public enum UIKitIllustration_CompromisedEmail
	{
		UIKitUnset,
		AccountCheck,
		AccountCheckError,
		EmptyHistory,
		Icon48,
		Icon48ManualCheck,
		Icon64,
	}


	public enum UIKitIllustration_CompromisedPhoneNumber
	{
		UIKitUnset,
		Icon64,
		Icon64Disabled,
		PhoneCheck,
		PhoneCheckError,
	}


	public enum UIKitIllustration_DoNotDisturb
	{
		UIKitUnset,
		Icon64,
	}


	/// <summary>
	/// DoNotTrack puts AlertPromo ahead of Icon64, so Icon64 is 2 here but 1 in DoNotDisturb just
	/// above.
	/// </summary>
	public enum UIKitIllustration_DoNotTrack
	{
		UIKitUnset,
		AlertPromo,
		Icon64,
	}


	/// <summary>
	/// This enum uses the same Objects* names as BigFiles, but the extra Icon64Chat at 4 shifts
	/// them to 5 through 9, against 4 through 8 there.
	/// </summary>
	public enum UIKitIllustration_DuplicateFiles
	{
		UIKitUnset,
		AlertPromo,
		Banner,
		Icon64,
		Icon64Chat,
		ObjectsAllDeleted,
		ObjectsEmpty,
		ObjectsNotDeleted,
		ObjectsNotFound,
		ObjectsSomeDeleted,
	}


	public enum UIKitIllustration_Encryption
	{
		UIKitUnset,
		Icon64,
	}


	/// <summary>
	/// This enum has Icon64Chat without a plain Icon64, so Icon64Chat is 1 here, not the 2 it would
	/// be after an Icon64.
	/// </summary>
	public enum UIKitIllustration_FileAntivirus
	{
		UIKitUnset,
		Icon64Chat,
	}


	public enum UIKitIllustration_FileShredder
	{
		UIKitUnset,
		Icon64,
	}


	public enum UIKitIllustration_Firewall
	{
		UIKitUnset,
		Icon64,
	}


	/// <summary>
	/// The largest enum here: UIKitUnset is 0, AD is 1, AE is 2, and so on alphabetically, so the
	/// value of each code depends on every code before it. The two-letter members carry summaries,
	/// but the longer codes and Fastest carry none, and they sit inside the same alphabetical
	/// sequence rather than at the end.
	/// </summary>
	public enum UIKitIllustration_Flags
	{
		UIKitUnset,
		/// <summary>Andorra</summary>
		AD,
		/// <summary>United Arab Emirates</summary>
		AE,
		/// <summary>Afghanistan</summary>
		AF,
		/// <summary>Antigua and Barbuda</summary>
		AG,
		/// <summary>Anguilla</summary>
		AI,
		/// <summary>Albania</summary>
		AL,
		/// <summary>Armenia</summary>
		AM,
		/// <summary>Angola</summary>
		AO,
		/// <summary>Argentina</summary>
		AR,
		/// <summary>Austria</summary>
		AT,
		/// <summary>Australia</summary>
		AU,
		/// <summary>Aruba</summary>
		AW,
		/// <summary>Åland Islands</summary>
		AX,
		/// <summary>Azerbaijan</summary>
		AZ,
		/// <summary>Bosnia and Herzegovina</summary>
		BA,
		/// <summary>Barbados</summary>
		BB,
		/// <summary>Bangladesh</summary>
		BD,
		/// <summary>Belgium</summary>
		BE,
		/// <summary>Burkina Faso</summary>
		BF,
		/// <summary>Bulgaria</summary>
		BG,
		/// <summary>Bahrain</summary>
		BH,
		/// <summary>Burundi</summary>
		BI,
		/// <summary>Benin</summary>
		BJ,
		/// <summary>Bermuda</summary>
		BM,
		/// <summary>Brunei</summary>
		BN,
		/// <summary>Bolivia</summary>
		BO,
		/// <summary>Brazil</summary>
		BR,
		/// <summary>Bahamas</summary>
		BS,
		/// <summary>Bhutan</summary>
		BT,
		/// <summary>Botswana</summary>
		BW,
		/// <summary>Belarus</summary>
		BY,
		/// <summary>Belize</summary>
		BZ,
		/// <summary>Canada</summary>
		CA,
		/// <summary>
		/// CAF and CAS fall between CA and CD in alphabetical order and have no summary, so their
		/// meaning must be taken from the places that use them.
		/// </summary>
		CAF,
		CAS,
		/// <summary>Congo</summary>
		CD,
		/// <summary>
		/// CEU sits between CD and CF for the same alphabetical reason and, like the other
		/// three-letter members, has no summary.
		/// </summary>
		CEU,
		/// <summary>Center Africa</summary>
		CF,
		/// <summary>Congo</summary>
		CG,
		/// <summary>Switzerland</summary>
		CH,
		/// <summary>Cote d'Ivoire</summary>
		CI,
		/// <summary>Chile</summary>
		CL,
		/// <summary>Cameroon</summary>
		CM,
		/// <summary>China</summary>
		CN,
		/// <summary>
		/// CNA follows CN, and COC follows CO, because a name that extends another sorts after it.
		/// </summary>
		CNA,
		/// <summary>Colombia</summary>
		CO,
		COC,
		/// <summary>Costa Rica</summary>
		CR,
		CSA,
		/// <summary>Cuba</summary>
		CU,
		/// <summary>Cape Verde</summary>
		CV,
		/// <summary>Curaçao</summary>
		CW,
		/// <summary>Cyprus</summary>
		CY,
		/// <summary>Czech Republic</summary>
		CZ,
		/// <summary>Germany</summary>
		DE,
		/// <summary>Djibouti</summary>
		DJ,
		/// <summary>Denmark</summary>
		DK,
		/// <summary>Dominica</summary>
		DM,
		/// <summary>Dominican Republic</summary>
		DO,
		/// <summary>Algeria</summary>
		DZ,
		/// <summary>Ecuador</summary>
		EC,
		/// <summary>Estonia</summary>
		EE,
		/// <summary>Egypt</summary>
		EG,
		/// <summary>Eritrea</summary>
		ER,
		/// <summary>Spain</summary>
		ES,
		/// <summary>Ethiopia</summary>
		ET,
		/// <summary>Europe</summary>
		EU,
		/// <summary>
		/// Fastest sorts after EU and before FI only when case is ignored, since 'a' comes before
		/// 'i'. A case-sensitive ordinal sort would put FI first.
		/// </summary>
		Fastest,
		/// <summary>Finland</summary>
		FI,
		/// <summary>Fiji</summary>
		FJ,
		/// <summary>Falkland Islands</summary>
		FK,
		/// <summary>Micronesia</summary>
		FM,
		/// <summary>France</summary>
		FR,
		/// <summary>Gabon</summary>
		GA,
		/// <summary>United Kingdom</summary>
		GB,
		/// <summary>Grenada</summary>
		GD,
		/// <summary>Georgia</summary>
		GE,
		/// <summary>Guernsey</summary>
		GG,
		/// <summary>Ghana</summary>
		GH,
		/// <summary>Gibraltar</summary>
		GI,
		/// <summary>Gambia</summary>
		GM,
		/// <summary>Guinea</summary>
		GN,
		/// <summary>Equatorial Guinea</summary>
		GQ,
		/// <summary>Greece</summary>
		GR,
		/// <summary>Guatemala</summary>
		GT,
		/// <summary>Guinea-Bissau</summary>
		GW,
		/// <summary>Guyana</summary>
		GY,
		/// <summary>Hong Kong</summary>
		HK,
		/// <summary>Honduras</summary>
		HN,
		/// <summary>Croatia</summary>
		HR,
		/// <summary>Haiti</summary>
		HT,
		/// <summary>Hungary</summary>
		HU,
		/// <summary>Indonesia</summary>
		ID,
		/// <summary>Ireland</summary>
		IE,
		/// <summary>Israel</summary>
		IL,
		/// <summary>Isle of Man</summary>
		IM,
		/// <summary>India</summary>
		IN,
		/// <summary>Iraq</summary>
		IQ,
		/// <summary>Iran</summary>
		IR,
		/// <summary>Iceland</summary>
		IS,
		/// <summary>Italy</summary>
		IT,
		/// <summary>Jersey</summary>
		JE,
		/// <summary>Jamaica</summary>
		JM,
		/// <summary>Jordan</summary>
		JO,
		/// <summary>Japan</summary>
		JP,
		/// <summary>Kenya</summary>
		KE,
		/// <summary>Kyrgyzstan</summary>
		KG,
		/// <summary>Cambodia</summary>
		KH,
		/// <summary>Comoros</summary>
		KM,
		/// <summary>Saint Kitts and Nevis</summary>
		KN,
		/// <summary>North Korea</summary>
		KP,
		/// <summary>South Korea</summary>
		KR,
		/// <summary>Kuwait</summary>
		KW,
		/// <summary>Cayman Islands</summary>
		KY,
		/// <summary>Kazakhstan</summary>
		KZ,
		/// <summary>Laos</summary>
		LA,
		/// <summary>Lebanon</summary>
		LB,
		/// <summary>Saint Lucia</summary>
		LC,
		/// <summary>Liechtenstein</summary>
		LI,
		/// <summary>Sri Lanka</summary>
		LK,
		/// <summary>Liberia</summary>
		LR,
		/// <summary>Lesotho</summary>
		LS,
		/// <summary>Lithuania</summary>
		LT,
		/// <summary>Luxembourg</summary>
		LU,
		/// <summary>Latvia</summary>
		LV,
		/// <summary>Libya</summary>
		LY,
		/// <summary>Morocco</summary>
		MA,
		/// <summary>Monaco</summary>
		MC,
		/// <summary>Moldova</summary>
		MD,
		/// <summary>Montenegro</summary>
		ME,
		/// <summary>Madagascar</summary>
		MG,
		/// <summary>Macedonia</summary>
		MK,
		/// <summary>Mali</summary>
		ML,
		/// <summary>Myanmar</summary>
		MM,
		/// <summary>Mongolia</summary>
		MN,
		/// <summary>Macao</summary>
		MO,
		/// <summary>Mauritania</summary>
		MR,
		/// <summary>Montserrat</summary>
		MS,
		/// <summary>Malta</summary>
		MT,
		/// <summary>Mauritius</summary>
		MU,
		/// <summary>Maldives</summary>
		MV,
		/// <summary>Malawi</summary>
		MW,
		/// <summary>Mexico</summary>
		MX,
		/// <summary>Malaysia</summary>
		MY,
		/// <summary>Mozambique</summary>
		MZ,
		/// <summary>Namibia</summary>
		NA,
		/// <summary>Niger</summary>
		NE,
		/// <summary>Nigeria</summary>
		NG,
		/// <summary>Nicaragua</summary>
		NI,
		/// <summary>Netherlands</summary>
		NL,
		/// <summary>Norway</summary>
		NO,
		/// <summary>Nepal</summary>
		NP,
		/// <summary>New Zealand</summary>
		NZ,
		/// <summary>Oman</summary>
		OM,
		/// <summary>Panama</summary>
		PA,
		/// <summary>Peru</summary>
		PE,
		/// <summary>French Polynesia</summary>
		PF,
		/// <summary>Papua New Guinea</summary>
		PG,
		/// <summary>Philippines</summary>
		PH,
		/// <summary>Pakistan</summary>
		PK,
		/// <summary>Poland</summary>
		PL,
		/// <summary>Puerto Rico</summary>
		PR,
		/// <summary>Portugal</summary>
		PT,
		/// <summary>Palau</summary>
		PW,
		/// <summary>Paraguay</summary>
		PY,
		/// <summary>Qatar</summary>
		QA,
		/// <summary>Romania</summary>
		RO,
		/// <summary>Serbia</summary>
		RS,
		/// <summary>Russia</summary>
		RU,
		/// <summary>Rwanda</summary>
		RW,
		/// <summary>Saudi Arabia</summary>
		SA,
		/// <summary>Solomon Islands</summary>
		SB,
		/// <summary>Seychelles</summary>
		SC,
		/// <summary>Sudan</summary>
		SD,
		/// <summary>Sweden</summary>
		SE,
		/// <summary>Singapore</summary>
		SG,
		/// <summary>Saint Helena</summary>
		SH,
		/// <summary>Slovenia</summary>
		SI,
		/// <summary>Slovakia</summary>
		SK,
		/// <summary>Sierra Leone</summary>
		SL,
		/// <summary>San Marino</summary>
		SM,
		/// <summary>Senegal</summary>
		SN,
		/// <summary>Somalia</summary>
		SO,
		/// <summary>Suriname</summary>
		SR,
		/// <summary>Sao Tome and Principe</summary>
		ST,
		/// <summary>El Salvador</summary>
		SV,
		/// <summary>Syria Arab Republic</summary>
		SY,
		/// <summary>Swaziland</summary>
		SZ,
		/// <summary>Islas Turks y Caicos</summary>
		TC,
		/// <summary>Chad</summary>
		TD,
		/// <summary>Togo</summary>
		TG,
		/// <summary>Thailand</summary>
		TH,
		/// <summary>Tajikistan</summary>
		TJ,
		/// <summary>East Timor</summary>
		TL,
		/// <summary>Turkmenistan</summary>
		TM,
		/// <summary>Tunisia</summary>
		TN,
		/// <summary>Tonga</summary>
		TO,
		/// <summary>Turkey</summary>
		TR,
		/// <summary>Trinidad and Tobago</summary>
		TT,
		/// <summary>Taiwan</summary>
		TW,
		/// <summary>Tanzania</summary>
		TZ,
		/// <summary>Ukraine</summary>
		UA,
		/// <summary>Uganda</summary>
		UG,
		/// <summary>United States</summary>
		US,
		/// <summary>Uruguay</summary>
		UY,
		/// <summary>Uzbekistan</summary>
		UZ,
		/// <summary>Saint Vincent and the Grenadines</summary>
		VC,
		/// <summary>Venezuela</summary>
		VE,
		/// <summary>British Virgin Islands</summary>
		VG,
		/// <summary>Vietnam</summary>
		VN,
		/// <summary>Vanuatu</summary>
		VU,
		/// <summary>Western Samoa</summary>
		WS,
		/// <summary>Worldwide</summary>
		WW,
		/// <summary>Kosovo</summary>
		XK,
		/// <summary>Yemen</summary>
		YE,
		/// <summary>South Africa</summary>
		ZA,
		/// <summary>Zambia</summary>
		ZM,
		/// <summary>Zimbabwe</summary>
		ZW,
	}


	/// <summary>
	/// Here AlertPromo is 1, Icon64 2 and Icon64Chat 3. Wherever both appear in this file, the Chat
	/// variant follows the plain icon because its name extends it.
	/// </summary>
	public enum UIKitIllustration_GamingMode
	{
		UIKitUnset,
		AlertPromo,
		Icon64,
		Icon64Chat,
	}


	/// <summary>
	/// The four Backup* members take 1 through 4, followed by HistoryAlert at 5 and Icon64 at 6.
	/// </summary>
	public enum UIKitIllustration_HardDriveHealthMonitor
	{
		UIKitUnset,
		BackupError,
		BackupPartial,
		BackupSuccess,
		BackupWizard,
		HistoryAlert,
		Icon64,
	}


	public enum UIKitIllustration_HomeDeviceProtection
	{
		UIKitUnset,
		Icon64,
		ProtectionDisabled,
	}


	/// <summary>
	/// SomethingWentWrong is the only non-default member, at 1. IPM is placed before
	/// IdentityShield, which matches case-sensitive ordinal ordering ('P' before 'd'), unlike the
	/// case-insensitive order inside Flags. The order of the types affects no value.
	/// </summary>
	public enum UIKitIllustration_IPM
	{
		UIKitUnset,
		SomethingWentWrong,
	}


	public enum UIKitIllustration_IdentityShield
	{
		UIKitUnset,
		Icon64,
		InformationBanner,
	}


	public enum UIKitIllustration_IncompatibleSoftware
	{
		UIKitUnset,
		Incomplete,
		Reboot,
	}


	/// <summary>
	/// Fourteen members, from UIKitUnset 0 to StateUnknown 13, with StateError and StateOK at 11
	/// and 12. Casting 14 to this type yields a value that Enum.IsDefined reports as undefined.
	/// </summary>
	public enum UIKitIllustration_License
	{
		UIKitUnset,
		AccountActive,
		AccountDisabled,
		ShareHigh,
		SharePositive,
		ShareWarning,
		ShieldHigh,
		ShieldPause,
		ShieldPositive,
		ShieldWaiting,
		ShieldWarning,
		StateError,
		StateOK,
		StateUnknown,
	}


	public enum UIKitIllustration_Marketplace
	{
		UIKitUnset,
		NoOffers,
		PromoDialog,
	}


	public enum UIKitIllustration_NetworkMonitor
	{
		UIKitUnset,
		Icon64,
	}


	public enum UIKitIllustration_NotificationCenter
	{
		UIKitUnset,
		NoAdvices,
		NoNews,
	}


	/// <summary>
	/// Completed is 1, Icon48AllSetUp 2, Icon48Shield 3 and Welcome 4, so the two Icon48 entries
	/// sit between the other names only by alphabetical order.
	/// </summary>
	public enum UIKitIllustration_OnBoarding
	{
		UIKitUnset,
		Completed,
		Icon48AllSetUp,
		Icon48Shield,
		Welcome,
	}


	public enum UIKitIllustration_ParentalControl
	{
		UIKitUnset,
		Icon64,
	}


	/// <summary>
	/// AlertPromoPremium 1 and AlertPromoStolen 2 come before the four Icon64* members (3 to 6),
	/// and IntegrationBanner is last at 7.
	/// </summary>
	public enum UIKitIllustration_PasswordManager
	{
		UIKitUnset,
		AlertPromoPremium,
		AlertPromoStolen,
		Icon64,
		Icon64Disabled,
		Icon64Identity,
		Icon64Keys,
		IntegrationBanner,
	}


	public enum UIKitIllustration_PatchManagement
	{
		UIKitUnset,
		AlertPromo,
		Icon64,
		NoUpdates,
	}


	public enum UIKitIllustration_PrivacyCleaner
	{
		UIKitUnset,
		AlertPromo,
		AllDone,
		Icon64,
		Icon64Chat,
		RestoringSettings,
		SearchingTraces,
	}


	/// <summary>
	/// Nine members after UIKitUnset, numbered 1 to 9 from Accounts to PrivateLife. A loop over 1
	/// to 9 visits each exactly once only while no member is added.
	/// </summary>
	public enum UIKitIllustration_ProtectionScore
	{
		UIKitUnset,
		Accounts,
		Browsing,
		Cleanup,
		Data,
		Finances,
		Passwords,
		PeaceOfMind,
		Performance,
		PrivateLife,
	}


	public enum UIKitIllustration_ProtectionStatus
	{
		UIKitUnset,
		Icon64,
	}


	public enum UIKitIllustration_Quarantine
	{
		UIKitUnset,
		Icon64,
	}


	public enum UIKitIllustration_RemoteControl
	{
		UIKitUnset,
		Icon64,
		NoApps,
	}


	public enum UIKitIllustration_Reports
	{
		UIKitUnset,
		Icon64,
	}


	public enum UIKitIllustration_RescueDisk
	{
		UIKitUnset,
		Icon64,
	}


	public enum UIKitIllustration_SafeKids
	{
		UIKitUnset,
		IntegrationBanner,
	}


	/// <summary>
	/// Icon48 (3) comes before Icon64 (4) because names are compared character by character and '4'
	/// sorts before '6'.
	/// </summary>
	public enum UIKitIllustration_SafeMoney
	{
		UIKitUnset,
		AlertPromo,
		EmptyList,
		Icon48,
		Icon64,
		SlideBrowser,
		SlideIntro,
		Unavailable,
	}


	/// <summary>
	/// ScanCompleted (2) and ScanCompletedWithThreats (3) differ only by a suffix, so a prefix
	/// match on the name ScanCompleted selects both. Compare whole names or values instead.
	/// </summary>
	public enum UIKitIllustration_Scan
	{
		UIKitUnset,
		Icon64,
		ScanCompleted,
		ScanCompletedWithThreats,
		ScanNotCompleted,
	}


	public enum UIKitIllustration_Search
	{
		UIKitUnset,
		NoResults,
		StartSearching,
	}


	public enum UIKitIllustration_Settings
	{
		UIKitUnset,
		Icon64,
	}


	public enum UIKitIllustration_SpeedUpLaunch
	{
		UIKitUnset,
		Banner,
		Icon64,
	}


	public enum UIKitIllustration_SpeedUpPerformance
	{
		UIKitUnset,
		AlertPromo,
		Banner,
		Icon64,
		Icon64Chat,
	}


	public enum UIKitIllustration_SpywareProtection
	{
		UIKitUnset,
		Icon64,
		Icon64Chat,
		Icon64Other,
	}


	public enum UIKitIllustration_Support
	{
		UIKitUnset,
		Contacts,
		Icon64,
		Icon64Premium,
		Icon64PremiumPromo,
	}


	/// <summary>
	/// The longest list outside Flags has thirty-two members: Icon48AI at 1 through
	/// Icon48VulnPatches at 30, then Universal at 31. Icon48VulnerabilityDetection (29) precedes
	/// Icon48VulnPatches (30) because, ignoring case, 'e' sorts before 'p'.
	/// </summary>
	public enum UIKitIllustration_TFU
	{
		UIKitUnset,
		Icon48AI,
		Icon48AIScam,
		Icon48AntiFingerprinting,
		Icon48AntiTheft,
		Icon48AutomaticCleaning,
		Icon48BackupDrafts,
		Icon48BackupRefining,
		Icon48Bell,
		Icon48BetterSharing,
		Icon48CameraAndMic,
		Icon48Compromises,
		Icon48FileStorage,
		Icon48FocusedMode,
		Icon48FontScale,
		Icon48Hand,
		Icon48Monitor,
		Icon48Performance,
		Icon48Person,
		Icon48ProtectionScore,
		Icon48SafeMoneyInterface,
		Icon48ScanWaiting,
		Icon48SecureBrowser,
		Icon48SecurityFeatures,
		Icon48Shield,
		Icon48Speed,
		Icon48SubscriptionContext,
		Icon48SuspiciousStore,
		Icon48Technologies,
		Icon48VulnerabilityDetection,
		Icon48VulnPatches,
		Universal,
	}


	/// <summary>
	/// AlertPromoQrCode 1 and AlertPromoRegistration 2 come before Icon48 at 3.
	/// </summary>
	public enum UIKitIllustration_UCP
	{
		UIKitUnset,
		AlertPromoQrCode,
		AlertPromoRegistration,
		Icon48,
	}


	public enum UIKitIllustration_UnusedApps
	{
		UIKitUnset,
		Icon64,
		NoApps,
	}


	public enum UIKitIllustration_Update
	{
		UIKitUnset,
		Icon64,
		Icon64Chat,
	}


	/// <summary>
	/// Icon64Disabled is 2 here, as in CompromisedPhoneNumber, but 5 in CompromisedBankCard and 4
	/// in PasswordManager. Converting between these types must go through the name, for example
	/// Enum.Parse on ToString(), not through a cast.
	/// </summary>
	public enum UIKitIllustration_VPN
	{
		UIKitUnset,
		Icon64,
		Icon64Disabled,
		IntegrationBanner,
	}


	public enum UIKitIllustration_WeakSettings
	{
		UIKitUnset,
		Icon64,
		ScanBanner,
	}


	public enum UIKitIllustration_WebAntivirus
	{
		UIKitUnset,
		Icon64,
		Icon64Chat,
	}


	/// <summary>
	/// The five members ending in Empty take 3 to 7. Microphone*, Programs* and Webcam* are ordered
	/// purely by alphabet.
	/// </summary>
	public enum UIKitIllustration_WebcamProtection
	{
		UIKitUnset,
		AlertPromo,
		Icon64,
		MicrophoneAllowedProgramsEmpty,
		MicrophoneBannedProgramsEmpty,
		ProgramsWithoutNotificationEmpty,
		WebcamAllowedProgramsEmpty,
		WebcamBannedProgramsEmpty,
	}


	public enum UIKitIllustration_WhoCalls
	{
		UIKitUnset,
		Icon64,
		IntegrationBanner,
	}


	public enum UIKitIllustration_WiFiAnalyzer
	{
		UIKitUnset,
		Icon64,
	}


	/// <summary>
	/// As in every enum in this file, 0 here is UIKitUnset, so a default-initialized field equals
	/// neither Icon64 (1) nor Icon64Chat (2) until it is assigned.
	/// </summary>
	public enum UIKitIllustration_WindowsTroubleshooting
	{
		UIKitUnset,
		Icon64,
		Icon64Chat,
	}
}
