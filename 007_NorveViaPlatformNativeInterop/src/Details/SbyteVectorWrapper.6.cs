/*
 * Exposes a native vector of signed bytes as an indexed collection. Each element read or write
 * goes straight to native storage through the base class's GetItemPointer. IsEqual supplies plain
 * value equality for the base class's generic logic.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Details
{
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="1")]
    [SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
    internal sealed class SbyteVectorWrapper : PragueVectorWrapper<SByte>
    {
        unsafe public SbyteVectorWrapper(IStructHolder holder, tag_cVectorApi* vectorHelper) : base(holder, vectorHelper)
        { }
        
        
        unsafe public override SByte this[Int32 index] {
            get {
                SByte result = *(((SByte*)(GetItemPointer(index))));
                // Keeps the wrapper reachable until the raw pointer has been used, so it cannot be
                // collected while an element is being read or written.
                GC.KeepAlive(this);
                return result;
            }
            set {
                (*(((SByte*)(GetItemPointer(index))))) = value;
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        protected sealed override Boolean IsEqual(SByte l, SByte r) {
            if ((l == r))
            {
                return true;
            }
            return false;
        }
    }
}
