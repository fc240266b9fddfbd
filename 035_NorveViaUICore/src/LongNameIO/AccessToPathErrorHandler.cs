/*
 * Callback for a failed path access, given the path and a Win32 error code.
 */
namespace NorveVia.UI.Core.LongNameIO;

public delegate void AccessToPathErrorHandler(string path, int win32ErrorCode);
