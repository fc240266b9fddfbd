/*
 * Wraps the native mail traffic MCSettings record. Its first field is an antimalware
 * ProtectionSettings record. The getter wraps that field in place, and the setter passes another
 * wrapper's record to Module1.AssignAntimalwareProtectionSettings with this field as the target.
 * Equals compares the nested record and then six boolean flags.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Mailav
{
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1598623808)]
	public partial class MCSettings
		: NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// The fixed id matches the NativeStructInfo attribute. The protected forms let a subclass
		/// pass a different id.
		/// </summary>
		internal unsafe MCSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1598623808u) { }
		internal unsafe MCSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer) : base(owner, pointer, 1598623808u) { }
		protected unsafe MCSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id) { }
		protected MCSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
		unsafe internal traffic_processing.product_features.mailav.MCSettings * AsNativePointer()
		{
			unsafe { return (traffic_processing.product_features.mailav.MCSettings *)GetNativeValue(); }
		}
		/// <summary>
		/// This is the Antimalware.ProtectionSettings type, not the virtual keyboard type of the
		/// same name.
		/// </summary>
		public unsafe NorveVia.Platform.NativeInterop.Eka.Antimalware.ProtectionSettings ProtectionSettings
		{
			get
			{
				var returnValue = (traffic_processing.product_features.mailav.MCSettings *)GetNativeValue();
				// The whole record pointer is used as the nested record's address, so the
				// protection settings sit at offset zero. A new wrapper is created on each read.
				var returnValue2 = new NorveVia.Platform.NativeInterop.Eka.Antimalware.ProtectionSettings(m_holder, returnValue);
				GC.KeepAlive(this);
				return returnValue2;
			}
			set
			{
				// A null value throws NullReferenceException here, before native memory is
				// touched.
				var returnValue = value.NativeValue;
				// The destination is this record's start and the source is the value's native
				// record.
				Module1.AssignAntimalwareProtectionSettings((antimalware.ProtectionSettings*) GetNativeValue(), (antimalware.ProtectionSettings*) returnValue);
				GC.KeepAlive(this);
				// Keeps the source wrapper reachable until the native assignment has finished.
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Mailav.MCSettings;
			if (other == null)
				return false;
			bool returnValue;
			// && stops at the first mismatch, so the flags are read only while every earlier
			// comparison, starting with the nested ProtectionSettings, has matched.
			if (System.Object.Equals(ProtectionSettings, other.ProtectionSettings) && (CheckTrafficMonitorMessages == other.CheckTrafficMonitorMessages) && (CheckIncomingMessagesOnly == other.CheckIncomingMessagesOnly) && (CheckExternalPluginMessages == other.CheckExternalPluginMessages) && (SetOutlookPluginParams == other.SetOutlookPluginParams) && (WebMailSupport == other.WebMailSupport) && (EwsSupport == other.EwsSupport))
				returnValue = true;
			else
				returnValue = false;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}
	}
}
