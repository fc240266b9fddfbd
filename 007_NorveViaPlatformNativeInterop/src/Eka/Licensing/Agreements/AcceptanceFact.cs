/*
 * Wraps the native input record used to record that a license agreement was accepted. A caller can
 * create a fresh native struct through the public constructor, or the internal constructors can
 * wrap existing memory. AgreementId moves text between managed strings and the native buffer, and
 * Equals compares the record field by field.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using System;
    using NativeLayouts.types;

    /// <summary>
    /// Входные данные для фиксации факта принятия лицензионного соглашения
    /// </summary>
    [NativeStructInfo(Id = 0xD990_5C9B)]
    public partial class AcceptanceFact : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Creates a new native struct of this type through NativePragueStruct.Create and passes it
        /// on as the holder. The object is therefore backed by newly created memory rather than by
        /// a pointer into another struct.
        /// </summary>
        public AcceptanceFact()
            : this(NativePragueStruct.Create(0xD990_5C9B))
        {
        }

        internal AcceptanceFact(IStructHolder holder)
            : base(holder, 0xD990_5C9B)
        {
        }

        internal unsafe AcceptanceFact(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0xD990_5C9B)
        {
        }

        protected unsafe AcceptanceFact(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AcceptanceFact(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe licensing.agreements.AcceptanceFact* GetNativeStruct()
        {
            return (licensing.agreements.AcceptanceFact*)GetNativeValue();
        }

        /// <summary>
        /// Идентификатор лицензионного соглашения
        /// </summary>
        public unsafe string AgreementId
        {
            get
            {
                // Copies the native text into a new managed string, so the returned value is not
                // tied to the buffer. KeepAlive keeps this wrapper reachable until the native read
                // has finished.
                var text = new string(NativeModule.ReadNativeText((NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return text;
            }
            set
            {
                // Writes through Module1.WriteNativeText into the same buffer the getter reads,
                // then keeps the wrapper reachable until the write is done.
                Module1.WriteNativeText((NativeTextBuffer*)GetNativeValue(), value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as AcceptanceFact;
            if (other == null)
            {
                return false;
            }

            return AgreementId == other.AgreementId
                && FactModiticationDate == other.FactModiticationDate
                && Accepted == other.Accepted
                && Version == other.Version;
        }
    }
}
