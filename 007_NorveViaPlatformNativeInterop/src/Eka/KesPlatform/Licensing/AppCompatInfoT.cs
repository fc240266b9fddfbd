/*
 * Wraps a native app_compat_info_t through the pointer from the base class, exposes its fields as
 * properties, and treats two instances as equal when both AppId and AppName match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	
	[NativeStructInfo(Id=0x7e1f4917)]
	public partial class AppCompatInfoT : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.app_compat_info_t* AsNativePointer() { return (kes_platform.licensing.app_compat_info_t*)GetNativeValue(); }
		
		
		internal AppCompatInfoT(IStructHolder holder) : base(holder, 0x7e1f4917) {
		}
		internal unsafe AppCompatInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 0x7e1f4917) {}
		protected unsafe AppCompatInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected AppCompatInfoT(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// The first field is stored as an int and reinterpreted as uint. In the default unchecked
		/// context a raw -1 reads back as 4294967295 and the setter writes it back as -1, so every
		/// bit pattern survives a round trip.
		/// </summary>
		public unsafe uint AppId { get { int value = *(int*)GetNativeValue(); GC.KeepAlive(this); return (uint)value; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				if (obj == null) { return false; }

				AppCompatInfoT objT = obj as AppCompatInfoT;
				if (objT == null) { return false; }

				bool eqRes = ((this.AppId == objT.AppId) && (this.AppName == objT.AppName));

				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
