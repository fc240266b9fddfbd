/*
 * Wraps a 40-byte native record holding one url: a 32-byte string field at offset 8, so 8 + 32 =
 * 40.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 218884281, Size = 40)]
	public class PopularWebSite : PragueStruct
	{
		internal PopularWebSite(IStructHolder holder)
			: base(holder)
		{
		}

		protected PopularWebSite(uint id)
			: base(id)
		{
		}

		public PopularWebSite()
			: base(218884281)
		{ }

		public virtual string url
		{
			get
			{
				string result;
				unsafe
				{
					result = Module1.ykh(Holder, 8, 32, 0);
				}
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				unsafe
				{
					// The write goes through Module1.ykg with the same offset and size that the
					// getter passes to Module1.ykh.
					Module1.ykg(value, Holder, 8, 32);
				}
				GC.KeepAlive(this);
			}
		}
	}
}
