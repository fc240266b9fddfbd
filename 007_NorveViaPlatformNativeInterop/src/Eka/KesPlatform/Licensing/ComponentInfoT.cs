/*
 * Wraps a native component_info_t, exposes ComponentId from the struct's first four bytes, and
 * treats two wrappers as equal when both ComponentId and FuncLevel match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	
	[NativeStructInfo(Id=0xe07f8c15)]
	public partial class ComponentInfoT : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.component_info_t* AsNativePointer() { return (kes_platform.licensing.component_info_t*)GetNativeValue(); }
		
		
		internal ComponentInfoT(IStructHolder holder) : base(holder, 0xe07f8c15) {
		}
		internal unsafe ComponentInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 0xe07f8c15) {}
		protected unsafe ComponentInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected ComponentInfoT(IStructHolder holder, uint id) : base(holder, id) {}
		/// <summary>
		/// The value is stored as an int and cast to uint in both directions. In an unchecked
		/// context a raw 0x80000000 therefore reads as 2147483648 rather than a negative number,
		/// and writes back unchanged.
		/// </summary>
		public unsafe uint ComponentId { get { int value = *(int*)GetNativeValue(); GC.KeepAlive(this); return (uint)value; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				// Null and objects of other types are never equal, so this returns false before
				// any native memory is read.
				if (obj == null) { return false; }

				ComponentInfoT objT = obj as ComponentInfoT;
				if (objT == null) { return false; }

				bool eqRes = ((this.ComponentId == objT.ComponentId) && (this.FuncLevel == objT.FuncLevel));

				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
