/*
 * Wraps native settings structures for the anti-banner and Wi-Fi protection features as managed
 * objects that read from and write to unmanaged memory. Each wrapper holds a struct holder and a
 * type id given to the EkaStruct base, and reaches its data through GetNativeValue. Scalar fields
 * are read or written in place, strings are copied into managed strings, and list fields come back
 * as wrapper objects built from m_holder and the native address. Equals compares field by field
 * and uses SequenceEqual for lists, so nested wrappers are compared through their own Equals.
 * GC.KeepAlive follows each native access so the wrapper stays reachable until the pointer is no
 * longer used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
	[NativeStructInfo(Id = 1752376636u)]
	public partial class TaskPerUserSettings : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Gives back the address GetNativeValue yields, retyped to the native layout, so code in
		/// the same assembly can reach its fields directly.
		/// </summary>
		internal unsafe traffic_processing.product_features.anti_banner.TaskPerUserSettings* NativePointer()
		{
			return (traffic_processing.product_features.anti_banner.TaskPerUserSettings*)GetNativeValue();
		}

		/// <summary>
		/// The two internal constructors tag the wrapper with this type's fixed id, while the
		/// protected pair lets a derived type pass its own id.
		/// </summary>
		internal TaskPerUserSettings(IStructHolder holder)
			: base(holder, 1752376636u)
		{
		}

		internal unsafe TaskPerUserSettings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1752376636u)
		{
		}

		protected unsafe TaskPerUserSettings(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected TaskPerUserSettings(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// A new ByteVectorWrapper is made on every get, and it receives a field reference built
		/// from m_holder and the native address rather than a copied byte array.
		/// </summary>
		public unsafe IList<byte> User
		{
			get
			{
				void* nativeValue = GetNativeValue();
				IList<byte> result = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, nativeValue));
				// Keeps this wrapper reachable until the native address has been handed on, so it
				// cannot be collected while the raw pointer is still in use.
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Because this is an as-cast, an instance of a derived type also passes, and Equals
			// then compares it on these fields alone.
			TaskPerUserSettings taskPerUserSettings = obj as TaskPerUserSettings;
			if (taskPerUserSettings == null)
			{
				return false;
			}
			bool result;
			// The && short-circuits: with User bytes {1,2} against {1,2,3}, SequenceEqual fails on
			// length and Settings is never read.
			if (User.SequenceEqual(taskPerUserSettings.User) && Settings.Equals(taskPerUserSettings.Settings))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 1528980533u)]
	public partial class TaskSettings : EkaStruct, IUnknownStruct
	{
		internal unsafe traffic_processing.product_features.anti_banner.TaskSettings* NativePointer()
		{
			return (traffic_processing.product_features.anti_banner.TaskSettings*)GetNativeValue();
		}

		internal TaskSettings(IStructHolder holder)
			: base(holder, 1528980533u)
		{
		}

		internal unsafe TaskSettings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1528980533u)
		{
		}

		protected unsafe TaskSettings(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected TaskSettings(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		public unsafe IList<TaskPerUserSettings> UsersSettings
		{
			get
			{
				void* nativeValue = GetNativeValue();
				// Each element of this list is a TaskPerUserSettings, so comparing two lists runs
				// TaskPerUserSettings.Equals once for each pair of elements.
				IList<TaskPerUserSettings> result = new TaskPerUserSettingsList(new StructHolderFieldReference(m_holder, nativeValue));
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			TaskSettings taskSettings = obj as TaskSettings;
			if (taskSettings == null)
			{
				return false;
			}
			bool result;
			// Lists match only at equal length and with equal elements in the same order, and
			// DefaultUserSettings is compared only after that passes.
			if (UsersSettings.SequenceEqual(taskSettings.UsersSettings) && DefaultUserSettings.Equals(taskSettings.DefaultUserSettings))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 4015043928u)]
	public partial class LocalizedSubscriptionSettings : EkaStruct, IUnknownStruct
	{
		internal unsafe traffic_processing.product_features.anti_banner.LocalizedSubscriptionSettings* NativePointer()
		{
			return (traffic_processing.product_features.anti_banner.LocalizedSubscriptionSettings*)GetNativeValue();
		}

		internal LocalizedSubscriptionSettings(IStructHolder holder)
			: base(holder, 4015043928u)
		{
		}

		internal unsafe LocalizedSubscriptionSettings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 4015043928u)
		{
		}

		protected unsafe LocalizedSubscriptionSettings(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected LocalizedSubscriptionSettings(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		public unsafe string Name
		{
			get
			{
				// The characters are copied into a new managed string, so the value returned does
				// not change if the native buffer is later rewritten.
				string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			LocalizedSubscriptionSettings localizedSubscriptionSettings = obj as LocalizedSubscriptionSettings;
			if (localizedSubscriptionSettings == null)
			{
				return false;
			}
			bool result;
			// String == compares by ordinal value, not by reference, and the checks stop at the
			// first field that differs, in the order Name, Description, Id, Enabled.
			if (Name == localizedSubscriptionSettings.Name && Description == localizedSubscriptionSettings.Description && Id == localizedSubscriptionSettings.Id && Enabled == localizedSubscriptionSettings.Enabled)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 1517522443u)]
	public partial class LocalizedSubscriptionsSettings : EkaStruct, IUnknownStruct
	{
		internal unsafe traffic_processing.product_features.anti_banner.LocalizedSubscriptionsSettings* NativePointer()
		{
			return (traffic_processing.product_features.anti_banner.LocalizedSubscriptionsSettings*)GetNativeValue();
		}

		internal LocalizedSubscriptionsSettings(IStructHolder holder)
			: base(holder, 1517522443u)
		{
		}

		internal unsafe LocalizedSubscriptionsSettings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1517522443u)
		{
		}

		protected unsafe LocalizedSubscriptionsSettings(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected LocalizedSubscriptionsSettings(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		public unsafe IList<LocalizedSubscriptionSettings> RequiredSubscriptions
		{
			get
			{
				void* nativeValue = GetNativeValue();
				IList<LocalizedSubscriptionSettings> result = new LocalizedSubscriptionSettingsList(new StructHolderFieldReference(m_holder, nativeValue));
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			LocalizedSubscriptionsSettings localizedSubscriptionsSettings = obj as LocalizedSubscriptionsSettings;
			if (localizedSubscriptionsSettings == null)
			{
				return false;
			}
			bool result;
			// Each of the three lists must match in order: required subscriptions [A,B] against
			// [B,A] give false, even though they hold the same items.
			if (RequiredSubscriptions.SequenceEqual(localizedSubscriptionsSettings.RequiredSubscriptions) && ThematicSubscriptions.SequenceEqual(localizedSubscriptionsSettings.ThematicSubscriptions) && LanguageSubscriptions.SequenceEqual(localizedSubscriptionsSettings.LanguageSubscriptions))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
	[NativeStructInfo(Id = 1299446656u)]
	public partial class IgnoreUnsecureNetworkInfo : EkaStruct, IUnknownStruct
	{
		internal unsafe wifi_protection.IgnoreUnsecureNetworkInfo* NativePointer()
		{
			return (wifi_protection.IgnoreUnsecureNetworkInfo*)GetNativeValue();
		}

		internal IgnoreUnsecureNetworkInfo(IStructHolder holder)
			: base(holder, 1299446656u)
		{
		}

		internal unsafe IgnoreUnsecureNetworkInfo(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1299446656u)
		{
		}

		protected unsafe IgnoreUnsecureNetworkInfo(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected IgnoreUnsecureNetworkInfo(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		public unsafe string Ssid
		{
			get
			{
				// As with the other string fields, the SSID is copied out of the native character
				// buffer into a new managed string.
				string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			IgnoreUnsecureNetworkInfo ignoreUnsecureNetworkInfo = obj as IgnoreUnsecureNetworkInfo;
			if (ignoreUnsecureNetworkInfo == null)
			{
				return false;
			}
			bool result;
			// Two entries with the same Ssid are still unequal if their reason lists differ in
			// length, content or order.
			if (Ssid == ignoreUnsecureNetworkInfo.Ssid && IgnoreUnsecureNetworkReasons.SequenceEqual(ignoreUnsecureNetworkInfo.IgnoreUnsecureNetworkReasons))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}

	[NativeStructInfo(Id = 4038148631u)]
	public partial class TaskSettings : EkaStruct, IUnknownStruct
	{
		internal unsafe wifi_protection.TaskSettings* NativePointer()
		{
			return (wifi_protection.TaskSettings*)GetNativeValue();
		}

		internal TaskSettings(IStructHolder holder)
			: base(holder, 4038148631u)
		{
		}

		internal unsafe TaskSettings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 4038148631u)
		{
		}

		protected unsafe TaskSettings(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected TaskSettings(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		public unsafe bool KeepTrackOfInsecureTransferOfPassword
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true, so a stored value of 2 reads the same as 1.
				bool result = *(byte*)GetNativeValue() != 0;
				GC.KeepAlive(this);
				return result;
			}
			// The setter writes the bool straight into the native field, so the change is visible
			// to all wrappers over the same memory.
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)GetNativeValue() = value;
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			TaskSettings taskSettings = obj as TaskSettings;
			if (taskSettings == null)
			{
				return false;
			}
			bool result;
			// The boolean is compared first, so the four list comparisons run only when the flags
			// agree, and they stop at the first list that differs.
			if (KeepTrackOfInsecureTransferOfPassword == taskSettings.KeepTrackOfInsecureTransferOfPassword && NetworksSkipList.SequenceEqual(taskSettings.NetworksSkipList) && WebSitesSkipList.SequenceEqual(taskSettings.WebSitesSkipList) && GlobalIgnoreUnsecureNetworkReasons.SequenceEqual(taskSettings.GlobalIgnoreUnsecureNetworkReasons) && NetworksSkipListWithReasons.SequenceEqual(taskSettings.NetworksSkipListWithReasons))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
