/*
 * Wraps a native pub_key_info_t and exposes ID from its first four bytes. Two instances are equal
 * only when ID, Account, DevGUID and all four PubStr fields match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	
	[NativeStructInfo(Id=0xa9287414)]
	public partial class PubKeyInfoT : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.pub_key_info_t* AsNativePointer() { return (kes_platform.licensing.pub_key_info_t*)GetNativeValue(); }
		
		
		internal PubKeyInfoT(IStructHolder holder) : base(holder, 0xa9287414) {
		}
		internal unsafe PubKeyInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 0xa9287414) {}
		protected unsafe PubKeyInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected PubKeyInfoT(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// ID is moved through an int pointer and cast, so values above int.MaxValue survive a set
		/// followed by a get.
		/// </summary>
		public unsafe uint ID { get { int value = *(int*)GetNativeValue(); GC.KeepAlive(this); return (uint)value; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				if (obj == null) { return false; }

				PubKeyInfoT objT = obj as PubKeyInfoT;
				if (objT == null) { return false; }

				bool eqRes = ((this.ID == objT.ID) && (this.Account == objT.Account) && (this.DevGUID == objT.DevGUID) && (this.PubStr1 == objT.PubStr1) && (this.PubStr2 == objT.PubStr2) && (this.PubStr3 == objT.PubStr3) && (this.PubStr4 == objT.PubStr4));

				// Both wrappers are kept reachable until after the comparison, because each
				// property read above dereferences their native pointers.
				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
