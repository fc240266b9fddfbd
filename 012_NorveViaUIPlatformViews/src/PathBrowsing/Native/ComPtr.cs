using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Platform.Views.PathBrowsing.Native
{
    /// <summary>
    /// The helper class for COM manual memory management.
    /// </summary>
    public sealed class ComPtr : IDisposable
    {
        /// <summary>
        /// Equals to null. 
        /// </summary>
        public static readonly ComPtr Zero = new ComPtr(IntPtr.Zero);

        private bool _isDisposed;
        private readonly IntPtr _intPtr;

        /// <summary>
        /// Initializes the ComPtr wrapper with specified intPtr. 
        /// </summary>
        /// <param name="intPtr"></param>
        public ComPtr(IntPtr intPtr)
        {
            _intPtr = intPtr;
        }

        /// <summary>
        /// Compares 2 <see cref="ComPtr"> objects by its wrapped pointers.
        /// </summary>
        /// <returns>True if wrapped pointers are equal, false - otherwise. </returns>
        public static bool operator ==(ComPtr first, ComPtr second)
        {
            // Casting to object avoids recursing into this operator; two nulls are equal and one
            // null is unequal.
            if ((object)first == null || (object)second == null)
            {
                return (object)first == (object)second;
            }

            return first.Equals((object)second);
        }

        /// <summary>
        /// Compares 2 <see cref="ComPtr"> objects by its wrapped poniters.
        /// </summary>
        /// <returns>True if wrapped pointers are not equal, false - otherwise.</returns>
        public static bool operator !=(ComPtr first, ComPtr second)
        {
            return !(first == second);
        }

        /// <summary>
        /// Converts COM pointer's wrapper to the inner <see cref="IntPtr"/>. 
        /// </summary>
        public static implicit operator IntPtr(ComPtr ptr) => ptr == null ? IntPtr.Zero: ptr.ToIntPtr();

        /// <summary>
        /// Returns the wrapped <see cref="IntPtr"/>.
        /// </summary>
        public IntPtr ToIntPtr()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            return _intPtr;
        }

        /// <summary>
        /// Dealocates pointer and sets state to disposed. 
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            // Zero is never freed, which keeps the shared Zero instance harmless to dispose.
            if (_intPtr != IntPtr.Zero)
            {
                // The pointer is assumed to be allocated by the COM task allocator, as shell item
                // id lists are.
                Marshal.FreeCoTaskMem(_intPtr);
            }

            _isDisposed = true;
        }

        /// <summary>
        /// Compares with other ComPtr object.
        /// </summary>
        public override bool Equals(object obj)
        {
            var comPtrObj = obj as ComPtr;
            // Equality compares raw addresses only, not the contents of the item id lists.
            return comPtrObj != null && comPtrObj._intPtr == _intPtr;
        }

        /// <summary>
        /// The hash function.
        /// </summary>
        public override int GetHashCode()
        {
            // All zero pointers hash to 0, consistent with Equals.
            return _intPtr == IntPtr.Zero ? 0 : _intPtr.GetHashCode();
        }
    }
}
