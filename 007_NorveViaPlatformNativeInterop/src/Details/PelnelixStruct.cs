using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Base of the wrappers over native pelnelix structs, the other spelling of the eka structs: a
    /// pelnelix wrapper is an eka wrapper (the settings controllers take both as EkaStruct). The
    /// struct lives in the holder's memory, either owned by the holder or as a field inside a struct
    /// that another holder owns; the id is the struct's NativeStructInfo id.
    /// </summary>
    public class PelnelixStruct : EkaStruct, Structs.IUnknownStruct
    {
        protected PelnelixStruct(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        protected unsafe PelnelixStruct(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// A new wrapper of the same type over the same holder, so it reads and writes the same
        /// native struct (pelnelix wrappers need not have a holder-only constructor).
        /// </summary>
        public new Structs.IUnknownStruct ShallowCopy()
        {
            return (Structs.IUnknownStruct)MemberwiseClone();
        }
    }
}
