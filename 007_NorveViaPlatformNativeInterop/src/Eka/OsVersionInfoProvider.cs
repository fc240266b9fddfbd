namespace NorveVia.Platform.NativeInterop.Eka;

using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using NorveVia.UI.Framework.Eka.Optional;

/// <summary>
/// Name and version of the running Windows. Both are None where the system is no Windows.
/// </summary>
public class OsVersionInfoProvider
{
    public static Option<OSVersion> GetOSVersion()
    {
        if (!OperatingSystem.IsWindows())
            return Option.None<OSVersion>();
        Version version = Environment.OSVersion.Version;
        // The service pack text reads "Service Pack 1", or is empty where there is none.
        uint.TryParse(Environment.OSVersion.ServicePack.Split(' ')[^1], out uint servicePack);
        return Option.Some(new OSVersion
        {
            Major = (uint)version.Major,
            Minor = (uint)version.Minor,
            Build = (uint)version.Build,
            ServicePack = servicePack
        });
    }

    /// <summary>
    /// Windows 11 still reports version 10.0; its builds start at 22000.
    /// </summary>
    public static Option<OSName> GetOSName()
    {
        if (!OperatingSystem.IsWindows())
            return Option.None<OSName>();
        Version version = Environment.OSVersion.Version;
        string name = (version.Major, version.Minor) switch
        {
            (10, 0) => version.Build >= 22000 ? "11" : "10",
            (6, 3) => "8.1",
            (6, 2) => "8",
            (6, 1) => "7",
            _ => version.ToString(2)
        };
        string edition = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "EditionID", null) as string;
        return Option.Some(new OSName
        {
            Vendor = "Microsoft",
            Name = "Windows",
            Version = name,
            Edition = edition ?? string.Empty,
            Platform = RuntimeInformation.OSArchitecture.ToString().ToLowerInvariant(),
            ServicePack = Environment.OSVersion.ServicePack
        });
    }
}
