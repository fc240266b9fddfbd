#region Using Directives

using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections.Generic;

#endregion

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat
{
    // The fields that the uninstall survey sets and Equals reads. Offsets follow QuestionId (8 bytes
    // at 0) in the order that Equals names them, with the sizes the other eka wrappers use: 1 byte a
    // flag, 16 a vector (8-aligned), 32 a native text. The native layout is not given anywhere.
    public partial class SurveyAnswer
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public SurveyAnswer()
            : this(NativePragueStruct.Create(0xD7D62E58))
        {
        }

        public bool IsMultiselect
        {
            get => Module1.vmk(m_holder, 8, 1, 1) != 0;
            set => Module1.vmj(value ? (byte)1 : (byte)0, m_holder, 8, 1);
        }

        public unsafe IList<ulong> SelectedAnswerIds
        {
            get
            {
                IList<ulong> result = new UInt64VectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 16));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string Comment
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe IList<ulong> AnswerIdsOrder
        {
            get
            {
                IList<ulong> result = new UInt64VectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 64));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
