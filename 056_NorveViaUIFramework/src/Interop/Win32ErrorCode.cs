namespace NorveVia.UI.Framework.Interop;

/// <summary>
/// Win32 error codes (winerror.h).
/// </summary>
public enum Win32ErrorCode
{
    ERROR_SUCCESS = 0,
    ERROR_ACCESS_DENIED = 5,
    ERROR_SHARING_VIOLATION = 32,
}
