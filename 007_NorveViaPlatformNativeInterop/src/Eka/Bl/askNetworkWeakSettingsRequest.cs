/*
 * Wraps the native AskNetworkWeakSettingsRequest struct. Four constructors bind the wrapper either
 * to a holder or to existing native memory, and a pointer accessor exposes the raw layout. Equals
 * compares media, SSID, adapter id and the list of security flaws.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.Bl {
    [NativeStructInfo(Id = 0x95EF4C24)]
    public partial class AskNetworkWeakSettingsRequest : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// The internal constructors pass this type's fixed struct id, the same value as in the
        /// NativeStructInfo attribute; the protected ones take the id from a derived type so it can
        /// supply its own.
        /// </summary>
        internal AskNetworkWeakSettingsRequest(IStructHolder holder) : base(holder, 0x95EF4C24) {}
        internal unsafe AskNetworkWeakSettingsRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 0x95EF4C24) {}
        protected unsafe AskNetworkWeakSettingsRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected AskNetworkWeakSettingsRequest(IStructHolder holder, uint id) : base(holder, id) {}
        
        internal unsafe global::bl.AskNetworkWeakSettingsRequest* AsNativePointer() {
            return ((global::bl.AskNetworkWeakSettingsRequest*)GetNativeValue());
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // An object of another type fails this cast and yields false rather than an exception.
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Bl.AskNetworkWeakSettingsRequest;
            if ((other == null)) {
                return false;
            }
            var mem0 = (Media == other.Media);
            var mem1 = mem0 && (Ssid == other.Ssid);
            var mem2 = mem1 && (AdapterId == other.AdapterId);
            // SequenceEqual compares the flaws element by element in order, so the same flaws
            // listed in a different order, or lists of different length, make the requests
            // unequal.
            var mem3 = mem2 && SecurityFlaws.SequenceEqual(other.SecurityFlaws);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem3;
        }
    }
}
