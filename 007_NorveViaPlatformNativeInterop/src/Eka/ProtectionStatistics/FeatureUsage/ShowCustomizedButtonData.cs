/*
 * Exposes a native record that extends ProductWindowShownData with a read-only text field,
 * ButtonId, at offset 144. Equals compares the base part, which includes PreviousSessionId, and
 * then ButtonId.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 1234789544u)]
	public class ShowCustomizedButtonData : ProductWindowShownData, IUnknownStruct
	{
		public ShowCustomizedButtonData() { }

		/// <summary>
		/// Resolves to ProductWindowShownData's protected constructor, so this record's own Id,
		/// matching its NativeStructInfo attribute, reaches the base instead of the parent's Id.
		/// </summary>
		internal unsafe ShowCustomizedButtonData(IStructHolder owner, void* pointer) : base(owner, pointer, 1234789544u)
		{
		}

		internal unsafe protection_statistics.feature_usage.ShowCustomizedButtonData* v()
		{
			return (protection_statistics.feature_usage.ShowCustomizedButtonData*)m_holder.GetValue();
		}

		public unsafe string ButtonId
		{
			get
			{
				// There is no setter, so the value can only be read from the native record.
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 144)));
				GC.KeepAlive(this);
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
			else if (!(obj is ShowCustomizedButtonData showCustomizedButtonData))
			{
				result = false;
			}
			else
			{
				result = false;
				if (base.Equals(showCustomizedButtonData))
				{
					string text = showCustomizedButtonData.ButtonId;
					if (ButtonId == text)
					{
						result = true;
					}
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
