/*
 * Plain holder of four unsigned numbers giving an operating system's version.
 */
namespace NorveVia.Platform.NativeInterop.Eka;

public class OSVersion
{
    public uint Major;

    public uint Minor;

    public uint Build;

    public uint ServicePack;
}
