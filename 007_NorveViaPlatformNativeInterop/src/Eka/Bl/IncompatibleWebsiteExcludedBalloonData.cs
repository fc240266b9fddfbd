/*
 * Read-only wrapper over a native structure registered under id 2565624067 whose one member here,
 * Url, is copied out of native characters on each read. Two instances are equal exactly when their
 * Url strings match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 2565624067)]
    public class IncompatibleWebsiteExcludedBalloonData  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// Passes the same id as the attribute; a derived wrapper uses the protected overloads to
        /// supply another.
        /// </summary>
        internal IncompatibleWebsiteExcludedBalloonData(IStructHolder holder) : base(holder, 2565624067) {
        }

        
        internal unsafe IncompatibleWebsiteExcludedBalloonData(IStructHolder owner, void* pointer) : base(owner, pointer, 2565624067) {
        }

        
        protected unsafe IncompatibleWebsiteExcludedBalloonData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected IncompatibleWebsiteExcludedBalloonData(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe bl.IncompatibleWebsiteExcludedBalloonData* AsNativePointer() {
            return (bl.IncompatibleWebsiteExcludedBalloonData*)base.GetNativeValue();
        }

        public unsafe string Url {
            get {
                // Url sits at offset 0: the struct's own address is read as a character buffer and
                // turned into a new managed string, so each access allocates and the result does
                // not point into native memory.
                string str = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)(this.GetNativeValue()))));
                GC.KeepAlive(this);
                return str;
            }
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            IncompatibleWebsiteExcludedBalloonData cast = (obj as IncompatibleWebsiteExcludedBalloonData);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            string right0 = cast.Url;
            // String == is ordinal and case-sensitive, so two Urls differing only in letter case
            // compare unequal.
            retVal = (this.Url == right0);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
