/*
 * Lists update phases as uint values from 0 for ConnectingServer to 4 for RollingBack.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Updater;

public enum UpdateState : uint
{
    ConnectingServer,
    CreatingUpdateList,
    Downloading,
    Installing,
    RollingBack
}
