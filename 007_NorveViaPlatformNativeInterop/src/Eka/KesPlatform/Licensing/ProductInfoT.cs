/*
 * Wraps a native product_info_t, giving read and write access to ProdId in the struct's first four
 * bytes, and compares instances on ProdId, ProdName, ProdMajorVer and PublicKeyId.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	
	[NativeStructInfo(Id=0x90c762fa)]
	public partial class ProductInfoT : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.product_info_t* AsNativePointer() { return (kes_platform.licensing.product_info_t*)GetNativeValue(); }
		
		
		internal ProductInfoT(IStructHolder holder) : base(holder, 0x90c762fa) {
		}
		internal unsafe ProductInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 0x90c762fa) {}
		protected unsafe ProductInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected ProductInfoT(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// The int-to-uint cast keeps every bit pattern, so the setter can store any uint and the
		/// getter returns it unchanged.
		/// </summary>
		public unsafe uint ProdId { get { int value = *(int*)GetNativeValue(); GC.KeepAlive(this); return (uint)value; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				if (obj == null) { return false; }

				ProductInfoT objT = obj as ProductInfoT;
				if (objT == null) { return false; }

				// ProdId is compared first, and && skips the remaining property reads as soon as
				// any field differs.
				bool eqRes = ((this.ProdId == objT.ProdId) && (this.ProdName == objT.ProdName) && (this.ProdMajorVer == objT.ProdMajorVer) && (this.PublicKeyId == objT.PublicKeyId));

				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
