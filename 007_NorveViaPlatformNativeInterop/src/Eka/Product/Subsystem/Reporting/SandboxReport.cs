/*
 * Wraps the native verdict structure and the sandbox's threats-detected and threats-not-detected
 * reports. VerdictInfo reads and writes its Danger field directly in native memory and treats the
 * stored signed 32-bit value as unsigned. Each report class adds a typed pointer cast and an
 * Equals that starts from its base class. The detected report derives from DetectObjectInfoReport
 * rather than ReportRecord and also compares engine and verdict details.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.NativeStructs.UnionOperations;
#pragma warning disable 108, 114, 1591
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	#region Classes
	
	[NativeStructInfo(Id = 3703252526)]
	public partial class VerdictInfo : EkaStruct, IUnknownStruct
	{
		internal VerdictInfo(IStructHolder holder) : base(holder, 3703252526)
		{
		}

		internal unsafe VerdictInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 3703252526)
		{
		}

		protected unsafe VerdictInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected VerdictInfo(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe product.subsystem.reporting.VerdictInfo* GetNativePointer() => (product.subsystem.reporting.VerdictInfo*)(GetNativeValue()
		);

		public unsafe uint Danger
		{
			get {
				// The native int is cast to uint in the default unchecked context, so a stored -1
				// reads back as 4294967295.
				var r = (uint)((*(int*)GetNativeValue()));
				System.GC.KeepAlive(this);
				return r;
			}

			// The reverse cast writes 4294967295 as -1, so any uint round-trips bit for bit
			// through the signed native field.
			set	
			{
				*(int*)GetNativeValue() = ((int)(value));
				System.GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as VerdictInfo;
			if (_obj == null)
				return false;
			// Danger is compared first, so a different danger level returns false before Status,
			// Type or Name are read.
			var equal = Danger == _obj.Danger && Status == _obj.Status && Type == _obj.Type && Name == _obj.Name;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 3303121748)]
	public partial class SandboxThreatsDetectedReport : DetectObjectInfoReport, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxThreatsDetectedReport* ToNativePointer() => (product.subsystem.reporting.SandboxThreatsDetectedReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxThreatsDetectedReport;
			if (_obj == null)
				return false;
			// A detected report is equal only when its base fields, the id, the DetectsJson text
			// and the nested object, engine and verdict values all agree, each nested value
			// checked through its own Equals.
			var equal = base.Equals(_obj) && MultitaskId == _obj.MultitaskId && DetectsJson == _obj.DetectsJson && ObjectInfo.Equals(_obj.ObjectInfo) && EngineInfo.Equals(_obj.EngineInfo) && VerdictInfo.Equals(_obj.VerdictInfo);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 2630415119)]
	public partial class SandboxThreatsNotDetectedReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxThreatsNotDetectedReport* ToNativePointer() => (product.subsystem.reporting.SandboxThreatsNotDetectedReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxThreatsNotDetectedReport;
			if (_obj == null)
				return false;
			// The not-detected report compares only the id and the object, because it has no
			// engine or verdict data to check.
			var equal = base.Equals(_obj) && MultitaskId == _obj.MultitaskId && ObjectInfo.Equals(_obj.ObjectInfo);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	#endregion
}
#region Unions
#pragma warning restore 108, 114, 1591
#endregion
