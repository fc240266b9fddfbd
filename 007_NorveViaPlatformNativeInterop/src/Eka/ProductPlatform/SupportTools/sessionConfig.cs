/*
 * Wraps the native SessionConfig struct of the support tools. It adds a typed pointer and
 * field-by-field equality over the error scenario, the help URL template and the recording and
 * tracing flags, such as RecordingEnabled and RunGsiAfterFinish.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools {
    [NativeStructInfo(Id = 0x4A0BE718)]
    public partial class SessionConfig : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// Internal constructors use this type's fixed id; protected ones forward an id supplied by
        /// a derived type.
        /// </summary>
        internal SessionConfig(IStructHolder holder) : base(holder, 0x4A0BE718) {}
        internal unsafe SessionConfig(IStructHolder owner, void* pointer) : base(owner, pointer, 0x4A0BE718) {}
        protected unsafe SessionConfig(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected SessionConfig(IStructHolder holder, uint id) : base(holder, id) {}
        
        /// <summary>
        /// Reinterprets the address from GetNativeValue as the native layout type without any
        /// check.
        /// </summary>
        internal unsafe global::product_platform.support_tools.SessionConfig* AsNativePointer() {
            return ((global::product_platform.support_tools.SessionConfig*)GetNativeValue());
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // An object of any other type fails this cast and gives false.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.SessionConfig;
            if ((other == null)) {
                return false;
            }
            // The six fields are compared in order with ==; the first mismatch skips the rest, so
            // the result is true only when all six match.
            var mem0 = (ErrorScenario == other.ErrorScenario);
            var mem1 = mem0 && (HelpUrlTemplate == other.HelpUrlTemplate);
            var mem2 = mem1 && (RecordingEnabled == other.RecordingEnabled);
            var mem3 = mem2 && (LowLevelTracesEnabled == other.LowLevelTracesEnabled);
            var mem4 = mem3 && (UseGdiForRecording == other.UseGdiForRecording);
            var mem5 = mem4 && (RunGsiAfterFinish == other.RunGsiAfterFinish);
            // Keeps both wrappers reachable until every getter above has finished reading native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem5;
        }
    }
}
