/*
 * Two wrappers each own one native pointer of a fixed layout type and pass it to a matching
 * Module1 release call when it is replaced or disposed. A caller hands the pointer to the
 * constructor, may swap it through reset, and ends ownership with Dispose, which resets to null.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Clr
{
   public class NativePointerHolder : IDisposable
   {
      public unsafe NativePointerHolder(NativeLayouts.NativeDataHandleV2* ptr)
      {
         this.m_nativePtr = ptr;
      }

      public unsafe void reset()
      {
         this.reset(null);
      }

      /// <summary>
      /// Releases the held pointer first, if it is non-null, then stores ptr; storing null leaves
      /// the holder empty, so a later reset or Dispose makes no release call.
      /// </summary>
      public unsafe void reset(NativeLayouts.NativeDataHandleV2* ptr)
      {
         NativeLayouts.NativeDataHandleV2* nativePtr = this.m_nativePtr;
         if (nativePtr != null)
         {
            Module1.ReleaseDv(nativePtr, 1U);
         }
         this.m_nativePtr = ptr;
      }

      protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            this.reset(null);
            return;
         }
         this.reset(null);
      }

      public void Dispose()
      {
         this.Dispose(true);
         GC.SuppressFinalize(this);
         // KeepAlive keeps this object reachable until the release and SuppressFinalize calls have
         // finished.
         GC.KeepAlive(this);
      }

      private unsafe NativeLayouts.NativeDataHandleV2* m_nativePtr;
   }

   public class NativeResourceHolder : IDisposable
   {
      public unsafe NativeResourceHolder(NativeLayouts.NativeBlock41* ptr)
      {
         this.m_nativePtr = ptr;
      }

      public unsafe void reset()
      {
         this.reset(null);
      }

      /// <summary>
      /// Follows the same release-then-store rule as the other holder, but calls ReleaseDu for this
      /// layout type.
      /// </summary>
      public unsafe void reset(NativeLayouts.NativeBlock41* ptr)
      {
         NativeLayouts.NativeBlock41* nativePtr = this.m_nativePtr;
         if (nativePtr != null)
         {
            Module1.ReleaseDu(nativePtr, 1U);
         }
         this.m_nativePtr = ptr;
      }

      protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            this.reset(null);
            return;
         }
         this.reset(null);
      }

      public void Dispose()
      {
         this.Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }

      private unsafe NativeLayouts.NativeBlock41* m_nativePtr;
   }
}
