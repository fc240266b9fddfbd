/*
 * Opens a registry subkey through RegistryKey.OpenSubKey and wraps the result with
 * Option.FromReference. A SecurityException caused by missing rights is traced and turned into an
 * empty option, while other exceptions still propagate.
 */
using System.Security;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Log;
using Microsoft.Win32;

namespace NorveVia.UI.Common;

public static class RegistryExtensions
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Common");

    public static Option<RegistryKey> TryOpenSubKey(this RegistryKey key, string subkey)
    {
        try
        {
            return Option.FromReference(key.OpenSubKey(subkey));
        }
        catch (SecurityException)
        {
            Tracer.TraceInformation($"Not enough rights to open sub key '{subkey}' of key {key}");
            return Option.None<RegistryKey>();
        }
    }
}
