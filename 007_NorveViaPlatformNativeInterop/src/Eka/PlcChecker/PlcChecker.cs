/*
 * Wraps a native activity report struct so managed code can read and write its counters directly
 * through the native pointer. Each property accesses memory at a fixed offset from the base's
 * native value, then calls GC.KeepAlive so the wrapper stays reachable until the access finishes.
 * Equality compares every counter by value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=3993817238u)]
	public partial class Report : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal Report(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3993817238u) { }
		internal unsafe Report(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3993817238u) { }
		/// <summary>
		/// Subclasses supply their own id in place of the fixed one.
		/// </summary>
		protected unsafe Report(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Report(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe product.kart.activity_report.Report* NativePointer()
		{
			return (product.kart.activity_report.Report*)GetNativeValue();
		}

		public unsafe UInt32 ScannedProcesses
		{
			get {
				// The first four bytes are read as Int32 and reinterpreted as unsigned, so a
				// stored -1 reads back as 4294967295.
				var rVal = (UInt32)*(((Int32*)GetNativeValue())+0);
				global::System.GC.KeepAlive(this);
				return rVal;
			}
			// Values above Int32.MaxValue become negative Int32 values but keep their bits, so a
			// later read returns the same number.
			set {
				*(((Int32*)GetNativeValue())+0) = (Int32)value;
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The bool result is marshalled as a single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ActivityReport.Report;
			if (rhs == null)
				return false;
			// Two wrappers over different native memory are equal when all counters match.
			var res = ScannedProcesses == rhs.ScannedProcesses
				&& ScannedFiles == rhs.ScannedFiles
				&& BlockedApps == rhs.BlockedApps
				&& BlockedNetworkSessions == rhs.BlockedNetworkSessions
				&& LocalThreats == rhs.LocalThreats
				&& RemoteThreats == rhs.RemoteThreats
				&& RolledBackFiles == rhs.RolledBackFiles
				&& RemoteRolledBackFiles == rhs.RemoteRolledBackFiles
				&& ScannedFilesVulnScan == rhs.ScannedFilesVulnScan
				&& VulnScanThreats == rhs.VulnScanThreats
				&& MalwareScanThreats == rhs.MalwareScanThreats;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
}
