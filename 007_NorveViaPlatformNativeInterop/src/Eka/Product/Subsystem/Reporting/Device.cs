/*
 * Wraps a native Device struct with type number 2940874216 and gives it value equality over Name,
 * Type, VidPid and Id. The constructors hand the holder and, where given, an existing pointer to
 * EkaStruct. Accessors reach the native memory through GetNativeValue.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 2940874216u)]
    public partial class Device : EkaStruct, IUnknownStruct
    {
        #region IStructHolder ctor

        /// <summary>
        /// With no pointer given, the native memory is whatever the EkaStruct constructor sets up
        /// for this holder and type number.
        /// </summary>
        internal Device(IStructHolder holder): 
                base(holder, 2940874216u) { }

        #endregion

        #region IStructOwner ctor

        internal unsafe Device(IStructHolder owner, void *pointer) : 
                base(owner, pointer, 2940874216u) { }

        #endregion

        /// <summary>
        /// The protected overloads let a derived class supply its own type number.
        /// </summary>
        protected unsafe Device(IStructHolder owner, void *pointer, uint id) : 
                base(owner, pointer, id) { }

        protected Device(IStructHolder holder, uint id) : 
                base(holder, id) { }

        internal unsafe new product.subsystem.reporting.Device* AsNativePointer() {
            return (product.subsystem.reporting.Device*)GetNativeValue();
        }

        public unsafe string Name
        {
            get {
                // Copies the characters found at the struct's address into a new managed string,
                // which stays valid independently of the native buffer.
                string res = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));

                GC.KeepAlive(this);
                return res;
            }
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as Device;
            if (other == null)
                return false;
            // Name is a string, so two null names are equal and others compare by content; &&
            // stops at the first differing field.
            bool res = Name == other.Name && 
                   Type == other.Type && 
                VidPid == other.VidPid &&
                     Id == other.Id;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
