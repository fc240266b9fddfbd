using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Structs {
	/// <summary>
	/// Settings of PC task "Keyboard authorization" (Microsoft On-Screen Keyboard, PrPeripheralControl concept)
	/// </summary>
	[NativeStructInfo(Id = 0x65186738, Size = 80)]
	public class KeyboardAuthorizationTaskSettings : TaskSettings {
		/// <summary>
		/// Indicates whether the task should start the "On-Screen Keyboard.exe" process and allow to attempt to authorize the USB device using any certain PC service logged in to OS
		/// </summary>
		public virtual bool enableVirtualKeyboard {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				// Unlike most bools in these files, this field uses a 1-byte slot. The next field
				// is still placed at 68 for 4-byte alignment.
				var __retval = prague_struct_get_bool(this.Holder, 64, 1, 0);
				GC.KeepAlive(this);
				return __retval;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				prague_struct_set_bool(value, this.Holder, 64, 1);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// If "On-Screen Keyboard.exe" process is able to interoperate with the OS then the task allows to attempt to authorize the USB device using an empty password string until the device is authorized or the maximum count of attempts is reached. When enableVirtualKeyboard is true maximum attempts count will be overwritten by the value usbDeviceAuthorizationMaxAttempts of parent task
		/// </summary>
		public virtual uint usbDeviceAuthorizationMaxAttempts {
			get {
				// Per the summary, when enableVirtualKeyboard is true this value is replaced by
				// the parent task's value, so setting it here alone may have no effect.
				var __retval = prague_struct_get_uint32(this.Holder, 68, 4, 1);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 68, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// If "On-Screen Keyboard.exe" process is able to interoperate with the OS then the task allows to attempt to authorize the USB device using an empty password string until the device is authorized or the period of time (in milliseconds) between the first and the last attempts exceeds the timeout value. When enableVirtualKeyboard is true attempts timeout will be overwritten by the value usbDeviceAuthorizationTimeout of parent task
		/// </summary>
		public virtual uint usbDeviceAuthorizationTimeout {
			get {
				// The timeout is measured in milliseconds between the first and the last attempt.
				var __retval = prague_struct_get_uint32(this.Holder, 72, 4, 2);
				GC.KeepAlive(this);
				return __retval;
			}
			set {
				prague_struct_set_uint32(value, this.Holder, 72, 4);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Indicates whether the task should activate the virtual barcode reader, instantiate and keep active the "KeyboardAuthorizationHelper.dll" plugin (for Secret Net LSP PC service, only) until UpdateParams is called with parameters values that totally disable any usage of the "KeyboardAuthorizationHelper.dll" plugin
		/// </summary>
		public virtual bool enableBarcodeAuthorization {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				// This is another 1-byte bool at offset 76. The 80-byte Size leaves 3 padding
				// bytes after it.
				var __retval = prague_struct_get_bool(this.Holder, 76, 1, 3);
				GC.KeepAlive(this);
				return __retval;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				prague_struct_set_bool(value, this.Holder, 76, 1);
				GC.KeepAlive(this);
			}
		}
	}
} //namespace
