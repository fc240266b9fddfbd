/*
 * Wraps a native structure registered under id 2736631547. It exposes Url, read from the start of
 * that memory, and defines equality over Url, ResultAction, RememberChoice and Pid. The checks run
 * in that order and stop at the first mismatch.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

using _jk = NorveVia.UI.Framework.Eka;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 2736631547)]
    public partial class IncompatibleWebsiteRequest  : EkaStruct, _jk.NativeStructs.IUnknownStruct  {
        
        
        /// <summary>
        /// The id must stay equal to the NativeStructInfo attribute's value; the protected
        /// overloads exist for derived wrappers with another id.
        /// </summary>
        internal IncompatibleWebsiteRequest(IStructHolder holder) : base(holder, 2736631547) {
        }

        
        internal unsafe IncompatibleWebsiteRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 2736631547) {
        }

        
        protected unsafe IncompatibleWebsiteRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        
        protected IncompatibleWebsiteRequest(IStructHolder holder, uint id) : base(holder, id) {
        }

        internal unsafe bl.IncompatibleWebsiteRequest* AsNativePointer() {
            return (bl.IncompatibleWebsiteRequest*)base.GetNativeValue();
        }

        public unsafe string Url {
            get {
                // Treats the struct's base address as a character buffer, so Url is the member at
                // offset 0; new string makes a managed copy on every read.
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
            IncompatibleWebsiteRequest cast = (obj as IncompatibleWebsiteRequest);
            if ((cast == null)) {
                return false;
            }
            bool retVal;
            // cast.Url is copied before any comparison; the && chain below reads ResultAction,
            // RememberChoice and Pid only while each earlier member matches.
            string right0 = cast.Url;
            if (((this.Url == right0) 
                        && ((this.ResultAction == cast.ResultAction) 
                        && ((this.RememberChoice == cast.RememberChoice) 
                        && (this.Pid == cast.Pid))))) {
                retVal = true;
            }
            else {
                retVal = false;
            }
            // Keeps both wrappers reachable until every native read in the comparison has
            // finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal;
        }
    }
}
