/*
 * Combinable flags, one per exception kind, from Argument at bit 0 to StartupTermination at bit
 * 11; no member is 0, so a default value names none.
 */
using System;

namespace NorveVia.UI.Core.Exceptions.Enums;

[Flags]
public enum ExceptionConfigScope
{
    Argument = 1 << 0,
    InvalidOperation = 1 << 1,
    AccessViolation = 1 << 2,
    OutOfMemory = 1 << 3,
    NullReference = 1 << 4,
    HttpListener = 1 << 5,
    IndexOutOfRange = 1 << 6,
    ConfigurationsError = 1 << 7,
    Io = 1 << 8,
    NotImplementedDebug = 1 << 9,
    UnauthorizedAccess = 1 << 10,
    StartupTermination = 1 << 11,
}
