/*
 * Gives read-only managed access to a native license agreement record. Its Id text is copied out
 * on each read, and Equals compares Id, Version and Tag. The constructors are internal or
 * protected and bind the wrapper to a holder or to a pointer inside an owner, which is how
 * AgreementInfo exposes its embedded agreement.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using System;
    using NativeLayouts.types;

    /// <summary>
    /// Данные о лицензионном соглашении
    /// </summary>
    [NativeStructInfo(Id = 0x2A6B_7134)]
    public partial class Agreement : EkaStruct, IUnknownStruct
    {
        internal Agreement(IStructHolder holder)
            : base(holder, 0x2A6B_7134)
        {
        }

        internal unsafe Agreement(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x2A6B_7134)
        {
        }

        protected unsafe Agreement(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Agreement(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe licensing.agreements.Agreement* GetNativeStruct()
        {
            return (licensing.agreements.Agreement*)GetNativeValue();
        }

        /// <summary>
        /// Идентификатор лицензионного соглашения
        /// </summary>
        public unsafe string Id
        {
            get
            {
                // Each read builds a new string from the native text, so repeated reads allocate.
                // KeepAlive holds the wrapper reachable until the native read is over.
                var text = new string(NativeModule.ReadNativeText((NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return text;
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as Agreement;
            if (other == null)
            {
                return false;
            }

            return Id == other.Id
                && Version == other.Version
                && Tag == other.Tag;
        }
    }
}
