/*
 * Adds two button types on top of Button. MoreButton has its own v() and an Equals that checks the
 * inherited button fields and then Color. TryTierButton adds a 32-bit TierId at byte 100. Each
 * Equals rejects null and other types before comparing, and keeps both wrappers alive until the
 * comparison ends.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
	[NativeStructInfo(Id = 4056142284u)]
	public partial class MoreButton : Button, IUnknownStruct
	{
		internal unsafe ipm.MoreButton* v()
		{
			return (ipm.MoreButton*)m_holder.GetValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			MoreButton moreButton = obj as MoreButton;
			if (moreButton == null)
			{
				return false;
			}
			bool result;
			if (base.Equals(moreButton) && Color == moreButton.Color)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
	[NativeStructInfo(Id = 3666058122u)]
	public partial class TryTierButton : Button, IUnknownStruct
	{
		internal unsafe ipm.TryTierButton* v()
		{
			return (ipm.TryTierButton*)m_holder.GetValue();
		}

		public unsafe int TierId
		{
			get
			{
				// TierId starts at byte 100, so the inherited Button fields occupy the bytes
				// before it.
				int result = *(int*)((byte*)m_holder.GetValue() + 100);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 100) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			TryTierButton tryTierButton = obj as TryTierButton;
			if (tryTierButton == null)
			{
				return false;
			}
			bool result;
			// base.Equals runs first and && stops on a mismatch, so TierId is read only for
			// buttons whose base fields match.
			if (base.Equals(tryTierButton) && TierId == tryTierButton.TierId)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
