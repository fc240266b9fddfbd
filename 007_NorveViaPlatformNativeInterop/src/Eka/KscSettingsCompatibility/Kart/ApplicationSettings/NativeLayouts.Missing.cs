// Layout structs of the interop's own native side that the Kart application settings wrappers read and write.
// The field layout is inferred from the callers: they reach every member by byte offset, so the structs
// carry no named fields, sequential layout.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility.kart.ApplicationSettings
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelfDefense
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProxyServer
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UserInteraction
    {
    }
}

namespace ksc_settings_compatibility
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anf
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ani
    {
    }
}

namespace eka.types
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ez
    {
    }
}
