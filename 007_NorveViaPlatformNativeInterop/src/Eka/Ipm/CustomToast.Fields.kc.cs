// The fields of CustomToast that its Equals and the toast builder (011) read: the content id and the substitutions
// applied to the toast xml. The layout of ipm.CustomToast is inferred from the callers: the toast xml at offset 0
// (ToastXml reads it there), then the fields in the order its Equals touches them.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public partial class CustomToast
    {
        public unsafe string ContentId
        {
            get
            {
                string result = Module1.ReadNativeTextString(&GetNativePointer()->content_id);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// A live view of the native list: later native changes show through it.
        /// </summary>
        public unsafe IList<ToastData.Substitution> Substitutions
        {
            get
            {
                IList<ToastData.Substitution> result = new SubstitutionList(new StructHolderFieldReference(m_holder, &GetNativePointer()->substitutions));
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace ipm
{
    public unsafe partial struct CustomToast
    {
        internal global::NativeLayouts.types.NativeTextBuffer toast_xml;
        internal global::NativeLayouts.types.NativeTextBuffer content_id;
        internal global::NativeLayouts.types.NativeValue substitutions;
    }
}
