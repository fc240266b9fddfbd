/*
 * Wraps a native detection event with struct id 2728800984 that holds an application path. The
 * path is read through Module1.ReadNativeChars into a new managed string, and two events are equal
 * when their paths match exactly.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.RemoteControlDetection
{
	[NativeStructInfoAttribute(Id=2728800984)]
	public class NewApplicationDetectedEvent : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Returns the native address typed as the event layout, for code that reads the record
		/// directly.
		/// </summary>
		internal unsafe bl.remote_control_detection.NewApplicationDetectedEvent* GetNativeNewApplicationDetectedEventPointer()
		{
			return (bl.remote_control_detection.NewApplicationDetectedEvent*)GetNativeValue();
		}
		internal NewApplicationDetectedEvent(IStructHolder holder)
			: base(holder, 2728800984u)
		{
		}
		
		internal unsafe NewApplicationDetectedEvent(IStructHolder owner, void* pointer)
			: base(owner, pointer, 2728800984u)
		{
		}
		
		protected unsafe NewApplicationDetectedEvent(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected NewApplicationDetectedEvent(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		public unsafe string ApplicationPath
		{
			get
			{
				// Reads through the char-buffer reader rather than the text-buffer reader that
				// MigrationAgreement.Id uses, and builds a fresh managed string on each call.
				string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				// Keeps the wrapper reachable until the characters have been copied out of native
				// memory.
				GC.KeepAlive(this);
				return result;
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			NewApplicationDetectedEvent newApplicationDetectedEvent = obj as NewApplicationDetectedEvent;
			if (newApplicationDetectedEvent == null)
			{
				return false;
			}
			// Comparison is ordinal and case-sensitive, so paths differing only in letter case
			// make the events unequal.
			bool result = ApplicationPath == newApplicationDetectedEvent.ApplicationPath;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
