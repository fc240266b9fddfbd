/*
 * Wraps a native record that pairs an agreement type with its acceptance state. Type is read-only
 * and is copied out of native text on each access. Equals compares Type and then IsAccepted,
 * stopping at the first mismatch.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using System;

    [NativeStructInfo(Id = 0x6074_A082)]
    public partial class AgreementIdAcceptance : EkaStruct, IUnknownStruct
    {
        internal AgreementIdAcceptance(IStructHolder holder)
            : base(holder, 0x6074_A082)
        {
        }

        internal unsafe AgreementIdAcceptance(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x6074_A082)
        {
        }

        protected unsafe AgreementIdAcceptance(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AgreementIdAcceptance(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product_platform.AgreementIdAcceptance* GetNativeStruct()
        {
            return (product_platform.AgreementIdAcceptance*)GetNativeValue();
        }

        /// <summary>
        /// ID категории Agreements.
        /// </summary>
        public unsafe string Type
        {
            get
            {
                // Casts the native value to the text buffer type from AppCore.TaskManager.V2
                // before reading, then copies the result into a new managed string. KeepAlive
                // keeps the wrapper reachable until the read has returned.
                var text = new string(NativeModule.ReadNativeText((AppCore.TaskManager.V2.NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return text;
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as AgreementIdAcceptance;
            if (other == null)
            {
                return false;
            }

            return Type == other.Type
                && IsAccepted == other.IsAccepted;
        }
    }
}
