/*
 * Wraps a native connection-info record as an EkaStruct and reads its optional address straight
 * from native memory on each access. Constructors take either a holder alone or a holder plus an
 * existing native pointer. The internal ones pass this type's fixed id to the base, and the
 * protected ones let a derived type pass its own id. Equals compares Address as an option and
 * IsLocalServer by value.
 */
using Ekaf = NorveVia.UI.Framework.Eka;
using Eka = NorveVia.UI.Framework.Eka.EkaInterop;
using ProductsGenerated = NorveVia.Platform.NativeInterop.Eka;
using Strings = NorveVia.UI.Framework.Eka.EkaInterop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Product
	{
		namespace Ksvla
		{
			#region NativeStructs
			[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1774109916)]
			public partial class SvmConnectionInfo : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
			{
			#region Constructors

				/// <summary>
				/// Creates the wrapper from a holder alone and tags it with this type's id.
				/// </summary>
				internal SvmConnectionInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
					: base(holder, 1774109916) { }

				/// <summary>
				/// Attaches to an existing native record at pointer, owned by owner, again tagged
				/// with this type's id.
				/// </summary>
				internal unsafe SvmConnectionInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void *pointer)
					: base(owner, pointer, 1774109916) { }

				/// <summary>
				/// Lets a derived type attach to an existing record while supplying its own id in
				/// place of this one.
				/// </summary>
				protected unsafe SvmConnectionInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void *pointer, uint id)
					: base(owner, pointer, id) { }

				/// <summary>
				/// Holder-only counterpart for derived types that pass their own id.
				/// </summary>
				protected SvmConnectionInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
					: base(holder, id) { }

			#endregion Constructors

				/// <summary>
				/// Casts the untyped native value to this record's layout; unlike the report
				/// classes, the method name carries the type name.
				/// </summary>
				internal unsafe product.ksvla.SvmConnectionInfo * ToNativeSvmConnectionInfoPointer()
				{
					return (product.ksvla.SvmConnectionInfo*)GetNativeValue();
				}

			#region Property Functions

				public unsafe Ekaf.Optional.Option<System.String> Address
				{
					get
					{
						// An empty native optional yields None. Otherwise the characters are read
						// from native memory into a new managed string wrapped in Some, so the
						// returned value does not follow later changes to the record.
						var result = Native.IsNativeOptionalEmpty((NativeLayouts.Record102*)GetNativeValue()) ? Ekaf.Optional.Option.None<System.String>() : Ekaf.Optional.Option.Some<System.String>(new string(Native.ReadNativeChars(Native.GetNativeOptionalString((NativeLayouts.Record102*)GetNativeValue()))));
						// Keeps the wrapper alive until the native characters have been turned
						// into a managed string.
						GC.KeepAlive(this);
						return result;
					}
				}

			#endregion Property Functions

			#region IEquatable implementation

				[return: MarshalAs(UnmanagedType.U1)]
				public override bool Equals(object obj)
				{
					if (null == obj) return false;

					// Derived types pass this cast too, so only Address and IsLocalServer are
					// compared for them.
					var objToCompare = obj as SvmConnectionInfo;
					if(objToCompare == null)
						return false;
					// Each side rebuilds Address from native memory for this comparison, and
					// IsLocalServer is read only if the addresses match.
					var result =
						Address.Equals(objToCompare.Address)
						&& IsLocalServer == objToCompare.IsLocalServer ;
					// Holds both wrappers reachable until the Address and IsLocalServer reads
					// finish.
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					return result;
				}

			#endregion IEquatable implementation
			}
			#endregion NativeStructs
		}
	}
}
