/*
 * Wraps the native SurveyAnswer struct. The question id is read and written directly in native
 * memory. Equality covers the id, the multiselect flag, the selected answer ids, the comment and
 * the answer order.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat {
    [NativeStructInfo(Id = 0xD7D62E58)]
    public partial class SurveyAnswer : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// The internal constructors fix the struct id to this type's value; the protected ones
        /// forward a caller-supplied id for derived types.
        /// </summary>
        internal SurveyAnswer(IStructHolder holder) : base(holder, 0xD7D62E58) {}
        internal unsafe SurveyAnswer(IStructHolder owner, void* pointer) : base(owner, pointer, 0xD7D62E58) {}
        protected unsafe SurveyAnswer(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected SurveyAnswer(IStructHolder holder, uint id) : base(holder, id) {}
        
        internal unsafe global::ksn.stat.SurveyAnswer* AsNativePointer() {
            return ((global::ksn.stat.SurveyAnswer*)GetNativeValue());
        }
        public unsafe ulong QuestionId {
            get {
                // The native field is a signed 64-bit value and the cast keeps its bits, so a
                // stored -1 reads back as 18446744073709551615.
                var result = ((ulong)(*((long*)(GetNativeValue()))));
                GC.KeepAlive(this);
                return result;
            }
            set{
                (*((long*)(GetNativeValue()))) = ((long)(value));
                GC.KeepAlive(this);
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SurveyAnswer;
            if ((other == null)) {
                return false;
            }
            var mem0 = (QuestionId == other.QuestionId);
            var mem1 = mem0 && (IsMultiselect == other.IsMultiselect);
            // Both id lists are compared in order, so SelectedAnswerIds of {1,2} against {2,1}
            // gives false even though the sets are the same.
            var mem2 = mem1 && SelectedAnswerIds.SequenceEqual(other.SelectedAnswerIds);
            var mem3 = mem2 && (Comment == other.Comment);
            var mem4 = mem3 && AnswerIdsOrder.SequenceEqual(other.AnswerIdsOrder);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem4;
        }
    }
}
