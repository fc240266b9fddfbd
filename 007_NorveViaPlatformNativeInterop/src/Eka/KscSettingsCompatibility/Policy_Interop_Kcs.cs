/*
 * Wraps native settings structures as managed classes whose properties read and write the memory
 * returned by GetNativeValue. Most classes pass an IStructHolder, an optional raw pointer and a
 * fixed numeric id to the EkaStruct base. Enum and integer properties dereference that pointer
 * directly. List properties wrap it in a StructHolderFieldReference bound to the same holder, and
 * nested-struct properties build a new wrapper over it with m_holder. Every Equals override
 * returns false for null or a non-matching type, then compares members in order and stops at the
 * first mismatch.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;


namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
	[NativeStructInfo(Id = 1022281660)]
	public partial class PolicyValue3ceec7bc : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// The id given to the base equals the Id in this class's NativeStructInfo attribute; keep
		/// the two identical when changing either.
		/// </summary>
		internal PolicyValue3ceec7bc(IStructHolder holder)
			: base(holder, 1022281660)
		{
		}
		/// <summary>
		/// Wraps a native struct that already exists at pointer, recording owner as the holder it
		/// belongs to.
		/// </summary>
		internal unsafe PolicyValue3ceec7bc(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1022281660)
		{
		}
		/// <summary>
		/// Lets a derived class pass its own id to the base in place of this class's fixed one.
		/// </summary>
		protected unsafe PolicyValue3ceec7bc(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected PolicyValue3ceec7bc(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Returns the same address as GetNativeValue, only retyped for native callers; nothing is
		/// read here.
		/// </summary>
		internal unsafe ksc_settings_compatibility.LargeBlock06* GetNetworkPacketRulesPointer()
		{
			return (ksc_settings_compatibility.LargeBlock06*)GetNativeValue();
		}
		public unsafe IList<Hips.NetworkPacketRule> Value
		{
			get
			{
				void* nativeValue = GetNativeValue();
				// Each read builds a new list wrapper from the holder and the native address, so
				// two reads never return the same object; compare the results by element, not by
				// reference.
				NetworkPacketRuleList result = new NetworkPacketRuleList(new StructHolderFieldReference(m_holder, nativeValue));
				// Keeps this wrapper reachable until the native address has been used, so the
				// collector cannot reclaim it while its pointer is still being handed on.
				GC.KeepAlive(this);
				return result;
			}
		}
		/// <summary>
		/// The result is marshalled as a one-byte bool for native callers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The as-cast also accepts subclasses; any other type yields null and the method
			// returns false.
			PolicyValue3ceec7bc policyValue3ceec7bc = obj as PolicyValue3ceec7bc;
			if (policyValue3ceec7bc == null)
			{
				return false;
			}
			bool result = false;
			// SequenceEqual compares element by element in order: rule lists [a, b] and [a, b]
			// match, while [a, b] against [b, a] or against [a] does not. Mandatory and Locked
			// must also match.
			if (Value.SequenceEqual(policyValue3ceec7bc.Value) && Mandatory == policyValue3ceec7bc.Mandatory && Locked == policyValue3ceec7bc.Locked)
			{
				result = true;
			}
			// Both objects stay reachable until every native read made while comparing has
			// finished.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}

	[NativeStructInfo(Id = 1143071574)]
	public partial class IpAddressWithMask : IpAddress, IUnknownStruct
	{
		/// <summary>
		/// Gives the native address of this struct retyped; the IpAddress part is compared through
		/// base.Equals below.
		/// </summary>
		internal unsafe ksc_settings_compatibility.IpAddressWithMask* ToNativeIpAddressPointer()
		{
			return (ksc_settings_compatibility.IpAddressWithMask*)GetNativeValue();
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			IpAddressWithMask ipAddressWithMask = obj as IpAddressWithMask;
			if (ipAddressWithMask == null)
			{
				return false;
			}
			bool result = false;
			// The base IpAddress comparison runs first, and because && short-circuits, Mask is
			// only read when the addresses already match.
			if (base.Equals(ipAddressWithMask) && Mask == ipAddressWithMask.Mask)
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[NativeStructInfo(Id = 653728768)]
	public partial class AvailableNetwork : EkaStruct, IUnknownStruct
	{
		internal AvailableNetwork(IStructHolder holder)
			: base(holder, 653728768)
		{
		}
		internal unsafe AvailableNetwork(IStructHolder owner, void* pointer)
			: base(owner, pointer, 653728768)
		{
		}
		protected unsafe AvailableNetwork(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected AvailableNetwork(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Same address as GetNativeValue, retyped; no memory is read.
		/// </summary>
		internal unsafe ksc_settings_compatibility.Hips.AvailableNetwork* GetAvailableNetworkPointer()
		{
			return (ksc_settings_compatibility.Hips.AvailableNetwork*)GetNativeValue();
		}
		public unsafe string Name
		{
			get
			{
				// The string(char*) constructor copies characters up to the first null character,
				// so a buffer holding 'L', 'A', 'N', 0 yields "LAN". Each read makes a new managed
				// string.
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
			AvailableNetwork availableNetwork = obj as AvailableNetwork;
			if (availableNetwork == null)
			{
				return false;
			}
			bool result = false;
			// Name uses ordinal string equality, so case differences count. Type and Address are
			// checked only when Name already matches.
			if (Name == availableNetwork.Name && Type == availableNetwork.Type && Address.Equals(availableNetwork.Address))
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
	[NativeStructInfo(Id = 526645094)]
	public partial class AvailableNetworkListPolicy : EkaStruct, IUnknownStruct
	{
		internal AvailableNetworkListPolicy(IStructHolder holder)
			: base(holder, 526645094)
		{
		}
		internal unsafe AvailableNetworkListPolicy(IStructHolder owner, void* pointer)
			: base(owner, pointer, 526645094)
		{
		}
		protected unsafe AvailableNetworkListPolicy(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected AvailableNetworkListPolicy(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Same address as GetNativeValue, retyped for native code.
		/// </summary>
		internal unsafe ksc_settings_compatibility.LargeBlock05* GetAvailableNetworksPointer()
		{
			return (ksc_settings_compatibility.LargeBlock05*)GetNativeValue();
		}
		public unsafe IList<Hips.AvailableNetwork> Value
		{
			get
			{
				void* nativeValue = GetNativeValue();
				// A new list wrapper tied to m_holder is created on each read, so results must be
				// compared by content.
				AvailableNetworkList result = new AvailableNetworkList(new StructHolderFieldReference(m_holder, nativeValue));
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
			AvailableNetworkListPolicy availableNetworkListPolicy = obj as AvailableNetworkListPolicy;
			if (availableNetworkListPolicy == null)
			{
				return false;
			}
			bool result = false;
			// The networks must match in count and order through SequenceEqual, and Mandatory and
			// Locked must also be equal.
			if (Value.SequenceEqual(availableNetworkListPolicy.Value) && Mandatory == availableNetworkListPolicy.Mandatory && Locked == availableNetworkListPolicy.Locked)
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[NativeStructInfo(Id = 4219581393)]
	public partial class FirewallSettings : EnabledSettings, IUnknownStruct
	{
		/// <summary>
		/// Returns this struct's native address as the firewall settings type; the enabled-state
		/// part is handled by the base class.
		/// </summary>
		internal unsafe ksc_settings_compatibility.Hips.FirewallSettings* NativePointer()
		{
			return (ksc_settings_compatibility.Hips.FirewallSettings*)GetNativeValue();
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			FirewallSettings firewallSettings = obj as FirewallSettings;
			if (firewallSettings == null)
			{
				return false;
			}
			bool result = false;
			// The base EnabledSettings comparison runs first, then the packet rules, available
			// networks and NotifyOnly policies, each through its own Equals. Evaluation stops at
			// the first mismatch.
			if (base.Equals(firewallSettings) && NetworkPacketRules.Equals(firewallSettings.NetworkPacketRules) && AvailableNetworks.Equals(firewallSettings.AvailableNetworks) && NotifyOnly.Equals(firewallSettings.NotifyOnly))
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}

	[NativeStructInfo(Id = 3482546389)]
	public partial class Settings : EkaStruct, IUnknownStruct
	{
		internal Settings(IStructHolder holder)
			: base(holder, 3482546389)
		{
		}
		internal unsafe Settings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3482546389)
		{
		}
		protected unsafe Settings(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected Settings(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Retypes GetNativeValue for native callers without reading memory.
		/// </summary>
		internal unsafe ksc_settings_compatibility.Hips.Settings* GetHipsSettingsPointer()
		{
			return (ksc_settings_compatibility.Hips.Settings*)GetNativeValue();
		}
		public unsafe HipsSettings Hips
		{
			get
			{
				// Builds a fresh HipsSettings wrapper on every read from this struct's native
				// address and the shared m_holder.
				ksc_settings_compatibility.Hips.HipsSettings* nativeValue = (ksc_settings_compatibility.Hips.HipsSettings*)GetNativeValue();
				HipsSettings result = new HipsSettings(m_holder, nativeValue);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Takes the native address of value and passes it to Module1.AssignHipsSettings
				// together with this struct's address, destination first and source second.
				void* nativeValue = value.NativeValue;
				Module1.AssignHipsSettings((ksc_settings_compatibility.Hips.HipsSettings*)GetNativeValue(), (ksc_settings_compatibility.Hips.HipsSettings*)nativeValue);
				GC.KeepAlive(this);
				// value must stay reachable until the native call has used its pointer, as must
				// this wrapper.
				GC.KeepAlive(value);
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
			Settings settings = obj as Settings;
			if (settings == null)
			{
				return false;
			}
			bool result = false;
			// Hips is checked before Firewall, and each side builds fresh wrappers, so equality
			// depends on their Equals overrides rather than on identity.
			if (Hips.Equals(settings.Hips) && Firewall.Equals(settings.Firewall))
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
	[NativeStructInfo(Id = 1677918235)]
	public partial class OperatingMode : EkaStruct, IUnknownStruct
	{
		internal OperatingMode(IStructHolder holder)
			: base(holder, 1677918235)
		{
		}
		internal unsafe OperatingMode(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1677918235)
		{
		}
		protected unsafe OperatingMode(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected OperatingMode(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Retypes GetNativeValue without reading memory.
		/// </summary>
		internal unsafe ksc_settings_compatibility.ApplicationSettings.OperatingMode* GetOperatingModePointer()
		{
			return (ksc_settings_compatibility.ApplicationSettings.OperatingMode*)GetNativeValue();
		}
		public unsafe PolicyValuea0fc73cf RunAtSystemStartup
		{
			get
			{
				// The policy wrapper is built over this struct's own base address and m_holder,
				// and a new one is created on every read.
				ksc_settings_compatibility.ApplicationSettings.OperatingMode* nativeValue = (ksc_settings_compatibility.ApplicationSettings.OperatingMode*)GetNativeValue();
				PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, nativeValue);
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
			OperatingMode operatingMode = obj as OperatingMode;
			if (operatingMode == null)
			{
				return false;
			}
			bool result = false;
			// All three policy members must match through their own Equals, in the order shown.
			// The comparison stops at the first difference.
			if (RunAtSystemStartup.Equals(operatingMode.RunAtSystemStartup) && EnableAdvancedDisinfection.Equals(operatingMode.EnableAdvancedDisinfection) && UseKscAsProxyForActivation.Equals(operatingMode.UseKscAsProxyForActivation))
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}

	[NativeStructInfo(Id = 2402119114)]
	public partial class SelfDefense : EkaStruct, IUnknownStruct
	{
		internal SelfDefense(IStructHolder holder)
			: base(holder, 2402119114)
		{
		}
		internal unsafe SelfDefense(IStructHolder owner, void* pointer)
			: base(owner, pointer, 2402119114)
		{
		}
		protected unsafe SelfDefense(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected SelfDefense(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Retypes GetNativeValue for native callers.
		/// </summary>
		internal unsafe ksc_settings_compatibility.ApplicationSettings.SelfDefense* GetSelfDefensePointer()
		{
			return (ksc_settings_compatibility.ApplicationSettings.SelfDefense*)GetNativeValue();
		}
		public unsafe PolicyValuea0fc73cf EnableSelfDefence
		{
			get
			{
				// Creates a new policy wrapper on each access, using this struct's native address
				// and the shared holder.
				ksc_settings_compatibility.ApplicationSettings.SelfDefense* nativeValue = (ksc_settings_compatibility.ApplicationSettings.SelfDefense*)GetNativeValue();
				PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, nativeValue);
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
			SelfDefense selfDefense = obj as SelfDefense;
			if (selfDefense == null)
			{
				return false;
			}
			bool result = false;
			// Four policy members are compared in turn, each through its own Equals, and any
			// mismatch ends the check with false.
			if (EnableSelfDefence.Equals(selfDefense.EnableSelfDefence) && EnableExternalManagement.Equals(selfDefense.EnableExternalManagement) && AllowAccessForRemoteAdminTools.Equals(selfDefense.AllowAccessForRemoteAdminTools) && UndefendSystemProcesses.Equals(selfDefense.UndefendSystemProcesses))
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}

	[NativeStructInfo(Id = 332691834)]
	public partial class Performance : EkaStruct, IUnknownStruct
	{
		internal Performance(IStructHolder holder)
			: base(holder, 332691834)
		{
		}
		internal unsafe Performance(IStructHolder owner, void* pointer)
			: base(owner, pointer, 332691834)
		{
		}
		protected unsafe Performance(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected Performance(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Retypes GetNativeValue without touching the memory behind it.
		/// </summary>
		internal unsafe ksc_settings_compatibility.ApplicationSettings.Performance* GetPerformancePointer()
		{
			return (ksc_settings_compatibility.ApplicationSettings.Performance*)GetNativeValue();
		}
		public unsafe PolicyValuea0fc73cf EnableBatterySafeMode
		{
			get
			{
				// Each read returns a fresh policy wrapper over this struct's address, bound to
				// m_holder.
				ksc_settings_compatibility.ApplicationSettings.Performance* nativeValue = (ksc_settings_compatibility.ApplicationSettings.Performance*)GetNativeValue();
				PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, nativeValue);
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
			Performance performance = obj as Performance;
			if (performance == null)
			{
				return false;
			}
			bool result = false;
			// Eight members are compared in the order listed, from EnableBatterySafeMode to
			// CpuUpperLimit. The first mismatch makes the result false without reading the rest.
			if (EnableBatterySafeMode.Equals(performance.EnableBatterySafeMode) && ConcedeResources.Equals(performance.ConcedeResources) && EnableGamingMode.Equals(performance.EnableGamingMode) && EnableWeakSettingsScan.Equals(performance.EnableWeakSettingsScan) && EnableHardDriveHealthScan.Equals(performance.EnableHardDriveHealthScan) && EnableDndMode.Equals(performance.EnableDndMode) && UseCpuLimitForScanningThreads.Equals(performance.UseCpuLimitForScanningThreads) && CpuUpperLimit.Equals(performance.CpuUpperLimit))
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
	[NativeStructInfo(Id = 707941684)]
	public partial class PolicyValue2a325534 : EkaStruct, IUnknownStruct
	{
		internal PolicyValue2a325534(IStructHolder holder)
			: base(holder, 707941684)
		{
		}
		internal unsafe PolicyValue2a325534(IStructHolder owner, void* pointer)
			: base(owner, pointer, 707941684)
		{
		}
		protected unsafe PolicyValue2a325534(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected PolicyValue2a325534(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Retypes GetNativeValue for native callers; no read happens.
		/// </summary>
		internal unsafe ksc_settings_compatibility.SmallBlock07* GetProxyAuthenticationModePointer()
		{
			return (ksc_settings_compatibility.SmallBlock07*)GetNativeValue();
		}
		public unsafe ApplicationSettings.ProxyAuthenticationMode Value
		{
			get
			{
				// Reads four bytes at the native address as an int and casts it to the enum
				// without a range check, so a stored 7 comes back as (ProxyAuthenticationMode)7
				// even if no member has that value.
				int result = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ProxyAuthenticationMode)result;
			}
			// Writes the enum's int value into the first four bytes at the native address, so
			// setting a member whose value is 2 stores the int 2.
			set
			{
				*(int*)GetNativeValue() = (int)value;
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
			PolicyValue2a325534 policyValue2a325534 = obj as PolicyValue2a325534;
			if (policyValue2a325534 == null)
			{
				return false;
			}
			bool result = false;
			// The enum values are compared numerically, and Mandatory and Locked must also agree.
			if (Value == policyValue2a325534.Value && Mandatory == policyValue2a325534.Mandatory && Locked == policyValue2a325534.Locked)
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}

	[NativeStructInfo(Id = 1471393197)]
	public partial class PolicyValue57b3adad : EkaStruct, IUnknownStruct
	{
		internal PolicyValue57b3adad(IStructHolder holder)
			: base(holder, 1471393197)
		{
		}
		internal unsafe PolicyValue57b3adad(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1471393197)
		{
		}
		protected unsafe PolicyValue57b3adad(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected PolicyValue57b3adad(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Retypes GetNativeValue; no memory is read.
		/// </summary>
		internal unsafe ksc_settings_compatibility.TinyBlock* GetUInt16Pointer()
		{
			return (ksc_settings_compatibility.TinyBlock*)GetNativeValue();
		}
		public unsafe ushort Value
		{
			get
			{
				// Reads exactly two bytes at the native address as an unsigned 16-bit value, range
				// 0 to 65535.
				ushort result = *(ushort*)GetNativeValue();
				GC.KeepAlive(this);
				return result;
			}
			// Overwrites the same two bytes; the ushort type rules out values outside 0 to 65535.
			set
			{
				*(ushort*)GetNativeValue() = value;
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
			PolicyValue57b3adad policyValue57b3adad = obj as PolicyValue57b3adad;
			if (policyValue57b3adad == null)
			{
				return false;
			}
			bool result = false;
			// Numeric equality of the ushort values plus matching Mandatory and Locked flags.
			if (Value == policyValue57b3adad.Value && Mandatory == policyValue57b3adad.Mandatory && Locked == policyValue57b3adad.Locked)
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}

	[NativeStructInfo(Id = 3944154276)]
	public partial class PolicyValueeb1704a4 : EkaStruct, IUnknownStruct
	{
		internal PolicyValueeb1704a4(IStructHolder holder)
			: base(holder, 3944154276)
		{
		}
		internal unsafe PolicyValueeb1704a4(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3944154276)
		{
		}
		protected unsafe PolicyValueeb1704a4(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected PolicyValueeb1704a4(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Retypes GetNativeValue for native callers.
		/// </summary>
		internal unsafe ksc_settings_compatibility.LargeBlock24* GetBytesPointer()
		{
			return (ksc_settings_compatibility.LargeBlock24*)GetNativeValue();
		}
		public unsafe IList<byte> Value
		{
			get
			{
				void* nativeValue = GetNativeValue();
				// A new byte-list wrapper bound to m_holder is built on each read, so compare
				// results by content.
				ByteVectorWrapper result = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, nativeValue));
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
			PolicyValueeb1704a4 policyValueeb1704a = obj as PolicyValueeb1704a4;
			if (policyValueeb1704a == null)
			{
				return false;
			}
			bool result = false;
			// Bytes are compared in order, so {1, 2} equals {1, 2} but not {1, 2, 3} or {2, 1};
			// Mandatory and Locked must also match.
			if (Value.SequenceEqual(policyValueeb1704a.Value) && Mandatory == policyValueeb1704a.Mandatory && Locked == policyValueeb1704a.Locked)
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}

	[NativeStructInfo(Id = 2681276325)]
	public partial class ProxyAuthenticationModeExPolicy : EkaStruct, IUnknownStruct
	{
		internal ProxyAuthenticationModeExPolicy(IStructHolder holder)
			: base(holder, 2681276325)
		{
		}
		internal unsafe ProxyAuthenticationModeExPolicy(IStructHolder owner, void* pointer)
			: base(owner, pointer, 2681276325)
		{
		}
		protected unsafe ProxyAuthenticationModeExPolicy(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		protected ProxyAuthenticationModeExPolicy(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		/// <summary>
		/// Retypes GetNativeValue without reading.
		/// </summary>
		internal unsafe ksc_settings_compatibility.SmallBlock08* GetProxyAuthenticationModeExPointer()
		{
			return (ksc_settings_compatibility.SmallBlock08*)GetNativeValue();
		}
		public unsafe ApplicationSettings.ProxyAuthenticationModeEx Value
		{
			get
			{
				// Four bytes are read as an int and cast straight to ProxyAuthenticationModeEx;
				// values outside the declared members pass through unchanged.
				int result = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ProxyAuthenticationModeEx)result;
			}
			// Stores the enum's int value into the first four bytes of the native struct.
			set
			{
				*(int*)GetNativeValue() = (int)value;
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
			ProxyAuthenticationModeExPolicy proxyAuthenticationModeExPolicy = obj as ProxyAuthenticationModeExPolicy;
			if (proxyAuthenticationModeExPolicy == null)
			{
				return false;
			}
			bool result = false;
			// Compares the enum numerically, then Mandatory and Locked, stopping at the first
			// difference.
			if (Value == proxyAuthenticationModeExPolicy.Value && Mandatory == proxyAuthenticationModeExPolicy.Mandatory && Locked == proxyAuthenticationModeExPolicy.Locked)
			{
				result = true;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
