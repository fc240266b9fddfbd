/*
 * Wraps a native FileDC struct with type number 419698917 and gives it value equality over Name,
 * Size and Type. The constructors pass the holder and an optional existing pointer to EkaStruct.
 * Accessors go through GetNativeValue.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 419698917u)]
    public partial class FileDC : EkaStruct, IUnknownStruct
    {
        #region IStructHolder ctor

        /// <summary>
        /// With no pointer given, the native memory is whatever the EkaStruct constructor sets up
        /// for this holder and type number.
        /// </summary>
        internal FileDC(IStructHolder holder): 
                base(holder, 419698917u) { }

        #endregion

        #region IStructOwner ctor

        internal unsafe FileDC(IStructHolder owner, void *pointer) : 
                base(owner, pointer, 419698917u) { }

        #endregion

        /// <summary>
        /// The protected overloads let a derived class pass its own type number.
        /// </summary>
        protected unsafe FileDC(IStructHolder owner, void *pointer, uint id) : 
                base(owner, pointer, id) { }

        protected FileDC(IStructHolder holder, uint id) : 
                base(holder, id) { }

        internal unsafe new product.subsystem.reporting.FileDC* AsNativePointer() {
            return (product.subsystem.reporting.FileDC*)GetNativeValue();
        }

        public unsafe string Name
        {
            get {
                // Copies the characters at the struct's address into a new managed string, so
                // later changes to the native buffer do not affect it.
                string res = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));

                GC.KeepAlive(this);
                return res;
            }
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as FileDC;
            if (other == null)
                return false;
            // Name is a string compared by content, so two null names are equal; && skips Size and
            // Type once Name differs.
            bool res = Name == other.Name && 
                   Size == other.Size && 
                   Type == other.Type;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
    }
}
