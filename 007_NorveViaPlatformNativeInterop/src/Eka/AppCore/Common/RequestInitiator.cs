/*
 * Wraps a native request-initiator record and reads and writes its InitiatorType as a 32-bit
 * integer at the start of the native struct. Equals compares type, id, client data and the
 * ClientData2 bytes, and stops at the first field that differs. RequestInformation builds
 * instances of this wrapper over its own native memory and compares them through this Equals.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Common
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::common::RequestInitiator'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3989434352)]
    #pragma warning disable 108
    public partial class RequestInitiator : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward a
        /// caller-supplied id for derived wrappers.
        /// </summary>
        internal RequestInitiator(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3989434352)
        {
        }
        
        internal unsafe RequestInitiator(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3989434352)
        {
        }
        
        protected unsafe RequestInitiator(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected RequestInitiator(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.common.RequestInitiator* NativePointer()
        {
            return ((global::app_core.common.RequestInitiator*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'InitiatorType' field of the cpp structure
        /// </summary>
        public unsafe uint InitiatorType
        {
            get
            {
                // The native field is read as a signed int and cast to uint. In the default
                // unchecked context a stored -1 therefore reads as 4294967295.
                int __retres = *((int*)(((void*)(this.GetNativeValue()))));
                global::System.GC.KeepAlive(this);
                return ((uint)(__retres));
            }

            // The setter casts back to int, so 4294967295 is stored as -1 and the bit pattern
            // round-trips unchanged.
            set            
            {
                *((int*)(((void*)(this.GetNativeValue())))) = ((int)(value));
                // Keeps the wrapper reachable until the write through the raw pointer is done.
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

            // Any other type, and null, gives false; derived wrapper types pass the cast.
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator;
            if (__obj == null)
            {
                return false;
            }

            bool __retres;
            // Fields are compared in this order, and && stops at the first mismatch. ClientData2
            // is compared byte by byte with SequenceEqual, which also requires equal lengths; for
            // example, {1,2} against {1,2,0} is unequal.
            if (this.InitiatorType==__obj.InitiatorType && this.InitiatorId==__obj.InitiatorId && this.ClientData==__obj.ClientData && global::System.Linq.Enumerable.SequenceEqual<byte>(this.ClientData2, __obj.ClientData2))
            {
                __retres = true;
            }
            else
            {
                __retres = false;
            }

            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return __retres;
        }
    }
}
#pragma warning restore 1591
