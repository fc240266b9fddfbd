/*
 * Maps a 48-byte native struct, tagged 0x96DCA046, onto one string and four unsigned values that
 * are read and written in place through inherited field helpers; getters pass field indices 0..4
 * and setters pass only offset and width.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
	using NorveVia.Platform.NativeInterop.Details;
	using System;

	[NativeStructInfo(Id = 0x96DCA046, Size = 48)]
	public class PerUserStatistics : PragueStruct
	{
		#region Constructors

		internal PerUserStatistics(IStructHolder holder)
			: base(holder)
		{
		}

		protected PerUserStatistics(uint id)
			: base(id)
		{
		}

		public PerUserStatistics()
			: base(0x96DCA046u)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The string takes 16..31 and the four dwords 32..47 with no gaps, so 16 + 16 + 4 × 4 = 48
		/// matches Size. GC.KeepAlive after each helper call keeps the wrapper reachable until the
		/// native access returns.
		/// </summary>
		public virtual string sid
		{
			get
			{
				var result = GetStringField(16, 16, 0);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeStringField(value, 16, 16);
				GC.KeepAlive(this);
			}
		}

		public virtual uint unwantedProductsCount
		{
			get
			{
				var result = (uint) GetNativeDwordField(32, 4, 1);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 32, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint productCategory
		{
			get
			{
				var result = (uint) GetNativeDwordField(36, 4, 2);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 36, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint categorySeverity
		{
			get
			{
				var result = (uint) GetNativeDwordField(40, 4, 3);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 40, 4);
				GC.KeepAlive(this);
			}
		}

		public virtual uint productType
		{
			get
			{
				var result = (uint) GetNativeDwordField(44, 4, 4);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetNativeDwordField(value , 44, 4);
				GC.KeepAlive(this);
			}
		}

		#endregion Properties
	}
}
