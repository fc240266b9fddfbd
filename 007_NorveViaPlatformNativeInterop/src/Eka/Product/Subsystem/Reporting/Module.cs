/*
 * Wraps a native Module struct with type number 2856435022, exposing a read-write Type over its
 * native memory and value equality over Type, Name, Directory and Description. The constructors
 * pass the holder and an optional pointer to EkaStruct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 2856435022u)]
    public partial class Module : EkaStruct, IUnknownStruct
    {
        #region IStructHolder ctor

        /// <summary>
        /// With no pointer given, the native memory is whatever the EkaStruct constructor sets up
        /// for this holder and type number.
        /// </summary>
        internal Module(IStructHolder holder): 
                base(holder, 2856435022u) { }

        #endregion

        #region IStructOwner ctor

        internal unsafe Module(IStructHolder owner, void *pointer) : 
                base(owner, pointer, 2856435022u) { }

        #endregion

        protected unsafe Module(IStructHolder owner, void *pointer, uint id) : 
                base(owner, pointer, id) { }

        protected Module(IStructHolder holder, uint id) : 
                base(holder, id) { }

        internal unsafe new product.subsystem.reporting.Module* AsNativePointer() {
            return (product.subsystem.reporting.Module*)GetNativeValue();
        }

        public unsafe uint Type
        {
            get {
                // Reads the first four bytes of the struct as a signed int; the cast to uint keeps
                // the bits, so a stored -1 is returned as 4294967295.
                var res = *(int*)GetNativeValue();

                GC.KeepAlive(this);
                return (uint)res;
            }
            // The write casts back to int with the same bits, so 4294967295 is stored as -1 and a
            // set followed by a get returns the value that was set.
            set {
                *(int*)GetNativeValue() = (int)value;

                GC.KeepAlive(this);
            }
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as Module;
            if (other == null)
                return false;
            // Casting both sides to int compares the same 32 bits as the uint values would; the ?:
            // yields the condition itself, and && stops at the first difference.
            var res = ((int)Type == (int)other.Type && 
                      Name == other.Name && 
                 Directory == other.Directory &&
               Description == other.Description) ? true : false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
