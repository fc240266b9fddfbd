/*
 * Groups the log inspector's predefined rules in one native record, read through the holder that
 * owns it. BruteForce wraps the record's address as a BruteForceRule through its owner-and-pointer
 * constructor, on the same m_holder. Equals compares seven rule members in order, each by its own
 * Equals. Comparing BruteForce thus descends into BruteForceRule.Equals, which checks Enable,
 * CountFailure and PeriodSecond.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector {
	[NativeStructInfo( Id = 2458704887u )]
	public partial class PredefinedRules : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Holder-only form with the fixed id 2458704887.
		/// </summary>
		internal unsafe PredefinedRules(IStructHolder holder)
			: base(holder, 2458704887u)
		{
		}
		internal unsafe PredefinedRules(IStructHolder owner, void* pointer)
			: base(owner, pointer, 2458704887u)
		{
		}
		/// <summary>
		/// Derived types pass their own id here.
		/// </summary>
		protected unsafe PredefinedRules(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected PredefinedRules(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// Reinterprets the address from GetNativeValue as the native PredefinedRules layout.
		/// </summary>
		internal unsafe global::ksc_settings_compatibility.LogInspector.PredefinedRules* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.LogInspector.PredefinedRules*)GetNativeValue();
		}

		public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.BruteForceRule BruteForce
		{
			get
			{
				global::ksc_settings_compatibility.LogInspector.PredefinedRules* _result_ = (global::ksc_settings_compatibility.LogInspector.PredefinedRules*)GetNativeValue();
				// A new BruteForceRule is made on each read, so two reads give distinct objects;
				// compare them with Equals, not by reference.
				global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.BruteForceRule _wrappedResult_ = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.BruteForceRule(m_holder, _result_);
				global::System.GC.KeepAlive(this);
				return _wrappedResult_;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRules _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRules;
			if (_that_ == null)
			{
				return false;
			}
			
			// The first rule whose Equals returns false ends the chain; if BruteForce differs,
			// none of the other six rules is read.
			bool _result_ = BruteForce.Equals(_that_.BruteForce) &&
				WindowsEventLogAbuse.Equals(_that_.WindowsEventLogAbuse) &&
				NewServiceInstalled.Equals(_that_.NewServiceInstalled) &&
				ExplicitCredentialsDetected.Equals(_that_.ExplicitCredentialsDetected) &&
				PossibleKerberosForged.Equals(_that_.PossibleKerberosForged) &&
				ChangesPrivilegedAdmGroup.Equals(_that_.ChangesPrivilegedAdmGroup) &&
				NetworkLogonSession.Equals(_that_.NetworkLogonSession)
			;
			// Keeps both objects reachable until every native read made by the getters above has
			// finished.
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return _result_;
		}
	}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector
{
}
