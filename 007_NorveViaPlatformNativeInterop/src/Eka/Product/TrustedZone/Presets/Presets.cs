using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=3195068719u)]
	public partial class Group : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// The holder-only form lets the base class obtain the native block from the holder under
		/// this struct id.
		/// </summary>
		internal Group(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3195068719u) { }
		internal unsafe Group(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3195068719u) { }
		protected unsafe Group(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Group(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe product.trusted_zone.presets.Group* NativePointer()
		{
			return (product.trusted_zone.presets.Group*)GetNativeValue();
		}

		public unsafe string Id
		{
			get {
				// The native character buffer is copied into a new managed string. Later changes
				// to the native field do not show in a string already returned.
				var rVal = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return rVal;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Group;
			if (rhs == null)
				return false;
			var res = Id == rhs.Id
				&& Name == rhs.Name;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=2426370925u)]
	public partial class Exclusion : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal Exclusion(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2426370925u) { }
		internal unsafe Exclusion(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2426370925u) { }
		protected unsafe Exclusion(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Exclusion(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe product.trusted_zone.presets.Exclusion* NativePointer()
		{
			return (product.trusted_zone.presets.Exclusion*)GetNativeValue();
		}

		public unsafe string Mask
		{
			get {
				// The mask is copied into a managed string on each get. Repeated reads allocate,
				// and comparing two wrappers reads this field again on both sides.
				var rVal = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return rVal;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Exclusion;
			if (rhs == null)
				return false;
			// Mask, GroupId and Critical must all match. Two exclusions that differ only in
			// Critical are different entries.
			var res = Mask == rhs.Mask
				&& GroupId == rhs.GroupId
				&& Critical == rhs.Critical;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=4153447811u)]
	public partial class TrustedApp : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal TrustedApp(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4153447811u) { }
		internal unsafe TrustedApp(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4153447811u) { }
		protected unsafe TrustedApp(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected TrustedApp(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe product.trusted_zone.presets.TrustedApp* NativePointer()
		{
			return (product.trusted_zone.presets.TrustedApp*)GetNativeValue();
		}

		public unsafe string Mask
		{
			get {
				var rVal = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return rVal;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.TrustedApp;
			if (rhs == null)
				return false;
			// TrustedApp uses the same three-field rule as Exclusion. An Exclusion never equals a
			// TrustedApp, because the `as` cast above rejects the other type.
			var res = Mask == rhs.Mask
				&& GroupId == rhs.GroupId
				&& Critical == rhs.Critical;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=552980983u)]
	public partial class AppControlPath : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal AppControlPath(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 552980983u) { }
		internal unsafe AppControlPath(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 552980983u) { }
		protected unsafe AppControlPath(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected AppControlPath(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe product.trusted_zone.presets.AppControlPath* NativePointer()
		{
			return (product.trusted_zone.presets.AppControlPath*)GetNativeValue();
		}

		public unsafe string Name
		{
			get {
				var rVal = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return rVal;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlPath;
			if (rhs == null)
				return false;
			// All six fields must match, and Path and Sid are part of the identity. The same Name
			// under another Sid is a distinct rule.
			var res = Name == rhs.Name
				&& Path == rhs.Path
				&& GroupId == rhs.GroupId
				&& Sid == rhs.Sid
				&& Critical == rhs.Critical
				&& Type == rhs.Type;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=4195956800u)]
	public partial class AppControlHash : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal AppControlHash(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4195956800u) { }
		internal unsafe AppControlHash(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4195956800u) { }
		protected unsafe AppControlHash(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected AppControlHash(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe product.trusted_zone.presets.AppControlHash* NativePointer()
		{
			return (product.trusted_zone.presets.AppControlHash*)GetNativeValue();
		}

		public unsafe string Name
		{
			get {
				var rVal = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return rVal;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlHash;
			if (rhs == null)
				return false;
			// Hash is compared with ==, not SequenceEqual. This holds only as long as Hash's own
			// equality compares values.
			var res = Name == rhs.Name
				&& Hash == rhs.Hash
				&& GroupId == rhs.GroupId
				&& Sid == rhs.Sid
				&& Critical == rhs.Critical
				&& Type == rhs.Type;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=655063699u)]
	public partial class AppControlCert : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal AppControlCert(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 655063699u) { }
		internal unsafe AppControlCert(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 655063699u) { }
		protected unsafe AppControlCert(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected AppControlCert(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe product.trusted_zone.presets.AppControlCert* NativePointer()
		{
			return (product.trusted_zone.presets.AppControlCert*)GetNativeValue();
		}

		public unsafe string Name
		{
			get {
				var rVal = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
				global::System.GC.KeepAlive(this);
				return rVal;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlCert;
			if (rhs == null)
				return false;
			// Thumbprint and Subject are both checked, so certificates with one thumbprint but
			// differing subjects are unequal.
			var res = Name == rhs.Name
				&& Thumbprint == rhs.Thumbprint
				&& Subject == rhs.Subject
				&& GroupId == rhs.GroupId
				&& Sid == rhs.Sid
				&& Critical == rhs.Critical
				&& Type == rhs.Type;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=681397653u)]
	public partial class Exclusions : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal Exclusions(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 681397653u) { }
		internal unsafe Exclusions(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 681397653u) { }
		protected unsafe Exclusions(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected Exclusions(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe product.trusted_zone.presets.Exclusions* NativePointer()
		{
			return (product.trusted_zone.presets.Exclusions*)GetNativeValue();
		}

		public unsafe IList<string> Links
		{
			get {
				void* pVar = GetNativeValue();
				// The string list is built from m_holder and the field address, like
				// Firmware.Hash. It is tied to the holder's lifetime rather than to this wrapper.
				NorveVia.Platform.NativeInterop.Details.StringVectorWrapperAlt rVal = new NorveVia.Platform.NativeInterop.Details.StringVectorWrapperAlt(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, pVar));
				global::System.GC.KeepAlive(this);
				return rVal;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Exclusions;
			if (rhs == null)
				return false;
			// Every list is compared in order. Two presets holding the same entries in a different
			// order are unequal, and so is a pair where one list has a duplicate the other lacks.
			var res = Links.SequenceEqual(rhs.Links)
				&& Groups.SequenceEqual(rhs.Groups)
				&& ExclusionsProperty.SequenceEqual(rhs.ExclusionsProperty)
				&& TrustedApps.SequenceEqual(rhs.TrustedApps)
				&& AppControlPaths.SequenceEqual(rhs.AppControlPaths)
				&& AppControlHashs.SequenceEqual(rhs.AppControlHashs)
				&& AppControlCerts.SequenceEqual(rhs.AppControlCerts);

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
}
