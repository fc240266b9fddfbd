/*
 * Adds update options to the TaskSettings layout in a 120-byte block. A read-only list of
 * UpdateSource entries sits at 64, followed by bool, string, bool, bool and uint slots through
 * offset 115, all accessed through Holder.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

	[NativeStructInfo(Id = 0x3044E9DE, Size = 120)]
	public partial class UpdateSettings : TaskSettings
	{
		public virtual IExtendedList<UpdateSource> Sources
		{
			get
			{
				// There is no setter, so the 16-byte list slot at 64 cannot be replaced through
				// this property.
				IExtendedList<UpdateSource> __ret =  viv(Holder, 64, 16, 0);
				GC.KeepAlive(this);
				return __ret;
			}
		}
		public virtual bool UseRegion
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool __ret =  vmq(Holder, 80, 4, 1);
				GC.KeepAlive(this);
				return __ret;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				vmp(value, Holder, 80, 4);
				GC.KeepAlive(this);
			}
		}
		public virtual string Region
		{
			get
			{
				// Region is stored whether or not UseRegion is set, and nothing here links the
				// two.
				string __ret =  vmo(Holder, 88, 16, 2);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmn(value, Holder, 88, 16);
				GC.KeepAlive(this);
			}
		}
		public virtual bool UpdateBases
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool __ret =  vmq(Holder, 104, 4, 3);
				GC.KeepAlive(this);
				return __ret;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				vmp(value, Holder, 104, 4);
				GC.KeepAlive(this);
			}
		}
		public virtual bool UseDiskIoOptimization
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool __ret =  vmq(Holder, 108, 4, 4);
				GC.KeepAlive(this);
				return __ret;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				vmp(value, Holder, 108, 4);
				GC.KeepAlive(this);
			}
		}
		public virtual uint MemoryRequeriedForDiskIoOptimization
		{
			get
			{
				// This is the last field: 112 + 4 = 116, so bytes 116 to 119 below Size 120 are
				// not mapped.
				uint __ret =  vms(Holder, 112, 4, 5);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmr(value, Holder, 112, 4);
				GC.KeepAlive(this);
			}
		}
	}
}
