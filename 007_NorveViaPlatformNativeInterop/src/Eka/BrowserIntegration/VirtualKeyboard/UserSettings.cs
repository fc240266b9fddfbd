/*
 * Wraps the native virtual keyboard UserSettings record. UserId reads and writes a character
 * buffer at the record start. Equals compares UserId and then ServiceSettings, the latter by
 * content through ServiceSettings.Equals.
 */
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 295723886)]
	public partial class UserSettings 
		: NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// The fixed id must match the NativeStructInfo attribute. The protected forms let a
		/// subclass pass its own id.
		/// </summary>
		internal unsafe UserSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 295723886u) { }
		internal unsafe UserSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer) : base(owner, pointer, 295723886u) { }
		protected unsafe UserSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id) { }
		protected UserSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
		unsafe internal browser_integration.virtual_keyboard.UserSettings * AsNativePointer()
		{
			unsafe { return (browser_integration.virtual_keyboard.UserSettings *)GetNativeValue(); }
		}
		public unsafe string UserId
		{
			get
			{
				// The user id is read from the start of the record; each read builds a new string.
				var returnValue = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer *)(GetNativeValue())));
				// Keeps this wrapper reachable until the characters have been copied out of native
				// memory.
				GC.KeepAlive(this);
				return returnValue;
			}
			set
			{
				// Writes through Module1.WriteNativeChars into the buffer at the record start, the
				// same location the getter reads.
				Module1.WriteNativeChars((NativeLayouts.types.NativeCharBuffer *)(GetNativeValue()), value);
				GC.KeepAlive(this);
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.UserSettings;
			if (other == null)
				return false;
			bool returnValue;
			// UserId is compared ordinally first. ServiceSettings is built and compared only when
			// the ids match.
			if ((UserId == other.UserId) && System.Object.Equals(ServiceSettings, other.ServiceSettings))
				returnValue = true;
			else
				returnValue = false;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}
	}
}
