/*
 * Extends TaskStatistics with one list of UserPopularWebSites at offset 24, 12 bytes long, which
 * ends at the struct's 36-byte size; the bytes before 24 are not read here.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 2439520961, Size = 36)]
	public class PopularWebSites : TaskStatistics
	{
		public virtual IExtendedList<UserPopularWebSites> userPopularWebSites
		{
			get
			{
				IExtendedList<UserPopularWebSites> result;
				unsafe
				{
					result = Module1.yjd(Holder, 24, 12, 0);
				}
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
