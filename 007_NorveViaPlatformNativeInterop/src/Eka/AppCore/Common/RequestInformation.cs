/*
 * Exposes a native request-information record to managed code through a wrapper whose accessors
 * read or write the native memory that GetNativeValue returns. The Initiator getter builds a
 * nested RequestInitiator wrapper from this object's holder and the address at the start of this
 * struct. The Initiator setter passes both native addresses to Module1.AssignRequestInitiator.
 * Equals compares the initiator, the security-id bytes and the issued time in that order, and
 * stops at the first field that differs.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Common
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::common::RequestInformation'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4272403531)]
    #pragma warning disable 108
    public partial class RequestInformation : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors always pass this type's fixed id to the base, while the
        /// protected ones take the id from the caller so a derived wrapper can supply its own. The
        /// same number also appears in the NativeStructInfo attribute, so the values stay in step
        /// only if every place is edited together.
        /// </summary>
        internal RequestInformation(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4272403531)
        {
        }
        
        internal unsafe RequestInformation(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4272403531)
        {
        }
        
        protected unsafe RequestInformation(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected RequestInformation(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.common.RequestInformation* NativePointer()
        {
            return ((global::app_core.common.RequestInformation*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'Initiator' field of the cpp structure
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator Initiator
        {
            get
            {
                // The initiator is addressed at the start of this struct, so the cast pointer is
                // passed on unchanged as the nested wrapper's address.
                global::app_core.common.RequestInformation* p = ((global::app_core.common.RequestInformation*)(this.GetNativeValue()));
                global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator __retres = new global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator(this.m_holder, ((void*)(p)));
                // Keeps this wrapper reachable until the nested wrapper has been built from the
                // raw pointer, so the wrapper cannot be collected while that address is still in
                // use.
                global::System.GC.KeepAlive(this);
                return __retres;
            }

            set            
            {
                void* p = value.NativeValue;
                // This struct's initiator address is the first argument and the incoming value's
                // native address is the second.
                global::Module1.AssignRequestInitiator(((global::app_core.common.RequestInitiator*)(this.GetNativeValue())), ((global::app_core.common.RequestInitiator*)(p)));
                // Both wrappers stay reachable until the native call has returned, because only
                // raw pointers to their memory were passed to it.
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
                global::System.GC.KeepAlive(this);
            }

        }
        
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The as cast yields null for any other type, and the method then returns false.
            // Derived wrapper types also pass this cast.
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInformation __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInformation;
            if (__obj == null)
            {
                return false;
            }

            bool __retres;
            // Initiator equality goes through RequestInitiator.Equals. The security-id bytes must
            // match in length and at every position. Because && short-circuits, later fields are
            // not read once one field differs.
            if (this.Initiator.Equals(__obj.Initiator) && global::System.Linq.Enumerable.SequenceEqual<byte>(this.InitiatiorSecurityId, __obj.InitiatiorSecurityId) && this.IssuedTime==__obj.IssuedTime)
            {
                __retres = true;
            }
            else
            {
                __retres = false;
            }

            // Both objects stay reachable until every field read through a native pointer has
            // finished.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return __retres;
        }
    }
}
#pragma warning restore 1591
