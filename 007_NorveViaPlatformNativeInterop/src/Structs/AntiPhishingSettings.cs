/*
 * Maps a 24-byte native struct, tagged 0x985D0200, onto two virtual properties that read and write
 * it in place at fixed byte offsets through inherited helpers; the class declares no fields of its
 * own.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
	using NorveVia.Platform.NativeInterop.Details;
	using System;
	using System.Runtime.InteropServices;

	[NativeStructInfo(Id = 0x985D0200, Size = 24)]
	public class AntiPhishingSettings : PragueStruct
	{
		#region Constructors

		internal AntiPhishingSettings(IStructHolder holder)
			: base(holder)
		{
		}

		protected AntiPhishingSettings(uint id)
			: base(id)
		{
		}

		public AntiPhishingSettings()
			: base(0x985D0200u)
		{
		}

		#endregion Constructors

		#region Properties

		public virtual bool UseHeuristic
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get {
				// Bytes 16..19 hold the flag and 20..23 the level, so 16 + 4 + 4 = 24 matches
				// Size.
				var result = GetNativeBoolField(16, 4, 0);
				GC.KeepAlive(this);
				return result;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				SetNativeBoolField(value, 16, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint HeuristicLevel
		{
			get
			{
				var result = (uint) GetNativeDwordField(20, 4, 1);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 20, 4);
				GC.KeepAlive(this);
			}
		}

		#endregion Properties
	}
}
