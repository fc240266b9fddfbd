/*
 * Wraps a native file entry record, reads and writes its entry id straight in native memory, and
 * compares two entries by id, mark flag, path and size.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Types;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
	[NativeStructInfo(Id = 296916776)]
	public unsafe partial class FileEntry : Details.EkaStruct, IUnknownStruct
	{
		
		internal FileEntry(IStructHolder holder) : base(holder, 296916776) {}
		internal FileEntry(IStructHolder owner, void* pointer) : base(owner, pointer, 296916776)
		{
		}
		protected FileEntry(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		
		protected FileEntry(IStructHolder holder, uint id) : base(holder, id) {}
//Properties of structure FileEntry
		internal app_ctrl.facade.product.ui.FileEntry* ToNativePointer() {
			return (app_ctrl.facade.product.ui.FileEntry*)this.GetNativeValue();
		}

		#pragma warning disable CS1591
		public uint EntryId {
			get { 
			// The first four bytes of the native value are read as a signed int and reinterpreted
			// as unsigned, so a stored -1 comes back as 4294967295.
			uint result = (uint)(*(int*)this.GetNativeValue());
			GC.KeepAlive(this); 
			return result;
		}
			// Writes the same four bytes back, so 4294967295 is stored as -1 and still reads back
			// as 4294967295.
			set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); }
		}
		#pragma warning restore CS1591
	
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			FileEntry that = obj as FileEntry;
			if (that == null)
				return false;
			bool retVal;
			// EntryId is checked first, so entries with different ids return false without reading
			// mark, path or size.
			if (EntryId == that.EntryId && IsMarked == that.IsMarked && FilePath == that.FilePath && FileSize == that.FileSize)
				retVal = true;
			else
				retVal = false;
			// Both wrappers stay reachable until the properties have been read.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return retVal;
		}
	}
}
