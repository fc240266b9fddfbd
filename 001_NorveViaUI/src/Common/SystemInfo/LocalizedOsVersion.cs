/*
 * Formats operating system descriptions from OsVersionInfoProvider as Option<string>. The result
 * is none when the needed name or version data is missing.
 */
namespace NorveVia.UI.Common.SystemInfo;

using System;
using Framework.Eka.Optional;
using Framework.Eka.Extensions.Optional;
using NorveVia.Platform.NativeInterop.Eka;

public static class LocalizedOsVersion
{
	public static Option<string> GetOsVersionString()
	{
		Option<OSName> osName = OsVersionInfoProvider.GetOSName();
		Option<OSVersion> osVersion = OsVersionInfoProvider.GetOSVersion();
		// Both name and version must be present; a null Option counts as missing.
		if (osName?.HasValue != true || osVersion?.HasValue != true)
			return Option.None<string>();
		return Option.Some(string.Format("{0} {1} {2}{3}{4}{5} Build {6}", osName.Value.Vendor,
				osName.Value.Name, osName.Value.Version,
				osName.Value.Edition.AddSpacePrefixIfNotEmpty(),
				osName.Value.Platform.AddSpacePrefixIfNotEmpty(),
				osName.Value.ServicePack.AddSpacePrefixIfNotEmpty(),
				osVersion.Value.Build));
	}

	public static Option<string> GetShortOsVersionString() =>
			OsVersionInfoProvider.GetOSName()
					.Lift(name => string.Format("{0} {1}", name.Name, name.Version));

	/// <summary>
	/// Optional parts get a leading space only when they are non-empty. For example, edition "Pro"
	/// becomes " Pro", while an empty edition adds nothing and leaves no double space.
	/// </summary>
	private static string AddSpacePrefixIfNotEmpty(this string value) =>
			string.IsNullOrEmpty(value) ? string.Empty : string.Format(" {0}", value);
}
