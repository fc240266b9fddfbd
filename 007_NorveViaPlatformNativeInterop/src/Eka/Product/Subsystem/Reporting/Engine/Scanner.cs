/*
 * Wraps four native reporting-engine structures (Scanner, SSB, KDB and EngineInfo) as managed
 * classes that read and write fields directly through the address returned by GetNativeValue. Each
 * property getter dereferences that address, turns the value into a managed type, and then calls
 * GC.KeepAlive so the wrapper stays reachable until the native read has finished. EngineInfo hands
 * out a new Scanner wrapper over its own memory and shares its holder with it. Each Equals
 * compares field values rather than wrapper identity, and EngineInfo's Equals calls Equals on its
 * Scanner, Ssb and Kdb values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.NativeStructs.UnionOperations;
#pragma warning disable 108, 114, 1591
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Engine
{
	#region Classes
	
	/// <summary>
	/// Managed view of a native scanner structure whose one shown field is a character buffer read
	/// at the structure's address; the attribute Id is the same constant that each internal
	/// constructor passes to the base.
	/// </summary>
	[NativeStructInfo(Id = 4053303007)]
	public class Scanner : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Passes only the holder and this type's id to the base; no native address is given here.
		/// </summary>
		internal Scanner(IStructHolder holder) : base(holder, 4053303007)
		{
		}

		/// <summary>
		/// Wraps an existing native address under owner; EngineInfo.Scanner uses this form to point
		/// a Scanner at EngineInfo's own memory.
		/// </summary>
		internal unsafe Scanner(IStructHolder owner, void* pointer) : base(owner, pointer, 4053303007)
		{
		}

		/// <summary>
		/// Lets a derived type reuse the pointer-based setup with its own id in place of
		/// 4053303007.
		/// </summary>
		protected unsafe Scanner(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected Scanner(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Reinterprets the same address as the typed native structure for internal callers,
		/// without copying anything.
		/// </summary>
		internal unsafe product.subsystem.reporting.engine.Scanner* GetNativePointer() => (product.subsystem.reporting.engine.Scanner*)(GetNativeValue()
		);

		public unsafe string Version
		{
			get	
			{
				// The string constructor copies the characters that Module1.ReadNativeChars
				// yields, so the returned string does not change if the native buffer is later
				// rewritten.
				var r = new string(Module1.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
				// Keeps this wrapper reachable until the native read above is complete, so it
				// cannot be collected while its address is in use.
				System.GC.KeepAlive(this);
				return r;
			}
		}

		/// <summary>
		/// Marshals the bool result as a single byte when the method is called across the native
		/// boundary.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as Scanner;
			if (_obj == null)
				return false;
			// Version is read from native memory on each side, and string == is ordinal and
			// case-sensitive, so "1.0A" and "1.0a" are not equal.
			var equal = Version == _obj.Version;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 555726116)]
	public partial class SSB : EkaStruct, IUnknownStruct
	{
		internal SSB(IStructHolder holder) : base(holder, 555726116)
		{
		}

		internal unsafe SSB(IStructHolder owner, void* pointer) : base(owner, pointer, 555726116)
		{
		}

		protected unsafe SSB(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected SSB(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe product.subsystem.reporting.engine.SSB* GetNativePointer() => (product.subsystem.reporting.engine.SSB*)(GetNativeValue()
		);

		public unsafe DateTime BaseVersion
		{
			get {
				// Reads the first eight bytes at the structure's address as an unsigned 64-bit
				// count and passes it to Module1.FromUnixSeconds to build the DateTime.
				var nativeTime = *(ulong*)GetNativeValue();
				var r = Module1.FromUnixSeconds(nativeTime);
				System.GC.KeepAlive(this);
				return r;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SSB;
			if (_obj == null)
				return false;
			// DateTime == compares ticks only and ignores Kind; both BaseVersion and RecordCount
			// must match for two SSB values to be equal.
			var equal = BaseVersion == _obj.BaseVersion && RecordCount == _obj.RecordCount;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 917095290)]
	public partial class KDB : EkaStruct, IUnknownStruct
	{
		internal KDB(IStructHolder holder) : base(holder, 917095290)
		{
		}

		internal unsafe KDB(IStructHolder owner, void* pointer) : base(owner, pointer, 917095290)
		{
		}

		protected unsafe KDB(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected KDB(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe product.subsystem.reporting.engine.KDB* GetNativePointer() => (product.subsystem.reporting.engine.KDB*)(GetNativeValue()
		);

		public unsafe DateTime BaseVersion
		{
			get {
				// Uses the same leading ulong read as SSB.BaseVersion, so both structures must
				// keep this field at the same position.
				var nativeTime = *(ulong*)GetNativeValue();
				var r = Module1.FromUnixSeconds(nativeTime);
				System.GC.KeepAlive(this);
				return r;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as KDB;
			if (_obj == null)
				return false;
			var equal = BaseVersion == _obj.BaseVersion && RecordCount == _obj.RecordCount;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 1694690419)]
	public partial class EngineInfo : EkaStruct, IUnknownStruct
	{
		internal EngineInfo(IStructHolder holder) : base(holder, 1694690419)
		{
		}

		internal unsafe EngineInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 1694690419)
		{
		}

		protected unsafe EngineInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected EngineInfo(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe product.subsystem.reporting.engine.EngineInfo* GetNativePointer() => (product.subsystem.reporting.engine.EngineInfo*)(GetNativeValue()
		);

		public unsafe Scanner Scanner
		{
			get {
				// Every read creates a new wrapper that shares m_holder and this structure's
				// address, so two reads never return the same object.
				var scanner = new Scanner(m_holder, (void*)GetNativeValue());
				var r = scanner;
				System.GC.KeepAlive(this);
				return r;
			}

			set	
			{
				// value.NativeValue is read before any native write, so a null value throws
				// NullReferenceException and leaves this buffer unchanged; otherwise
				// AssignNativeChars copies value's characters into this structure's buffer.
				void* source = value.NativeValue;
				Module1.AssignNativeChars((NativeCharBuffer*)GetNativeValue(), (NativeCharBuffer*)source);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(value);
				System.GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as EngineInfo;
			if (_obj == null)
				return false;
			// The nested values are compared with Equals rather than ==, because the Scanner
			// getter returns a new wrapper on every read and reference comparison would never
			// match.
			var equal = Scanner.Equals(_obj.Scanner) && Ssb.Equals(_obj.Ssb) && Kdb.Equals(_obj.Kdb);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	#endregion
}
#region Unions
#pragma warning restore 108, 114, 1591
#endregion
