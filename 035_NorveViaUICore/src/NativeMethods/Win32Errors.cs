namespace NorveVia.UI.Core.NativeMethods;

/// <summary>
/// WIN32 errors.
/// </summary>
public enum Win32Errors
{
    /// <summary>
    /// No error.
    /// </summary>
    ERROR_SUCCESS = 0x0,

    /// <summary>
    /// File not found error.
    /// </summary>
    ErrorFileNotFound = 0x2,

    /// <summary>
    /// Path not found error.
    /// </summary>
    ErrorPathNotFound = 0x3,

    /// <summary>
    /// Access denied error.
    /// </summary>
    ErrorAccessDenied = 0x5,

    /// <summary>
    /// Invalid drive error.
    /// </summary>
    ErrorInvalidDrive = 0xf,

    /// <summary>
    /// No more files error.
    /// </summary>
    ErrorNoMoreFiles = 0x12,

    /// <summary>
    /// Invalid file or directory name error.
    /// </summary>
    ErrorInvalidName = 0x7b,

    /// <summary>
    /// File already exists.
    /// </summary>
    ErrorAlreadyExists = 0xb7,

    /// <summary>
    /// File Name exceeds the maximum allowed range for the file system.
    /// </summary>
    ErrorFilenameExceedRange = 0xce,

    /// <summary>
    /// Directory name is invalid.
    /// </summary>
    ErrorDirectory = 0x10b,

    /// <summary>
    /// Operation was canceled by the user; or a file open or create operation was
    /// canceled because the FILE_FLAG_OVERLAPPED flag was specified and an associated
    /// I/O request was canceled before it completed.
    /// </summary>
    ErrorOperationAborted = 0x3e3,

    /// <summary>
    /// The process cannot access the file because it is being used by another process.
    /// </summary>
    ErrorSharingViolation = 0x20,

    /// <summary>
    /// More data is available.
    /// </summary>
    ErrorMoreData = 0xea,

    /// <summary>
    /// The data area passed to a system call is too small.
    /// </summary>
    ErrorInsufficientBuffer = 0x7a,

    /// <summary>
    /// This operation requires elevation.
    /// </summary>
    ErrorElevationRequired = 0x2e4,

    /// <summary>
    /// The operation completed successfully.
    /// </summary>
    NoError = 0x0
}
