/*
 * Wraps a 64-byte native record for one user: the userId string at 8 taking 32 bytes, then two
 * 12-byte lists of PopularWebSite at 40 and 52, so 52 + 12 = 64. The two lists differ only in
 * offset and in their last argument, 1 and 2, which follows declaration order after userId at 0.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 2169937210, Size = 64)]
	public class UserPopularWebSites : PragueStruct
	{
		internal UserPopularWebSites(IStructHolder holder)
			: base(holder)
		{
		}

		protected UserPopularWebSites(uint id)
			: base(id)
		{
		}

		public UserPopularWebSites()
			: base(2169937210)
		{ }

		public virtual string userId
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
					// The setter uses Module1.ykg with the same offset 8 and size 32 that the
					// getter uses.
					Module1.ykg(value, Holder, 8, 32);
				}
				GC.KeepAlive(this);
			}
		}
		public virtual IExtendedList<PopularWebSite> recentlyUsedWebSites
		{
			get
			{
				IExtendedList<PopularWebSite> result;
				unsafe
				{
					result = Module1.yjf(Holder, 40, 12, 1);
				}
				GC.KeepAlive(this);
				return result;
			}
		}
		public virtual IExtendedList<PopularWebSite> frequentlyUsedWebSites
		{
			get
			{
				IExtendedList<PopularWebSite> result;
				unsafe
				{
					result = Module1.yjf(Holder, 52, 12, 2);
				}
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
