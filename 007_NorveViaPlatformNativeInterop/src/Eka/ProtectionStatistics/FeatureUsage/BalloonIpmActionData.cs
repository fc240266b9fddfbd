/*
 * Exposes a native record, reached through m_holder.GetValue(), as two text properties at fixed
 * byte offsets past the UiStatisticsIpmData layout. Getters build a new managed string from what
 * Module1.aavj returns for the field address. Setters pass that address and the value to
 * Module1.WriteNativeText. Equals builds on the base comparison and then compares both texts.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 2811307517u)]
	public class BalloonIpmActionData : UiStatisticsIpmData, IUnknownStruct
	{
		public BalloonIpmActionData() { }

		/// <summary>
		/// Forwards owner and pointer to the base with the same Id as the NativeStructInfo
		/// attribute.
		/// </summary>
		internal unsafe BalloonIpmActionData(IStructHolder owner, void* pointer) : base(owner, pointer, 2811307517u)
		{
		}

		internal unsafe protection_statistics.feature_usage.BalloonIpmActionData* v()
		{
			return (protection_statistics.feature_usage.BalloonIpmActionData*)m_holder.GetValue();
		}

		public unsafe string Action
		{
			get
			{
				// Action starts at offset 112 and Severity at 144, so each text field spans 32
				// bytes of the native layout.
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 112)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// The IPM balloon's view model fills the record it sends with the action event.
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 112), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe string Severity
		{
			get
			{
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 144)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// The IPM balloon's view model fills the record it sends with the action event.
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 144), value);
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
			else if (!(obj is BalloonIpmActionData balloonIpmActionData))
			{
				result = false;
			}
			else
			{
				result = false;
				// The type test also accepts subclasses. Base fields are checked first, and the
				// strings are compared only if those match, so a base mismatch skips both native
				// reads.
				if (base.Equals(balloonIpmActionData))
				{
					string text = balloonIpmActionData.Action;
					if (Action == text)
					{
						text = balloonIpmActionData.Severity;
						if (Severity == text)
						{
							result = true;
						}
					}
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
