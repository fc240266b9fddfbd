/*
 * Numbers Wi-Fi bands from 1 upward, with Undefined as the zero default.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui;

public enum WifiBand : uint
{
    Undefined = 0u,
    Band24 = 1u,
    Band5 = 2u,
    Band6 = 3u,
    Band60 = 4u
}
