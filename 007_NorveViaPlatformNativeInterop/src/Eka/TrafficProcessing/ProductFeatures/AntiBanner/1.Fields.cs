// The fields of the ad-blocking and Wi-Fi protection records of 1.cs that its Equals compares and the
// settings classes of evvivo.kis.ui read and set, declared in another part of each partial class. The
// native layouts give no offsets: they are inferred. The Wi-Fi records give their sizes (TaskSettings 136,
// IgnoreUnsecureNetworkInfo 80), which fit a native vector of 32 bytes and a native text of 48 bytes; the
// ad-blocking records are laid out the same way, each field after the one Equals reads before it
// (TaskPerUserSettings: User 0, Settings 32; TaskSettings: UsersSettings 0, DefaultUserSettings 32;
// LocalizedSubscriptionSettings: Name 0, Description 48, Id 96, Enabled 100; LocalizedSubscriptionsSettings:
// Required 0, Thematic 32, Language 64; Wi-Fi TaskSettings: the flag 0, NetworksSkipList 8, WebSitesSkipList
// 40, GlobalIgnoreUnsecureNetworkReasons 72, NetworksSkipListWithReasons 104; IgnoreUnsecureNetworkInfo: Ssid
// 0, IgnoreUnsecureNetworkReasons 48). The real offsets are not known.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
	public partial class TaskPerUserSettings
	{
		/// <summary>
		/// A new native record of this struct (the ad-blocking settings build one per user).
		/// </summary>
		public TaskPerUserSettings()
			: this(NativePragueStruct.Create(1752376636u))
		{
		}

		public unsafe TaskUserSettings Settings
		{
			get
			{
				TaskUserSettings result = new TaskUserSettings(m_holder, (byte*)GetNativeValue() + 32);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// The native assign copies the value's record into this one, so value keeps its own memory.
				void* nativeValue = value.NativeValue;
				Module1.AssignAntiBannerTaskUserSettings((traffic_processing.product_features.anti_banner.TaskUserSettings*)((byte*)GetNativeValue() + 32), (traffic_processing.product_features.anti_banner.TaskUserSettings*)nativeValue);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
	}

	public partial class TaskSettings
	{
		public unsafe TaskUserSettings DefaultUserSettings
		{
			get
			{
				TaskUserSettings result = new TaskUserSettings(m_holder, (byte*)GetNativeValue() + 32);
				GC.KeepAlive(this);
				return result;
			}
		}
	}

	public partial class LocalizedSubscriptionSettings
	{
		public unsafe string Description
		{
			get
			{
				string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 48)));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe uint Id
		{
			get
			{
				uint result = *(uint*)((byte*)GetNativeValue() + 96);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe bool Enabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = *((byte*)GetNativeValue() + 100) != 0;
				GC.KeepAlive(this);
				return result;
			}
		}
	}

	public partial class LocalizedSubscriptionsSettings
	{
		public unsafe IList<LocalizedSubscriptionSettings> ThematicSubscriptions
		{
			get
			{
				IList<LocalizedSubscriptionSettings> result = new LocalizedSubscriptionSettingsList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe IList<LocalizedSubscriptionSettings> LanguageSubscriptions
		{
			get
			{
				IList<LocalizedSubscriptionSettings> result = new LocalizedSubscriptionSettingsList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 64));
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
	public partial class IgnoreUnsecureNetworkInfo
	{
		public unsafe IList<SecurityFlaw> IgnoreUnsecureNetworkReasons
		{
			get
			{
				IList<SecurityFlaw> result = new SecurityFlawList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 48));
				GC.KeepAlive(this);
				return result;
			}
		}
	}

	public partial class TaskSettings
	{
		public unsafe IList<string> NetworksSkipList
		{
			get
			{
				IList<string> result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe IList<string> WebSitesSkipList
		{
			get
			{
				IList<string> result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 40));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe IList<SecurityFlaw> GlobalIgnoreUnsecureNetworkReasons
		{
			get
			{
				IList<SecurityFlaw> result = new SecurityFlawList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 72));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe IList<IgnoreUnsecureNetworkInfo> NetworksSkipListWithReasons
		{
			get
			{
				IList<IgnoreUnsecureNetworkInfo> result = new IgnoreUnsecureNetworkInfoList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 104));
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}

/// <summary>
/// Native copy of an ad-blocking user settings record into another (the destination first, the source
/// second), which the per-user settings setter calls, declared as the other native assign helpers of
/// Module1 are: the native product does the copy.
/// </summary>
internal partial class Module1
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void AssignAntiBannerTaskUserSettings(traffic_processing.product_features.anti_banner.TaskUserSettings* p0, traffic_processing.product_features.anti_banner.TaskUserSettings* p1);
}
