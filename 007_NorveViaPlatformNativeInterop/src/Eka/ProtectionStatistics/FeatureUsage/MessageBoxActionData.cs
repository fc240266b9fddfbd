/*
 * Exposes a native record extending UiStatisticsIpmData with two text fields, ContentType at
 * offset 112 and Action at 144. Getters build a new string from what Module1.aavj returns for the
 * field address. Setters pass that address and the value to Module1.WriteNativeText. Equals checks
 * the base part first, then ContentType, then Action.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 3720261248u)]
	public partial class MessageBoxActionData : UiStatisticsIpmData, IUnknownStruct
	{
		public MessageBoxActionData() { }

		/// <summary>
		/// Forwards owner and pointer to the base with the same Id as the NativeStructInfo
		/// attribute.
		/// </summary>
		internal unsafe MessageBoxActionData(IStructHolder owner, void* pointer) : base(owner, pointer, 3720261248u)
		{
		}

		internal unsafe protection_statistics.feature_usage.MessageBoxActionData* v()
		{
			return (protection_statistics.feature_usage.MessageBoxActionData*)m_holder.GetValue();
		}

		public unsafe string ContentType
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

		public unsafe string Action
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
			else if (!(obj is MessageBoxActionData messageBoxActionData))
			{
				result = false;
			}
			else
			{
				result = false;
				// A derived instance passes the type test too, and only the base fields,
				// ContentType and Action are compared.
				if (base.Equals(messageBoxActionData))
				{
					string text = messageBoxActionData.ContentType;
					if (ContentType == text)
					{
						text = messageBoxActionData.Action;
						if (Action == text)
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
