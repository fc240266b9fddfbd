/*
 * Views a native exclusions record as seven lists in fields 16 bytes apart, at offsets 0 through
 * 96 from m_holder's pointer. These are links, groups, exclusions, trusted apps, and
 * application-control paths, hashes and certificates. Each getter wraps m_holder and the field
 * address in a StructHolderFieldReference and passes it to a newly built list object, so every get
 * returns a fresh instance over the same native field. Equals compares the seven lists in order
 * with SequenceEqual.
 */
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Preset
{
	// Product/Preset : Exclusions

	[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 0x93482499u)]
	public unsafe class Exclusions : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// The internal constructors fix the struct id to this class's value; the protected ones
		/// let a derived type pass its own.
		/// </summary>
		internal Exclusions(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 0x93482499u)
		{
		}

		internal Exclusions(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x93482499u)
		{
		}

		protected Exclusions(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected Exclusions(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Returns the base address that every list field below is offset from, typed as the native
		/// struct.
		/// </summary>
		internal product.preset.Exclusions* v()
		{
			return (product.preset.Exclusions*)m_holder.GetValue();
		}

		public System.Collections.Generic.IList<string> Links
		{
			get
			{
				// Links is the first field, at base + 0, so the base pointer itself serves as its
				// address.
				void* ptr = m_holder.GetValue();
				NorveVia.Platform.NativeInterop.Details.rv rv = new NorveVia.Platform.NativeInterop.Details.rv(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, ptr));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return rv;
			}
		}

		public System.Collections.Generic.IList<Group> Groups
		{
			get
			{
				// Each list field takes 16 bytes, so list n (counting from 0) sits at n × 16. For
				// example, AppControlCerts, the seventh, is at 6 × 16 = 96.
				void* ptr = (void*)((nint)m_holder.GetValue() + 16);
				NorveVia.Platform.NativeInterop.Details.zh zh = new NorveVia.Platform.NativeInterop.Details.zh(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, ptr));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return zh;
			}
		}


		public System.Collections.Generic.IList<Exclusion> ExclusionsProperty
		{
			get
			{
				void* ptr = (void*)((nint)m_holder.GetValue() + 32);
				// Two gets return two distinct objects, so ReferenceEquals on them is false even
				// though they cover the same field.
				NorveVia.Platform.NativeInterop.Details.zi zi = new NorveVia.Platform.NativeInterop.Details.zi(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, ptr));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return zi;
			}
		}

		public System.Collections.Generic.IList<TrustedApp> TrustedApps
		{
			get
			{
				void* ptr = (void*)((nint)m_holder.GetValue() + 48);
				NorveVia.Platform.NativeInterop.Details.zj zj = new NorveVia.Platform.NativeInterop.Details.zj(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, ptr));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return zj;
			}
		}

		public System.Collections.Generic.IList<AppControlPath> AppControlPaths
		{
			get
			{
				void* ptr = (void*)((nint)m_holder.GetValue() + 64);
				NorveVia.Platform.NativeInterop.Details.zk zk = new NorveVia.Platform.NativeInterop.Details.zk(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, ptr));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return zk;
			}
		}

		public System.Collections.Generic.IList<AppControlHash> AppControlHashs
		{
			get
			{
				void* ptr = (void*)((nint)m_holder.GetValue() + 80);
				NorveVia.Platform.NativeInterop.Details.zl zl = new NorveVia.Platform.NativeInterop.Details.zl(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, ptr));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return zl;
			}
		}


		public System.Collections.Generic.IList<AppControlCert> AppControlCerts
		{
			get
			{
				void* ptr = (void*)((nint)m_holder.GetValue() + 96);
				NorveVia.Platform.NativeInterop.Details.zm zm = new NorveVia.Platform.NativeInterop.Details.zm(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, ptr));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return zm;
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Null and foreign types return false before any native field is read.
			if (obj is Exclusions == false)
			{
				return false;
			}
			// SequenceEqual compares element by element with each element type's Equals, so order
			// counts: the same AppControlPath entries in a different order make the records
			// unequal. For AppControlPath, AppControlHash and AppControlCert, that Equals is the
			// field-by-field override.
			Exclusions EXCLUSIONS = (Exclusions)obj;

			// Links
			// Groups
			// ExclusionsProperty
			// TrustedApps
			// AppControlPaths
			// AppControlHashs
			// AppControlCerts
			bool result = Links.SequenceEqual(EXCLUSIONS.Links) && Groups.SequenceEqual(EXCLUSIONS.Groups) && ExclusionsProperty.SequenceEqual(EXCLUSIONS.ExclusionsProperty) && TrustedApps.SequenceEqual(EXCLUSIONS.TrustedApps) && AppControlPaths.SequenceEqual(EXCLUSIONS.AppControlPaths) && AppControlHashs.SequenceEqual(EXCLUSIONS.AppControlHashs) && AppControlCerts.SequenceEqual(EXCLUSIONS.AppControlCerts);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return result;
		}
	}
}
