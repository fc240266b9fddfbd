/*
 * Maps a 32-bit hash back to the ProductState member whose name produced it, using a table built
 * once from Crc32 of every member name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Core;
using NorveVia.UI.Platform.Services;

namespace NorveVia.UI.Common
{
	public static class ProductStateDecoder
	{
		/// <summary>
		/// ToDictionary throws if two member names give the same hash, and Decode throws
		/// KeyNotFoundException for a hash that matches no member.
		/// </summary>
		private static readonly Dictionary<UInt32, ProductState> Hash2ProductStateDictionary = EnumOperations
			.GetMembers<ProductState>()
			.ToDictionary(state => Crc32.ComputeHash(state.ToString()));

		public static ProductState Decode(UInt32 hash)
		{
			return Hash2ProductStateDictionary[hash];
		}
	}
}
