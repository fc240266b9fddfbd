/*
 * Exception that carries, besides its message, the Type that could not be resolved, read back
 * through Type.
 */
using System;

namespace NorveVia.Platform.NativeInterop;

public class ClrLocateException : KLException
{
    private Type _failedToResolveType;

    public ClrLocateException(string message, Type failedToResolveType)
        : base(message)
    {
        _failedToResolveType = failedToResolveType;
    }

    public Type Type => _failedToResolveType;
}
