/*
 * Wraps a native migration-agreement record with struct id 1644811706 whose Id text can be read
 * and written in place. Equality compares Id, Path, Type and Accepted. Besides the holder-based
 * constructors it has a public parameterless one, which chains to EkaStruct's parameterless
 * constructor instead of passing a holder and id.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	[NativeStructInfoAttribute(Id=1644811706)]
	public partial class MigrationAgreement : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe bl.hybrid_licensing.MigrationAgreement* GetNativeMigrationAgreementPointer()
		{
			return (bl.hybrid_licensing.MigrationAgreement*)GetNativeValue();
		}
		/// <summary>
		/// A new native record, filled through the setters (as the migration restart step does).
		/// </summary>
		public MigrationAgreement()
		{
		}
		
		/// <summary>
		/// Internal constructors bind to an existing holder, optionally with a pointer already
		/// inside it, and both fix the id to 1644811706.
		/// </summary>
		internal MigrationAgreement(IStructHolder holder)
			: base(holder, 1644811706u)
		{
		}
		
		internal unsafe MigrationAgreement(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1644811706u)
		{
		}
		
		protected unsafe MigrationAgreement(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected MigrationAgreement(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		public unsafe string Id
		{
			get
			{
				string result = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// The value is written into the native text buffer, not stored on the wrapper, so
				// the next Id read returns whatever that buffer then holds.
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue(), value);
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
			MigrationAgreement migrationAgreement = obj as MigrationAgreement;
			if (migrationAgreement == null)
			{
				return false;
			}
			bool result;
			// && stops at the first mismatch: with differing Ids, Path, Type and Accepted are
			// never read. Id is compared by value with the ordinal string ==.
			if (Id == migrationAgreement.Id && Path == migrationAgreement.Path && Type == migrationAgreement.Type && Accepted == migrationAgreement.Accepted)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
