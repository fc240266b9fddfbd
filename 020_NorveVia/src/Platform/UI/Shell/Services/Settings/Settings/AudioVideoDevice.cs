namespace NorveVia.Platform.UI.Shell.Services.Settings.Settings;

/// <summary>
/// Use cases/components for audio/video device blocking
/// </summary>
public enum AudioVideoDevice
{  
    // Block only WebCam
    Webcam,

    // Block only Microphone
    Microphone,

    // Block both WebCam and Microphone
    WebcamAndMicrophone,

    // A stream type the webcam notifications do not know (next value; no file gives one)
    Unknown
}
