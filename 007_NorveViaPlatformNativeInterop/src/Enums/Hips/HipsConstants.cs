/*
 * Shared numeric ids and bit prefixes that the extension methods use to classify application,
 * group and resource ids and to request new ones.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Enums.Hips
{
	public static class HipsConstants
	{
		public static UInt32 RootApplicationGroupId = 0x80000001;
		public static UInt32 RootResourceGroupId = 0x1;
		/// <summary>
		/// The only id that IsSystemApplicationId accepts.
		/// </summary>
		public static UInt32 UntrackedApplicationId = 0x1;
		public static UInt32 DeletedApplicationId = 0x6;
		public static UInt32 DefaultApplicationGroupId = 0x5;
		public static UInt32 DefaultApplicationGroupIdRecursive = 0xa;
		/// <summary>
		/// Passed as the prefix argument when GetNextResID requests a new resource id.
		/// </summary>
		public static UInt32 UserPrefix = 0x40000000;
		/// <summary>
		/// IsGroup treats an id as a group when this bit is set and the ApplicationIdPrefix bit is
		/// clear, e.g. 0x80000003.
		/// </summary>
		public static UInt32 GroupPrefix = 0x80000000;
		public static UInt64 ApplicationIdPrefix = 0x8000000000000000;
		public static UInt64 AiAgentsGroupPrefix = 0x84000000;
		public static UInt32 KLTrustedGroupId = 0x80000003;
		public static UInt32 KLAiAgentsGroupId = 0x84000001;
		public static UInt32 KLLowRestrictedGroupId = 0x80000005;
		public static UInt32 KLHiRestrictedGroupId = 0x80000006;
		public static UInt32 KLUntrustedGroupId = 0x80000007;
		public static UInt32 KLVulnerableGroupId = 0x8000000a;
		public static UInt32 KLExplicitlyCheckedGroupId = 0x8000000b;
		public static UInt32 KLAiDefaultResourcesGroupId = 0x1505;
		public static UInt32 KLAiCustomResourcesGroupId = 0x1506;
		public static UInt64 InvalidApplicationId = 0x0;
		public static UInt64 InvalidResourceId = 0x0;
	}
}
