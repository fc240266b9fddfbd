/*
 * Gives managed access to a native app_component_info_t: the constructors attach to a holder or an
 * existing pointer, AppId reads and writes the struct's leading field in place, and Equals matches
 * AppId and FuncLevelMask.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	
	[NativeStructInfo(Id=0xbd0bfdb7)]
	public partial class AppComponentInfoT : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.app_component_info_t* AsNativePointer() { return (kes_platform.licensing.app_component_info_t*)GetNativeValue(); }
		
		
		internal AppComponentInfoT(IStructHolder holder) : base(holder, 0xbd0bfdb7) {
		}
		internal unsafe AppComponentInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 0xbd0bfdb7) {}
		protected unsafe AppComponentInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected AppComponentInfoT(IStructHolder holder, uint id) : base(holder, id) {
		}
		public unsafe uint AppId { get { int value = *(int*)GetNativeValue(); GC.KeepAlive(this); return (uint)value; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				if (obj == null) { return false; }

				AppComponentInfoT objT = obj as AppComponentInfoT;
				// Because the test uses as, an instance of a derived class also passes here and is
				// compared on these two fields only.
				if (objT == null) { return false; }

				// && short-circuits, so FuncLevelMask is read only when the AppIds match.
				bool eqRes = ((this.AppId == objT.AppId) && (this.FuncLevelMask == objT.FuncLevelMask));

				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
