/*
 * Disposable holder that exposes its native structure only as an untyped pointer through GetValue.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    public interface IStructHolder : IDisposable
    {
        unsafe void* GetValue();
    }
}
