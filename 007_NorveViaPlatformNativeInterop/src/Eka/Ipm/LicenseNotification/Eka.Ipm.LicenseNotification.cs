/*
 * Wraps a native default license notification settings record built on CustomizableItem. It adds
 * one bool, Enable, stored as a byte at offset 36, right after the inherited fields. Equals
 * requires the inherited fields to match and then compares Enable.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification
{
	[NativeStructInfo(Id = 2274388624u)]
	public partial class DefaultNotificationSettings : CustomizableItem, IUnknownStruct
	{
		internal unsafe ipm.license_notification.DefaultNotificationSettings* v()
		{
			return (ipm.license_notification.DefaultNotificationSettings*)m_holder.GetValue();
		}

		public unsafe bool Enable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true, and the setter writes the bool back as a single
				// byte.
				bool result = *((byte*)m_holder.GetValue() + 36) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)m_holder.GetValue() + 36) = value;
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
			DefaultNotificationSettings defaultNotificationSettings = obj as DefaultNotificationSettings;
			if (defaultNotificationSettings == null)
			{
				return false;
			}
			bool result;
			// base.Equals runs first, so Enable is read only when the inherited fields already
			// match.
			if (base.Equals(defaultNotificationSettings) && Enable == defaultNotificationSettings.Enable)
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
