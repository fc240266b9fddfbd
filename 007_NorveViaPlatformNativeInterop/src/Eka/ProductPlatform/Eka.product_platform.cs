/*
 * Wraps a native trace-settings struct as a managed EkaStruct with a fixed type id, and overrides
 * Equals so that two settings match only when all six trace fields agree.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
	[Details.NativeStructInfo(Id = 0xf7da8efd)]
	public partial class TraceSettings : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal TraceSettings(Details.IStructHolder holder)
			: base(holder, 0xf7da8efd)
		{
		}

		internal unsafe TraceSettings(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0xf7da8efd)
		{
		}

		protected unsafe TraceSettings(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected TraceSettings(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe product_platform.TraceSettings* ToNativeTraceSettings()
		{
			return (product_platform.TraceSettings*)GetNativeValue();
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			TraceSettings traceSettings = obj as TraceSettings;
			if ((object)traceSettings == null)
			{
				return false;
			}
			// The comparison covers state, level, rotation file count, per-file and total size
			// limits in megabytes, and the trace root. Because the && chain short-circuits, later
			// getters are skipped once one field differs.
			bool result = ((TraceState == traceSettings.TraceState && TraceLevel == traceSettings.TraceLevel && MaxRotationFileCount == traceSettings.MaxRotationFileCount && MaxRotationFileSizeMb == traceSettings.MaxRotationFileSizeMb && TotalRotationSizeLimitMb == traceSettings.TotalRotationSizeLimitMb && TraceRoot == traceSettings.TraceRoot) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
}
