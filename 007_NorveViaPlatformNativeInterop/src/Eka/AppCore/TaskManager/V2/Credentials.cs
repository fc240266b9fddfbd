/*
 * Wraps a native credentials record as a managed object whose properties read straight from the
 * record's memory. Login is the wide string at the start of the record and Password is the one 32
 * bytes further on. An instance either owns a fresh record or views one inside a larger struct,
 * such as the slot TaskSchedule exposes. Equality compares the decoded strings, not the addresses.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
	[NativeStructInfo(Id = 1426619038)]
	public class Credentials : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// A new native record: empty credentials, as the on-demand task settings start from.
		/// </summary>
		public Credentials()
			: this(NativePragueStruct.Create(1426619038u))
		{
		}

		/// <summary>
		/// Wraps a record the holder already has; the constructors that end in a pointer view a
		/// record at that address under an owner holder.
		/// </summary>
		internal Credentials(IStructHolder holder)
			: base(holder, 1426619038u)
		{
		}

		internal unsafe Credentials(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1426619038u)
		{
		}

		protected unsafe Credentials(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected Credentials(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe app_core.task_manager.v2.Credentials* v()
		{
			return (app_core.task_manager.v2.Credentials*)m_holder.GetValue();
		}

		public unsafe string Login
		{
			get
			{
				// Each read builds a new managed string from the native characters, so a string
				// already returned does not follow later changes to the record.
				string result = new string(NativeModule.GetChars((eka.types.WideString*)m_holder.GetValue()));
				// Keeps the wrapper, and with it the native memory, reachable until the characters
				// have been copied out.
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string Password
		{
			get
			{
				string result = new string(NativeModule.GetChars((eka.types.WideString*)((byte*)m_holder.GetValue() + 32)));
				GC.KeepAlive(this);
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
			Credentials credentials = obj as Credentials;
			if (credentials == null)
			{
				return false;
			}
			bool result;
			// Two records with the same Login and Password are equal even at different addresses;
			// null or any other type returns false before any native read.
			if (Login == credentials.Login && Password == credentials.Password)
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
