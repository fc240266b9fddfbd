using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	/// <summary>
	/// The restore destination step's statistics (id from the record's copy in the left-out
	/// FeatureUsageWrapper.cs): two texts, the folder choice and the conflict mode, in the order its
	/// Equals reads them. Offsets inferred as its siblings': 32-byte text slots at 96 and 128.
	/// </summary>
	[NativeStructInfo(Id = 223163446u)]
	public class SelectRestoreFolderWindowNextData : UiStatisticsDataWithId, IUnknownStruct
	{
		public unsafe string Folder
		{
			get
			{
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 96)));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 96), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe string ConflictResolving
		{
			get
			{
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 128)));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 128), value);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result = obj is SelectRestoreFolderWindowNextData other
				&& base.Equals(other) && Folder == other.Folder && ConflictResolving == other.ConflictResolving;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
