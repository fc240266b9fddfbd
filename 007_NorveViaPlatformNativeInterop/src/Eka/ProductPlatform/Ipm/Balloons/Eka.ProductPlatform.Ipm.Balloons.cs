/*
 * Wraps a native news balloon record. It holds three optional text fields in 32-byte slots at
 * bytes 0, 32 and 64, followed by a 32-bit unread count at 96. The text fields are read-only and
 * become new managed strings on each read, while the count can be set in place. Equals compares
 * title, message, ids text and count in that order and stops at the first difference.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons
{
	[NativeStructInfo(Id = 3182160328u)]
	public partial class NewsBalloon : EkaStruct, IUnknownStruct
	{
		internal NewsBalloon(IStructHolder holder)
			: base(holder, 3182160328u)
		{
		}

		internal unsafe NewsBalloon(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3182160328u)
		{
		}

		/// <summary>
		/// The protected constructors take the id from a derived type, so a subclass can reuse this
		/// layout under its own id. The internal ones always pass this type's id.
		/// </summary>
		protected unsafe NewsBalloon(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected NewsBalloon(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe product_platform.ipm.balloons.NewsBalloon* v()
		{
			return (product_platform.ipm.balloons.NewsBalloon*)m_holder.GetValue();
		}

		public unsafe string Title
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue()));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string Message
		{
			get
			{
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 32));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string UnreadNewsIds
		{
			get
			{
				// UnreadNewsIds comes back as one string, not as a list.
				string result = new string(ConvertExtensions.ConvertOptionalString((byte*)m_holder.GetValue() + 64));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe int UnreadNewsCount
		{
			get
			{
				// The signed count is read as-is with no range check, so a negative value in
				// native memory comes through unchanged.
				int result = *(int*)((byte*)m_holder.GetValue() + 96);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 96) = value;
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
			NewsBalloon newsBalloon = obj as NewsBalloon;
			if (newsBalloon == null)
			{
				return false;
			}
			bool result = false;
			string unreadNewsIds;
			string message;
			string title = newsBalloon.Title;
			if (Title == title)
			{
				message = newsBalloon.Message;
				if (Message == message)
				{
					unreadNewsIds = newsBalloon.UnreadNewsIds;
					if (UnreadNewsIds == unreadNewsIds && UnreadNewsCount == newsBalloon.UnreadNewsCount)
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
