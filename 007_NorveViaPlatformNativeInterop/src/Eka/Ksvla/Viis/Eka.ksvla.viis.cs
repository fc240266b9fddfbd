/*
 * Wraps four native struct layouts, Certificate, UserAgentInfo, ClientSettings and
 * CertificateField, as managed classes derived from Details.EkaStruct, each tied to a fixed type
 * id passed to its base. Properties read their data through the raw pointer that GetNativeValue
 * returns and then call GC.KeepAlive(this), because that pointer alone does not keep the wrapper
 * reachable. Equals is overridden in each class to compare field by field. ClientSettings nests a
 * certificate chain and a UserAgentInfo, and compares them with SequenceEqual and with
 * UserAgentInfo.Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis
{
	/// <summary>
	/// The id in this attribute is the same value that both internal constructors hand to the base
	/// class, so the two must change together.
	/// </summary>
	[Details.NativeStructInfo(Id = 0x3e238f2c)]
	public class Certificate : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// The internal constructors fix the type id to this class's value. The protected overloads
		/// below take the id as a parameter, so a derived class can supply its own id.
		/// </summary>
		internal Certificate(Details.IStructHolder holder)
			: base(holder, 0x3e238f2c)
		{
		}

		/// <summary>
		/// Wraps a native struct that already exists at pointer, and passes owner to the base as
		/// the holder.
		/// </summary>
		internal unsafe Certificate(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0x3e238f2c)
		{
		}

		protected unsafe Certificate(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected Certificate(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// Casts the untyped address from GetNativeValue to the typed native layout, for other
		/// interop code in this assembly.
		/// </summary>
		internal unsafe ksvla.viis.Certificate* ToNativeCertificate()
		{
			return (ksvla.viis.Certificate*)GetNativeValue();
		}

		public unsafe IList<byte> CertificateProperty
		{
			// Each get creates a new ByteVectorWrapper over a field reference built from m_holder
			// and the native address, so two reads return two distinct wrapper objects.
			get
			{
				void* nativeValue = GetNativeValue();
				Details.ByteVectorWrapper result = new Details.ByteVectorWrapper(new Details.StructHolderFieldReference(m_holder, nativeValue));
				// Keeps this wrapper reachable until the field reference has taken the raw
				// pointer. Without this call the GC could collect the wrapper as soon as
				// GetNativeValue returns.
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// MarshalAs U1 returns the bool as a single byte across the native boundary. The method
		/// returns false for null or for anything that is not a Certificate or a subclass of it.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			Certificate certificate = obj as Certificate;
			// The cast to object makes this a plain reference test that no overloaded == operator
			// can change.
			if ((object)certificate == null)
			{
				return false;
			}
			// The two byte lists must match in length and in every element, in order. Two empty
			// certificates are therefore equal, while [1,2] and [2,1] are not.
			bool result = CertificateProperty.SequenceEqual(certificate.CertificateProperty);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
	[Details.NativeStructInfo(Id = 0xbef877df)]
	public partial class UserAgentInfo : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal UserAgentInfo(Details.IStructHolder holder)
			: base(holder, 0xbef877df)
		{
		}

		internal unsafe UserAgentInfo(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0xbef877df)
		{
		}

		protected unsafe UserAgentInfo(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected UserAgentInfo(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe ksvla.viis.UserAgentInfo* ToNativeUserAgentInfo()
		{
			return (ksvla.viis.UserAgentInfo*)GetNativeValue();
		}

		/// <summary>
		/// The getter decodes the native character buffer with Module1.ReadNativeChars and builds a
		/// new managed string, so each read allocates a fresh string.
		/// </summary>
		public unsafe string ProductName
		{
			get
			{
				string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// An "as" cast yields null instead of throwing when obj has another type, and the next
			// check turns that case into false.
			UserAgentInfo userAgentInfo = obj as UserAgentInfo;
			if ((object)userAgentInfo == null)
			{
				return false;
			}
			// Strings are compared with ==, which is ordinal and case-sensitive, so "Abc" and
			// "abc" differ. The && chain stops at the first field that differs, and later getters
			// are not called.
			bool result = ((ProductName == userAgentInfo.ProductName && ComponentName == userAgentInfo.ComponentName && BuildVersion == userAgentInfo.BuildVersion) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
	[Details.NativeStructInfo(Id = 0xea0ed712)]
	public partial class ClientSettings : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal ClientSettings(Details.IStructHolder holder)
			: base(holder, 0xea0ed712)
		{
		}

		internal unsafe ClientSettings(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0xea0ed712)
		{
		}

		protected unsafe ClientSettings(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected ClientSettings(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe ksvla.viis.ClientSettings* ToNativeClientSettings()
		{
			return (ksvla.viis.ClientSettings*)GetNativeValue();
		}

		public unsafe string ServiceAddress
		{
			get
			{
				// The getter reads the address the same way ProductName does and allocates a new
				// string on every access.
				string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ClientSettings clientSettings = obj as ClientSettings;
			if ((object)clientSettings == null)
			{
				return false;
			}
			// All six fields must match. The address uses ordinal ==, the chain uses
			// SequenceEqual, which needs the same length and pairwise-equal elements in order, and
			// the user agent uses UserAgentInfo.Equals, which returns false when the other side is
			// null.
			bool result = ((ServiceAddress == clientSettings.ServiceAddress && ServicePort == clientSettings.ServicePort && ConnectionTimeOut == clientSettings.ConnectionTimeOut && RequestTimeOut == clientSettings.RequestTimeOut && CertificateChain.SequenceEqual(clientSettings.CertificateChain) && UserAgent.Equals(clientSettings.UserAgent)) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
	[Details.NativeStructInfo(Id = 0x50f1edf0)]
	public partial class CertificateField : Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal CertificateField(Details.IStructHolder holder)
			: base(holder, 0x50f1edf0)
		{
		}

		internal unsafe CertificateField(Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 0x50f1edf0)
		{
		}

		protected unsafe CertificateField(Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected CertificateField(Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe ksvla.viis.CertificateField* ToNativeCertificateField()
		{
			return (ksvla.viis.CertificateField*)GetNativeValue();
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			CertificateField certificateField = obj as CertificateField;
			if ((object)certificateField == null)
			{
				return false;
			}
			// Equality rests on FieldId and FieldValue alone, after the same null and type checks
			// as the other wrappers.
			bool result = ((FieldId == certificateField.FieldId && FieldValue == certificateField.FieldValue) ? true : false);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

	}
}
