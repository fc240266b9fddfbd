/*
 * Wraps a native application_info_t, reading text, scalar and list fields through the pointer kept
 * by the base class, and compares two instances across all of those fields.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
	using System;
	using System.Linq;
	using System.Runtime.InteropServices;
	
	[NativeStructInfo(Id=0x9bb32534)]
	public partial class ApplicationInfoT : EkaStruct, IUnknownStruct {
		internal unsafe kes_platform.licensing.application_info_t* AsNativePointer() { return (kes_platform.licensing.application_info_t*)GetNativeValue(); }
		
		
		internal ApplicationInfoT(IStructHolder holder) : base(holder, 0x9bb32534) {
		}
		internal unsafe ApplicationInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 0x9bb32534) {}
		protected unsafe ApplicationInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
		protected ApplicationInfoT(IStructHolder holder, uint id) : base(holder, id) {
		}
		/// <summary>
		/// Builds a new managed string from the character buffer at the start of the struct,
		/// copying characters up to the first null. Each read allocates a fresh string, and the
		/// property has no setter.
		/// </summary>
		public unsafe string Description { get { string value = new string(NativeHelpers.ToCharPointer((NativeTextBuffer*)GetNativeValue())); GC.KeepAlive(this); return value; } }


		
		/// <inheritdoc/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj) {
				if (obj == null) { return false; }

				ApplicationInfoT objT = obj as ApplicationInfoT;
				if (objT == null) { return false; }

				// Strings compare by value. The five lists use SequenceEqual, so they must hold
				// equal elements in the same order; two lists with the same elements in a
				// different order make the result false.
				bool eqRes = ((this.Description == objT.Description) && (this.AppInfoVer == objT.AppInfoVer) && (this.AppInfoDate == objT.AppInfoDate) && (this.InfoType == objT.InfoType) && (this.Id == objT.Id) && (this.Name == objT.Name) && (this.Ver == objT.Ver) && (this.IsRelease == objT.IsRelease) && (this.CompList.SequenceEqual(objT.CompList)) && (this.AppList.SequenceEqual(objT.AppList)) && (this.ProductList.SequenceEqual(objT.ProductList)) && (this.GUIDList.SequenceEqual(objT.GUIDList)) && (this.AppCompatList.SequenceEqual(objT.AppCompatList)));

				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return eqRes;
			}
}
}
