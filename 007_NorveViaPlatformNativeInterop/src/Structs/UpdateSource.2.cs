/*
 * Maps a 48-byte entry with an enable flag at 16, a 16-byte string at 24 and a uint at 40, each
 * accessed through Holder. UpdateSettings.Sources returns a list of these entries.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

	[NativeStructInfo(Id = 0x3C8A8EAD, Size = 48)]
	public partial class UpdateSource : Details.PragueStruct
	{
		/// <summary>
		/// Wraps an existing holder. The public constructor passes the attribute's Id to the base,
		/// and the protected one lets subclasses pass their own.
		/// </summary>
		internal UpdateSource(IStructHolder holder) : base(holder)
		{
		}
		protected UpdateSource(uint id) : base(id)
		{
		}
		public UpdateSource() : base(0x3C8A8EAD)
		{
		}
		public virtual bool Enable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool __ret =  vmq(Holder, 16, 4, 0);
				GC.KeepAlive(this);
				return __ret;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				vmp(value, Holder, 16, 4);
				GC.KeepAlive(this);
			}
		}
		public virtual string Path
		{
			get
			{
				string __ret =  vmo(Holder, 24, 16, 1);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmn(value, Holder, 24, 16);
				GC.KeepAlive(this);
			}
		}
		public virtual uint Type
		{
			get
			{
				uint __ret =  vms(Holder, 40, 4, 2);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmr(value, Holder, 40, 4);
				GC.KeepAlive(this);
			}
		}
	}
}
