/*
 * Exposes a native record extending UiStatisticsIpmData with PreviousSessionId, a text field at
 * offset 112. It serves as the base for the other window-shown records in this document, whose own
 * fields start at 144, which is 112 plus 32. Equals compares the base part and then the session
 * text.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 711907958u)]
	public partial class ProductWindowShownData : UiStatisticsIpmData, IUnknownStruct
	{
		public ProductWindowShownData() { }

		internal unsafe ProductWindowShownData(IStructHolder owner, void* pointer) : base(owner, pointer, 711907958u)
		{
		}

		/// <summary>
		/// Lets subclasses pass their own Id instead of 711907958u; ShowCustomizedButtonData calls
		/// it with 1234789544u.
		/// </summary>
		protected unsafe ProductWindowShownData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		internal unsafe protection_statistics.feature_usage.ProductWindowShownData* v()
		{
			return (protection_statistics.feature_usage.ProductWindowShownData*)m_holder.GetValue();
		}

		public unsafe string PreviousSessionId
		{
			get
			{
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 112)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 112), value);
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
			else if (!(obj is ProductWindowShownData productWindowShownData))
			{
				result = false;
			}
			else
			{
				result = false;
				// The type test accepts subclasses too, and only the base fields and
				// PreviousSessionId are compared here.
				if (base.Equals(productWindowShownData))
				{
					string text = productWindowShownData.PreviousSessionId;
					if (PreviousSessionId == text)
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
