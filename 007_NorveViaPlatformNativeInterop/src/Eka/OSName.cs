/*
 * Plain holder of public string fields naming an operating system and its release.
 */
namespace NorveVia.Platform.NativeInterop.Eka;

public class OSName
{
    public string Vendor;

    public string Name;

    public string Version;

    public string Edition;

    public string Platform;

    public string ServicePack;
}
