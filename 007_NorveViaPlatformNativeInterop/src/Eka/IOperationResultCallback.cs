/*
 * Disposable callback tagged with a numeric Id; OnCompleted receives an int result and returns a
 * bool marshaled as one byte.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
    [Details.Interface(Id = 0x10464D13)]
    public interface IOperationResultCallback : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCompleted(int result);
    }
}
