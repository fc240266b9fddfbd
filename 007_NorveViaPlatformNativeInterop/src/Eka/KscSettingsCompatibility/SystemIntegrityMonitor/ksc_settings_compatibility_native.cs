/*
 * Managed wrappers over native settings structures for integrity monitoring, reporting, web-access
 * tests and component status; every property and Equals here reaches data through the pointer
 * GetNativeValue returns. Each class is built from a struct holder, or an owner plus a raw
 * pointer, and passes EkaStruct a fixed type id that matches its NativeStructInfo attribute.
 * AsNativePointer casts that pointer to the matching native layout for internal interop code.
 * Scalar properties read or write at that address, string properties copy text through the Module1
 * helpers, and list properties wrap the same address in a list object tied to m_holder. Equals
 * compares members one by one and recurses into nested structs and lists, while GC.KeepAlive keeps
 * each wrapper reachable until its raw pointer is no longer used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
	#region Структуры
	[NativeStructInfo(Id = 961931867U)]
	public partial class RegistryMonitoringObject : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Casts the untyped native value to the native RegistryMonitoringObject layout so interop
		/// code can reach its fields; this method does not call GC.KeepAlive, so the caller must
		/// keep this wrapper reachable while it uses the pointer.
		/// </summary>
		unsafe internal ksc_settings_compatibility.SystemIntegrityMonitor.RegistryMonitoringObject* AsNativePointer()
		{
			return (ksc_settings_compatibility.SystemIntegrityMonitor.RegistryMonitoringObject*)this.GetNativeValue();
		}
		/// <summary>
		/// Binds to a value supplied by holder and tags it with the same id given in the
		/// NativeStructInfo attribute above.
		/// </summary>
		internal RegistryMonitoringObject(IStructHolder holder) : base(holder, 961931867U)
		{
		}
		/// <summary>
		/// Wraps an existing native value at pointer, with owner as its holder; the type id is the
		/// same fixed constant.
		/// </summary>
		unsafe internal RegistryMonitoringObject(IStructHolder owner, void* pointer) : base(owner, pointer, 961931867U)
		{
		}
		/// <summary>
		/// The protected overloads let a subclass pass its own type id instead of this class's
		/// constant.
		/// </summary>
		unsafe protected RegistryMonitoringObject(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected RegistryMonitoringObject(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		public unsafe string Path
		{
			get
			{
				// Reads the native character buffer at the start of the native value into a new
				// managed string, so later changes to the native buffer do not alter a string
				// already returned.
				string result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue())));
				// Keeps this wrapper reachable until the native read above has finished, so the
				// pointer taken from it is still in use only while the object is alive.
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Written as FileMonitoringObject.Path writes its path.
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)this.GetNativeValue(), value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// True only when obj is a RegistryMonitoringObject or a subclass, since 'as' accepts
		/// derived types, and Path, ValueName, Recursive and ObjectType all match; null or any
		/// other type gives false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				RegistryMonitoringObject registryMonitoringObject = obj as RegistryMonitoringObject;
				bool flag;
				if (registryMonitoringObject == null)
				{
					result = false;
				}
				else
				{
					// String == is ordinal and case-sensitive, so paths that differ only in letter
					// case are unequal. The && chain stops at the first mismatch, so when Paths
					// differ, ValueName is never read.
					if (this.Path == registryMonitoringObject.Path && this.ValueName == registryMonitoringObject.ValueName && this.Recursive == registryMonitoringObject.Recursive && this.ObjectType == registryMonitoringObject.ObjectType)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					// These calls keep both wrappers reachable until every native read in the
					// comparison is done.
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}

	[NativeStructInfo(Id = 3788491585U)]
	public partial class RegistryModificationType : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Typed pointer to the native RegistryModificationType layout, with the same lifetime rule
		/// as the other AsNativePointer methods.
		/// </summary>
		unsafe internal ksc_settings_compatibility.SystemIntegrityMonitor.RegistryModificationType* AsNativePointer()
		{
			return (ksc_settings_compatibility.SystemIntegrityMonitor.RegistryModificationType*)this.GetNativeValue();
		}
		internal RegistryModificationType(IStructHolder holder) : base(holder, 3788491585U)
		{
		}
		unsafe internal RegistryModificationType(IStructHolder owner, void* pointer) : base(owner, pointer, 3788491585U)
		{
		}
		unsafe protected RegistryModificationType(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected RegistryModificationType(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		/// <summary>
		/// The flag is one byte: the getter treats any nonzero byte as true, so a stored 2 reads as
		/// true, and the setter writes a C# bool, which is also one byte.
		/// </summary>
		public unsafe bool KeyOrValueCreated
		{
			// Marks the returned bool as a one-byte value for marshalling, matching the single
			// byte read below.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool flag = *(byte*)this.GetNativeValue() != 0;
				GC.KeepAlive(this);
				return flag;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)this.GetNativeValue() = value;
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				RegistryModificationType registryModificationType = obj as RegistryModificationType;
				if (registryModificationType == null)
				{
					result = false;
				}
				else
				{
					bool flag;
					// All eight flags must match. Because each side is read through its property,
					// stored bytes 1 and 2 both read as true and count as equal.
					if (this.KeyOrValueCreated == registryModificationType.KeyOrValueCreated && this.ValueChanged == registryModificationType.ValueChanged && this.KeyOrValueDeleted == registryModificationType.KeyOrValueDeleted && this.KeySecurityChanged == registryModificationType.KeySecurityChanged && this.KeyMounted == registryModificationType.KeyMounted && this.KeyUnmounted == registryModificationType.KeyUnmounted && this.KeyReplaced == registryModificationType.KeyReplaced && this.KeyRestored == registryModificationType.KeyRestored)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	[NativeStructInfo(Id = 2625795485U)]
	public partial class RegistryMonitoringScope : EkaStruct, IUnknownStruct
	{
		unsafe internal ksc_settings_compatibility.SystemIntegrityMonitor.RegistryMonitoringScope* AsNativePointer()
		{
			return (ksc_settings_compatibility.SystemIntegrityMonitor.RegistryMonitoringScope*)this.GetNativeValue();
		}
		internal RegistryMonitoringScope(IStructHolder holder) : base(holder, 2625795485U)
		{
		}
		unsafe internal RegistryMonitoringScope(IStructHolder owner, void* pointer) : base(owner, pointer, 2625795485U)
		{
		}
		unsafe protected RegistryMonitoringScope(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected RegistryMonitoringScope(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		/// <summary>
		/// Each call builds a new RegistryMonitoringObjectList over the native value, so two calls
		/// return different objects; compare them with SequenceEqual, not by reference.
		/// </summary>
		public unsafe IList<RegistryMonitoringObject> Includes
		{
			get
			{
				void* nativeValue = this.GetNativeValue();
				// Passing m_holder with the pointer ties the list to the same holder as this
				// struct.
				RegistryMonitoringObjectList result = new RegistryMonitoringObjectList(new StructHolderFieldReference(this.m_holder, nativeValue));
				GC.KeepAlive(this);
				return result;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				RegistryMonitoringScope registryMonitoringScope = obj as RegistryMonitoringScope;
				if (registryMonitoringScope == null)
				{
					result = false;
				}
				else
				{
					bool flag;
					// SequenceEqual compares elements in order and needs equal lengths, so
					// includes [A, B] and [B, A] are unequal. The nested ObjectModificationType is
					// compared with its own Equals.
					if (this.Includes.SequenceEqual(registryMonitoringScope.Includes) && this.Excludes.SequenceEqual(registryMonitoringScope.Excludes) && this.TrustedPrincipals.SequenceEqual(registryMonitoringScope.TrustedPrincipals) && this.ObjectModificationType.Equals(registryMonitoringScope.ObjectModificationType))
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	[NativeStructInfo(Id = 1768049448U)]
	public partial class FileAndRegistryMonitorRule : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Typed pointer to the native rule layout for interop code; keep this wrapper reachable
		/// while it is used.
		/// </summary>
		unsafe internal ksc_settings_compatibility.SystemIntegrityMonitor.FileAndRegistryMonitorRule* AsNativePointer()
		{
			return (ksc_settings_compatibility.SystemIntegrityMonitor.FileAndRegistryMonitorRule*)this.GetNativeValue();
		}
		internal FileAndRegistryMonitorRule(IStructHolder holder) : base(holder, 1768049448U)
		{
		}
		unsafe internal FileAndRegistryMonitorRule(IStructHolder owner, void* pointer) : base(owner, pointer, 1768049448U)
		{
		}
		unsafe protected FileAndRegistryMonitorRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected FileAndRegistryMonitorRule(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		/// <summary>
		/// The rule id is native text at the start of the native value: the getter copies it out,
		/// and the setter writes value through WriteNativeText.
		/// </summary>
		public unsafe string Id
		{
			get
			{
				string result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue())));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)this.GetNativeValue(), value);
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				FileAndRegistryMonitorRule fileAndRegistryMonitorRule = obj as FileAndRegistryMonitorRule;
				if (fileAndRegistryMonitorRule == null)
				{
					result = false;
				}
				else
				{
					bool flag;
					// Because && short-circuits, a mismatch in Id, Name, Enabled, Severity or
					// DenyOperations ends the check before the nested scope comparisons, whose
					// Equals walk lists as RegistryMonitoringScope.Equals does.
					if (this.Id == fileAndRegistryMonitorRule.Id && this.Name == fileAndRegistryMonitorRule.Name && this.Enabled == fileAndRegistryMonitorRule.Enabled && this.Severity == fileAndRegistryMonitorRule.Severity && this.DenyOperations == fileAndRegistryMonitorRule.DenyOperations && this.FileMonitoringScope.Equals(fileAndRegistryMonitorRule.FileMonitoringScope) && this.RegistryMonitoringScope.Equals(fileAndRegistryMonitorRule.RegistryMonitoringScope))
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	#endregion
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	#region Структуры
	[NativeStructInfo(Id = 1407662779U)]
	public partial class NotificationSettings : EkaStruct, IUnknownStruct
	{
		unsafe internal product.subsystem.reporting.NotificationSettings* AsNativePointer()
		{
			return (product.subsystem.reporting.NotificationSettings*)this.GetNativeValue();
		}
		internal NotificationSettings(IStructHolder holder) : base(holder, 1407662779U)
		{
		}
		unsafe internal NotificationSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 1407662779U)
		{
		}
		unsafe protected NotificationSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected NotificationSettings(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		/// <summary>
		/// Same one-byte rule as the other flags: any nonzero native byte reads as true.
		/// </summary>
		public unsafe bool SaveToLocalLog
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool flag = *(byte*)this.GetNativeValue() != 0;
				GC.KeepAlive(this);
				return flag;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)this.GetNativeValue() = value;
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				NotificationSettings notificationSettings = obj as NotificationSettings;
				if (notificationSettings == null)
				{
					result = false;
				}
				else
				{
					bool flag;
					// All nine members, from SaveToLocalLog through Priority, must match; the
					// first mismatch ends the check.
					if (this.SaveToLocalLog == notificationSettings.SaveToLocalLog && this.SaveToWindowsEventLog == notificationSettings.SaveToWindowsEventLog && this.ShowBalloon == notificationSettings.ShowBalloon && this.SendEmail == notificationSettings.SendEmail && this.SendKsc == notificationSettings.SendKsc && this.SendSyslog == notificationSettings.SendSyslog && this.SendTerminalService == notificationSettings.SendTerminalService && this.RunProcess == notificationSettings.RunProcess && this.Priority == notificationSettings.Priority)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	[NativeStructInfo(Id = 3987373669U)]
	public partial class ComponentNotificationSettings : EkaStruct, IUnknownStruct
	{
		unsafe internal product.subsystem.reporting.ComponentNotificationSettings* AsNativePointer()
		{
			return (product.subsystem.reporting.ComponentNotificationSettings*)this.GetNativeValue();
		}
		internal ComponentNotificationSettings(IStructHolder holder) : base(holder, 3987373669U)
		{
		}
		unsafe internal ComponentNotificationSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3987373669U)
		{
		}
		unsafe protected ComponentNotificationSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected ComponentNotificationSettings(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		/// <summary>
		/// The unsigned id is stored as a 32-bit int, and in an unchecked context the casts only
		/// reinterpret bits, so 4294967295 is stored as -1 and reads back as 4294967295.
		/// </summary>
		public unsafe uint ComponentId
		{
			get
			{
				int result = *(int*)this.GetNativeValue();
				GC.KeepAlive(this);
				return (uint)result;
			}
			set
			{
				*(int*)this.GetNativeValue() = (int)value;
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Like the other Equals methods, except that ComponentId is read straight from native
		/// memory instead of through its property.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				ComponentNotificationSettings componentNotificationSettings = obj as ComponentNotificationSettings;
				if (componentNotificationSettings == null)
				{
					result = false;
				}
				else
				{
					// Reads ComponentId from the start of both native values as ints; equal bit
					// patterns mean equal uint values, so this gives the same result as comparing
					// the property.
					int num = *(int*)this.GetNativeValue();
					GC.KeepAlive(this);
					int num2 = (int)(*(int*)componentNotificationSettings.GetNativeValue());
					// Keeps the other wrapper reachable right after its raw value is read.
					GC.KeepAlive(componentNotificationSettings);
					bool flag;
					// After the id, EventId and Severity are compared, then the nested
					// Notifications by its own Equals.
					if (num == num2 && this.EventId == componentNotificationSettings.EventId && this.Severity == componentNotificationSettings.Severity && this.Notifications.Equals(componentNotificationSettings.Notifications))
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	[NativeStructInfo(Id = 4005255687U)]
	public partial class LimitCheck : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Typed pointer to the native LimitCheck layout for interop code.
		/// </summary>
		unsafe internal product.subsystem.reporting.LimitCheck* AsNativePointer()
		{
			return (product.subsystem.reporting.LimitCheck*)this.GetNativeValue();
		}
		internal LimitCheck(IStructHolder holder) : base(holder, 4005255687U)
		{
		}
		unsafe internal LimitCheck(IStructHolder owner, void* pointer) : base(owner, pointer, 4005255687U)
		{
		}
		unsafe protected LimitCheck(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected LimitCheck(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		/// <summary>
		/// The on/off switch is stored as one byte; any nonzero value reads as true.
		/// </summary>
		public unsafe bool IsOn
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool flag = *(byte*)this.GetNativeValue() != 0;
				GC.KeepAlive(this);
				return flag;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)this.GetNativeValue() = value;
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				LimitCheck limitCheck = obj as LimitCheck;
				if (limitCheck == null)
				{
					result = false;
				}
				else
				{
					bool flag;
					// Limit is compared even when IsOn is false, so two disabled checks with
					// different limits are unequal.
					if (this.IsOn == limitCheck.IsOn && this.Limit == limitCheck.Limit)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	[NativeStructInfo(Id = 1529373288U)]
	public partial class ReportQueueSettings : EkaStruct, IUnknownStruct
	{
		unsafe internal product.subsystem.reporting.ReportQueueSettings* AsNativePointer()
		{
			return (product.subsystem.reporting.ReportQueueSettings*)this.GetNativeValue();
		}
		internal ReportQueueSettings(IStructHolder holder) : base(holder, 1529373288U)
		{
		}
		unsafe internal ReportQueueSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 1529373288U)
		{
		}
		unsafe protected ReportQueueSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected ReportQueueSettings(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		/// <summary>
		/// Stored as a 32-bit int at the start of the native value; the casts reinterpret bits, as
		/// with ComponentId.
		/// </summary>
		public unsafe uint MaxSize
		{
			get
			{
				int result = *(int*)this.GetNativeValue();
				GC.KeepAlive(this);
				return (uint)result;
			}
			set
			{
				*(int*)this.GetNativeValue() = (int)value;
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				ReportQueueSettings reportQueueSettings = obj as ReportQueueSettings;
				if (reportQueueSettings == null)
				{
					result = false;
				}
				else
				{
					bool flag;
					// Equal only when MaxSize, StartDelay and PushStrategy all match.
					if (this.MaxSize == reportQueueSettings.MaxSize && this.StartDelay == reportQueueSettings.StartDelay && this.PushStrategy == reportQueueSettings.PushStrategy)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	[NativeStructInfo(Id = 3991257049U)]
	public partial class ReportServiceSettings : EkaStruct, IUnknownStruct
	{
		unsafe internal product.subsystem.reporting.ReportServiceSettings* AsNativePointer()
		{
			return (product.subsystem.reporting.ReportServiceSettings*)this.GetNativeValue();
		}
		internal ReportServiceSettings(IStructHolder holder) : base(holder, 3991257049U)
		{
		}
		unsafe internal ReportServiceSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3991257049U)
		{
		}
		unsafe protected ReportServiceSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected ReportServiceSettings(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		/// <summary>
		/// The enum is cast from a raw int with no range check, so a native value outside the
		/// defined PresetType members comes back as an undefined enum value instead of failing.
		/// </summary>
		public unsafe PresetType PresetType
		{
			get
			{
				int result = *(int*)this.GetNativeValue();
				GC.KeepAlive(this);
				return (PresetType)result;
			}
			set
			{
				*(int*)this.GetNativeValue() = (int)value;
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				ReportServiceSettings reportServiceSettings = obj as ReportServiceSettings;
				if (reportServiceSettings == null)
				{
					result = false;
				}
				else
				{
					bool flag;
					// ComponentNotifications compares in order, so the same per-component entries
					// stored in a different order make two settings unequal. SizeLimit, StoreLimit
					// and QueueSettings use their own Equals.
					if (this.PresetType == reportServiceSettings.PresetType && this.ComponentNotifications.SequenceEqual(reportServiceSettings.ComponentNotifications) && this.SizeLimit.Equals(reportServiceSettings.SizeLimit) && this.StoreLimit.Equals(reportServiceSettings.StoreLimit) && this.QueueSettings.Equals(reportServiceSettings.QueueSettings) && this.EnableNotifications == reportServiceSettings.EnableNotifications)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	#endregion
}
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess
{
	#region Структуры
	[NativeStructInfo(Id = 1156073572U)]
	public partial class Input : EkaStruct, IUnknownStruct
	{
		unsafe internal traffic_processing.product_features.wc.test_access.Input* AsNativePointer()
		{
			return (traffic_processing.product_features.wc.test_access.Input*)this.GetNativeValue();
		}
		internal Input(IStructHolder holder) : base(holder, 1156073572U)
		{
		}
		unsafe internal Input(IStructHolder owner, void* pointer) : base(owner, pointer, 1156073572U)
		{
		}
		unsafe protected Input(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected Input(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		/// <summary>
		/// Url has only a getter here, and each read copies the native text into a new string.
		/// </summary>
		public unsafe string Url
		{
			get
			{
				string result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)this.GetNativeValue())));
				GC.KeepAlive(this);
				return result;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				Input input = obj as Input;
				if (input == null)
				{
					result = false;
				}
				else
				{
					bool flag;
					// Every member is compared, including DayOfWeek and Hour when UseTime is false
					// and the category lists when UseCategories is false, so inputs that differ
					// only in those fields are unequal. Category lists compare in order.
					if (this.Url == input.Url && this.Principal == input.Principal && this.UseCategories == input.UseCategories && this.ContentCategories.SequenceEqual(input.ContentCategories) && this.FormatCategories.SequenceEqual(input.FormatCategories) && this.UseTime == input.UseTime && this.DayOfWeek == input.DayOfWeek && this.Hour == input.Hour)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	[NativeStructInfo(Id = 989898550U)]
	public partial class AppliedRule : EkaStruct, IUnknownStruct
	{
		unsafe internal traffic_processing.product_features.wc.test_access.AppliedRule* AsNativePointer()
		{
			return (traffic_processing.product_features.wc.test_access.AppliedRule*)this.GetNativeValue();
		}
		internal AppliedRule(IStructHolder holder) : base(holder, 989898550U)
		{
		}
		unsafe internal AppliedRule(IStructHolder owner, void* pointer) : base(owner, pointer, 989898550U)
		{
		}
		unsafe protected AppliedRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected AppliedRule(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				AppliedRule appliedRule = obj as AppliedRule;
				if (appliedRule == null)
				{
					result = false;
				}
				else
				{
					bool flag;
					// Equality depends only on Action and RuleName.
					if (this.Action == appliedRule.Action && this.RuleName == appliedRule.RuleName)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	/// <summary>
	/// Output is not partial, so this declaration holds all of its members: the constructors,
	/// AsNativePointer, AppliedRules and Equals.
	/// </summary>
	[NativeStructInfo(Id = 2653566674U)]
	public class Output : EkaStruct, IUnknownStruct
	{
		unsafe internal traffic_processing.product_features.wc.test_access.Output* AsNativePointer()
		{
			return (traffic_processing.product_features.wc.test_access.Output*)this.GetNativeValue();
		}
		internal Output(IStructHolder holder) : base(holder, 2653566674U)
		{
		}
		unsafe internal Output(IStructHolder owner, void* pointer) : base(owner, pointer, 2653566674U)
		{
		}
		unsafe protected Output(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected Output(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		/// <summary>
		/// Each call wraps the native value in a new AppliedRuleList tied to m_holder.
		/// </summary>
		public unsafe IList<AppliedRule> AppliedRules
		{
			get
			{
				void* nativeValue = this.GetNativeValue();
				AppliedRuleList result = new AppliedRuleList(new StructHolderFieldReference(this.m_holder, nativeValue));
				GC.KeepAlive(this);
				return result;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				Output output = obj as Output;
				if (output == null)
				{
					result = false;
				}
				else
				{
					// The other list is fetched first, then this one. SequenceEqual returns true
					// for two empty lists, so two outputs with no applied rules are equal.
					IList<AppliedRule> appliedRules = output.AppliedRules;
					bool flag = this.AppliedRules.SequenceEqual(appliedRules);
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	#endregion
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider
{
	#region Структуры
	[NativeStructInfo(Id = 3977285580U)]
	public partial class ComponentStatus : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Typed pointer to the native ComponentStatus layout; keep this wrapper reachable while it
		/// is used.
		/// </summary>
		unsafe internal product.facade.component_status_provider.ComponentStatus* AsNativePointer()
		{
			return (product.facade.component_status_provider.ComponentStatus*)this.GetNativeValue();
		}
		internal ComponentStatus(IStructHolder holder) : base(holder, 3977285580U)
		{
		}
		unsafe internal ComponentStatus(IStructHolder owner, void* pointer) : base(owner, pointer, 3977285580U)
		{
		}
		unsafe protected ComponentStatus(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}
		protected ComponentStatus(IStructHolder holder, uint id) : base(holder, id)
		{
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				ComponentStatus componentStatus = obj as ComponentStatus;
				if (componentStatus == null)
				{
					result = false;
				}
				else
				{
					bool flag;
					// Equality depends only on Status, BlockReasons and AvailabilityData, and it
					// stops at the first of them that differs.
					if (this.Status == componentStatus.Status && this.BlockReasons == componentStatus.BlockReasons && this.AvailabilityData == componentStatus.AvailabilityData)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
	#endregion
}
