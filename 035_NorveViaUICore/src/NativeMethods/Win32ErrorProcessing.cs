using System.ComponentModel;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Core.NativeMethods
{
    /// <summary>
    /// Turns a Win32 error code into the exception .NET gives for the same failure of a file
    /// operation: a missing file or folder, a denied access, a too long path; any other code gives
    /// an IOException that carries the code in its HResult.
    /// </summary>
    public static class Win32ErrorProcessing
    {
        private const int ErrorFileNotFound = 2;
        private const int ErrorPathNotFound = 3;
        private const int ErrorAccessDenied = 5;
        private const int ErrorInvalidDrive = 15;
        private const int ErrorFilenameExcedRange = 206;

        public static Exception GetExceptionFromLastWin32Error()
        {
            return GetExceptionFromWin32Error(Marshal.GetLastWin32Error());
        }

        public static Exception GetExceptionFromWin32Error(int win32Error)
        {
            var message = new Win32Exception(win32Error).Message;
            return win32Error switch
            {
                ErrorFileNotFound => new FileNotFoundException(message),
                ErrorPathNotFound or ErrorInvalidDrive => new DirectoryNotFoundException(message),
                ErrorAccessDenied => new UnauthorizedAccessException(message),
                ErrorFilenameExcedRange => new PathTooLongException(message),
                _ => new IOException(message, unchecked((int)0x80070000 | (win32Error & 0xFFFF))),
            };
        }
    }
}
