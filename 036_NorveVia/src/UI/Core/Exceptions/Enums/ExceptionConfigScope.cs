/*
 * Names groups of exceptions as single-bit flags so several groups combine into one scope; for
 * example, Argument | Io is 257.
 */
using System;

namespace NorveVia.UI.Core.Exceptions.Enums
{
    [Flags]
    public enum ExceptionConfigScope
    {
        Argument           = 1,
        InvalidOperation   = 2,
        AccessViolation    = 4,
        OutOfMemory        = 8,
        NullReference      = 16,
        HttpListener       = 32,
        IndexOutOfRange    = 64,
        ConfigurationsError = 128,
        Io                 = 256,
        NotImplementedDebug = 512,
        UnauthorizedAccess = 1024, 
        StartupTermination = 2048, 
    }
}
