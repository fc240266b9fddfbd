/*
 * Wraps a native migration-scenario record with struct id 3560593885 that combines a CheckInfo
 * license, an activation scenario context and a list of shown MigrationAgreement records. The
 * LicenseToInstall getter builds a CheckInfo from this record's holder and native address. Its
 * setter hands both native addresses to Module1.CopyCheckInfo. Equality compares the license, then
 * the activation context, then the agreement list, stopping at the first mismatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	[NativeStructInfoAttribute(Id=3560593885)]
	public partial class MigrationScenarioContext : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe bl.hybrid_licensing.MigrationScenarioContext* GetNativeMigrationScenarioContextPointer()
		{
			return (bl.hybrid_licensing.MigrationScenarioContext*)GetNativeValue();
		}
		/// <summary>
		/// A new native record, filled through the setters (as the migration start step does).
		/// </summary>
		public MigrationScenarioContext()
		{
		}
		
		internal MigrationScenarioContext(IStructHolder holder)
			: base(holder, 3560593885u)
		{
		}
		
		internal unsafe MigrationScenarioContext(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3560593885u)
		{
		}
		
		protected unsafe MigrationScenarioContext(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected MigrationScenarioContext(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		public unsafe CheckInfo LicenseToInstall
		{
			get
			{
				bl.hybrid_licensing.MigrationScenarioContext* value = (bl.hybrid_licensing.MigrationScenarioContext*)GetNativeValue();
				// The CheckInfo is constructed from m_holder and this record's native address, not
				// from data copied out of it.
				CheckInfo result = new CheckInfo(m_holder, value);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// A null value throws NullReferenceException here, before anything is written to
				// this record.
				void* nativeValue = value.NativeValue;
				Module1.CopyCheckInfo((bl.CheckInfo*)GetNativeValue(), (bl.CheckInfo*)nativeValue);
				GC.KeepAlive(this);
				// Both this record and the source are kept reachable until the native call
				// returns, since each is used only through a raw pointer during it.
				GC.KeepAlive(value);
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
			MigrationScenarioContext migrationScenarioContext = obj as MigrationScenarioContext;
			if (migrationScenarioContext == null)
			{
				return false;
			}
			CheckInfo licenseToInstall = LicenseToInstall;
			CheckInfo licenseToInstall2 = migrationScenarioContext.LicenseToInstall;
			bool result = false;
			// Because of &&, ActivationScenarioContext is read only after the two licenses compare
			// equal through CheckInfo.Equals.
			if (licenseToInstall.Equals(licenseToInstall2) && ActivationScenarioContext.Equals(migrationScenarioContext.ActivationScenarioContext))
			{
				IList<MigrationAgreement> showedAgreements = migrationScenarioContext.ShowedAgreements;
				// SequenceEqual walks both lists in order and uses the overridden
				// MigrationAgreement.Equals. The same agreements in a different order, or lists of
				// different lengths such as 2 against 3, make the contexts unequal.
				if (Enumerable.SequenceEqual(ShowedAgreements, showedAgreements))
				{
					result = true;
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
