/*
 * Exposes a native AMSI settings record to managed code: the record sits in memory held by an
 * IStructHolder, and this class reads it through the address GetNativeValue returns. The Enabled
 * getter wraps that address in a policy-value object on the same holder. Equals compares two
 * records field by field through such wrappers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AMSI;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AMSI {
	[NativeStructInfo( Id = 866017693u )]
	public partial class Settings : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Builds the wrapper from a holder alone and tags it with this type's id, which matches
		/// the NativeStructInfo attribute.
		/// </summary>
		internal unsafe Settings(IStructHolder holder)
			: base(holder, 866017693u)
		{
		}
		internal unsafe Settings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 866017693u)
		{
		}
		/// <summary>
		/// The protected forms take the id as a parameter so a derived type can supply its own.
		/// </summary>
		protected unsafe Settings(IStructHolder owner, void* pointer, UInt32 id)
			: base(owner, pointer, id)
		{
		}
		protected Settings(IStructHolder holder, UInt32 id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.AMSI.Settings* GetNativePointer()
		{
			return (global::ksc_settings_compatibility.AMSI.Settings*)GetNativeValue();
		}

		public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled
		{
			get
			{
				global::ksc_settings_compatibility.AMSI.Settings* _result_ = (global::ksc_settings_compatibility.AMSI.Settings*)GetNativeValue();
				global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf _wrappedResult_ = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, _result_);
				// Keeps this object reachable until the raw pointer has been used, so it cannot be
				// collected mid-access.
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

			global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AMSI.Settings _that_ = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AMSI.Settings;
			if (_that_ == null)
			{
				return false;
			}
			
			// The chain stops at the first differing field; a null or non-Settings argument has
			// already returned false above.
			bool _result_ = Enabled.Equals(_that_.Enabled) &&
				WorkMode.Equals(_that_.WorkMode) &&
				ScanArchives.Equals(_that_.ScanArchives) &&
				ScanInstallPackages.Equals(_that_.ScanInstallPackages) &&
				ScanOfficeFiles.Equals(_that_.ScanOfficeFiles) &&
				DoNotUnpackArchivesWhenBig.Equals(_that_.DoNotUnpackArchivesWhenBig) &&
				DoNotUnpackArchivesWhenBiggerThanMb.Equals(_that_.DoNotUnpackArchivesWhenBiggerThanMb) &&
				UseIChecker.Equals(_that_.UseIChecker)
			;
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return _result_;
		}
	}
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AMSI
{
}
