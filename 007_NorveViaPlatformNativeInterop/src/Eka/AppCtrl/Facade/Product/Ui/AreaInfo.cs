/*
 * Wraps a native area record behind the struct holder base and gives two wrappers value equality
 * over their area type, mark flag, total file size and file count.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
	[NativeStructInfo(Id = 1346474259)]
	public unsafe partial class AreaInfo : Details.EkaStruct, IUnknownStruct
	{
		
		/// <summary>
		/// The holder-only form hands the base just the holder and this type's fixed id, while the
		/// pointer form passes an existing native address together with its owner.
		/// </summary>
		internal AreaInfo(IStructHolder holder) : base(holder, 1346474259) {}
		internal AreaInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 1346474259)
		{
		}
		protected AreaInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected AreaInfo(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure AreaInfo
		internal app_ctrl.facade.product.ui.AreaInfo* ToNativePointer() {
			return (app_ctrl.facade.product.ui.AreaInfo*)this.GetNativeValue();
		}
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			AreaInfo that = obj as AreaInfo;
			if (that == null)
				return false;
			bool retVal;
			// The && chain stops at the first property that differs, so later properties are not
			// read.
			if (AreaType == that.AreaType && IsMarked == that.IsMarked && TotalFileSize == that.TotalFileSize && FileCount == that.FileCount)
				retVal = true;
			else
				retVal = false;
			// Keeps both wrappers reachable until the comparison has finished, so neither is
			// collected while its native values are still being read.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
