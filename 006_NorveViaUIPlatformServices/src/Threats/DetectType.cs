namespace NorveVia.UI.Platform.Services.Threats
{

// DO NOT remove, CHANGE, ] !
public enum DetectType : uint
{
    Unknown = 0,
    Virware = 1,
    Trojware = 2,
    Malware = 3,
    Adware = 4,
    Pornware = 5,
    Riskware = 6,
    PasswordProtectedExe = 7,

    XFiles = 20,
    Software = 21,
    Hidden = 22,
    Pupware = 23,

    Phishing = 30,
    Dialing = 31,
    Attack2 = 32,
    Undetect = 30,

    Banner = 40,
    UnwantedWebContent = 41,

    Spam = 42,
    ProbableSpam = 43,
    Ham = 44,
    Attachment = 45,

    FileAccess = 50,
    RegistryAccess = 51,
    NetworkAccess = 52,
    HardwareAccess = 53,
    SecurityAccess = 54,
    Attack = 50,

    Registry = 51,
    Suspicion = 52,
    Vulnerability = 60,
    ScannedOjects = 61,
    /// <summary>
    /// Attachment2 and GeoSecurityURL share the value 80.
    /// </summary>
    Attachment2 = 80,

    SuspiciousURL = 70,
    MaliciousURL = 71,
    GeoSecurityURL = 80,

    Urgent = 90,

    SuspicUrl = 100,
    Behavioral = 110,

    MalwareUrl = 200,
    MalwareMediumDanger = 300,
    MaliciousUtil = 10003,

    MaliciousUrl = 10004,
    AdwareWmuf = 10005,
    RiskwareWmuf = 10006,

    // The reports' kinds for a threat with no detect type (no value is given anywhere: the next free ones).
    NotApplicable = 10007,
    Other = 10008
};

} // NorveVia.UI.Platform.Services.Threats
