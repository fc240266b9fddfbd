// ReSharper disable All
#pragma warning disable CS1591
#nullable enable
#pragma warning disable 0108
namespace NorveVia.Platform.NativeInterop.Enums.Hips
{
    public enum HipsWhitelistStatus : int
    {
        Default = 0,
        Allow = 1,
        Deny = 2,
        Ask = 3,
    }
}
