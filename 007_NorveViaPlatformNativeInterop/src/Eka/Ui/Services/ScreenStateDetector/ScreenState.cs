namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;

/// <summary>
/// Unknown is -1, so the underlying type must stay signed.
/// </summary>
public enum ScreenState
{
    Unknown = -1,
    Desktop = 0,
    FullScreen = 1,
    ScreenSaver = 2,
    Metro = 3,
    Presentation = 4,
    // Screen states the webcam notifications skip (next values; the native ones are not here)
    Off = 5,
    Locked = 6,
    // The main window container's name for any other state in which a full-screen window may stand
    // (next value; the native one is not here)
    Others = 7
}
