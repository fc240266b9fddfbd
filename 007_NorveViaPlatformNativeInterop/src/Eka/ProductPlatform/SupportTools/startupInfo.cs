/*
 * Wraps the native StartupInfo struct of the support tools. OnlineHelpParams is exposed as a list
 * of HelpUrlParam built over this wrapper's holder. Equality compares those params in order, then
 * the state of other instances and the session start time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools {
    [NativeStructInfo(Id = 0xBE944E35)]
    public partial class StartupInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// Internal constructors use this type's fixed id; protected ones let a subclass pass its
        /// own.
        /// </summary>
        internal StartupInfo(IStructHolder holder) : base(holder, 0xBE944E35) {}
        internal unsafe StartupInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0xBE944E35) {}
        protected unsafe StartupInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected StartupInfo(IStructHolder holder, uint id) : base(holder, id) {}
        
        internal unsafe global::product_platform.support_tools.StartupInfo* AsNativePointer() {
            return ((global::product_platform.support_tools.StartupInfo*)GetNativeValue());
        }
        public unsafe IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.HelpUrlParam> OnlineHelpParams {
            get {
                // Each get wraps the native address in a StructHolderFieldReference that shares
                // m_holder and returns a new HelpUrlParamList over it.
                var dataPointer = GetNativeValue();
                var result = new global::NorveVia.Platform.NativeInterop.Details.HelpUrlParamList(new StructHolderFieldReference(m_holder, dataPointer));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.StartupInfo;
            if ((other == null)) {
                return false;
            }
            // Params are compared element by element in order with the default equality comparer,
            // so the same params in a different order make two infos unequal.
            var mem0 = OnlineHelpParams.SequenceEqual(other.OnlineHelpParams);
            // Reached only when the param lists match; the start time is checked last.
            var mem1 = mem0 && (OtherInstancesState == other.OtherInstancesState);
            var mem2 = mem1 && (SessionStartTime == other.SessionStartTime);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem2;
        }
    }
}
