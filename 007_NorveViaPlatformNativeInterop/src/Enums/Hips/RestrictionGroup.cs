namespace NorveVia.Platform.NativeInterop.Enums.Hips
{
	/// <summary>
	/// Restriction group of an application in the HIPS database (ProcessInfo.Group.GroupId,
	/// ApplicationInfo.RestrictionGroup).
	/// </summary>
	/// <remarks>
	/// Written from the callers: the four restriction groups keep the order of TrustedGroup and
	/// HipsGroup, which the converters map to them one to one; the other values are inferred and only
	/// kept apart. The callers spell the members in several ways, so those spellings stand as aliases.
	/// </remarks>
	public enum RestrictionGroup : uint
	{
		Trusted = 0,
		RestrictedLow = 1,
		RestrictedHigh = 2,
		Untrusted = 3,
		Default = 4,
		Malicious = 5,
		OnlyReportForAutorun = 6,
		default2 = 7,
		Unknown = 255,

		TRUSTED = Trusted,
		RGTrusted = Trusted,
		Low = RestrictedLow,
		RESTRICTED_LOW = RestrictedLow,
		RGLowRestricted = RestrictedLow,
		High = RestrictedHigh,
		RESTRICTED_HIGH = RestrictedHigh,
		RGHighRestricted = RestrictedHigh,
		UNTRUSTED = Untrusted,
		RGUntrusted = Untrusted,
		GR_UNKNOWN = Unknown,
		HIPS_GROUP_UNKNOWN = Unknown,
		ERG_UNKN = Unknown,
	}
}
