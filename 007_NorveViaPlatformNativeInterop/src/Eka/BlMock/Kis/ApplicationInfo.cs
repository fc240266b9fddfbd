/*
 * Wraps a native application-info struct held by an IStructHolder and exposes its fields as
 * properties that read and write that memory in place at fixed byte offsets: an id at 0, a list at
 * 4 and a flag at 20. Equals compares these three values, so two wrappers over different memory
 * count as equal when their contents match.
 */
using System.Collections.Generic;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using static NorveVia.Platform.NativeInterop.EkaNativeFunctions;

namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kis
{
	[NativeStructInfo(Id = 323054009u)]
	public class ApplicationInfo : EkaStruct, IUnknownStruct
	{
		internal ApplicationInfo(IStructHolder holder) :
				 base(holder, 323054009u)
		{
		}

		/// <summary>
		/// Builds a wrapper over a struct embedded at pointer inside memory owned by owner;
		/// BlMockConfiguration uses this form for its field at offset 356.
		/// </summary>
		internal unsafe ApplicationInfo(IStructHolder owner, void* pointer) :
								base(owner, pointer, 323054009u)
		{
		}

		/// <summary>
		/// The protected overloads let a subclass pass its own struct id in place of 323054009.
		/// </summary>
		protected unsafe ApplicationInfo(IStructHolder owner, void* pointer, UInt32 id) :
								base(owner, pointer, id)
		{
		}
		protected ApplicationInfo(IStructHolder holder, UInt32 id) :
				 base(holder, id)
		{
		}

		internal unsafe bl_mock.kis.ApplicationInfo* v()
		{
			return (bl_mock.kis.ApplicationInfo*)m_holder.GetValue();
		}


		public unsafe UInt32 ApplicationId
		{
			get
			{
				// The raw Int32 is reinterpreted as UInt32 in the default unchecked context, so a
				// stored -1 reads as 4294967295.
				var _result = (UInt32)(*(Int32*)m_holder.GetValue()
				);
				// GC.KeepAlive keeps this wrapper reachable until the native read is done.
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				*(Int32*)m_holder.GetValue() = (Int32)(value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe IList<UInt32> CompatibleApplicationIds
		{
			get
			{
				// Each read builds a new tp over the field at offset 4; with IsRelease at 20, this
				// list field spans at most 16 bytes.
				var _builtinList = new tp(new StructHolderFieldReference(m_holder, (void*)((IntPtr)m_holder.GetValue() + 4)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _builtinList;
			}
		}

		public unsafe bool IsRelease
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte counts as true; the setter stores a one-byte Boolean at the
				// same offset.
				var _result = (*(Byte*)((IntPtr)m_holder.GetValue() + 20) != (Byte)0);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(Boolean*)((IntPtr)m_holder.GetValue() + 20) = (value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (null == obj)
				return false;
			var _s = obj as ApplicationInfo;
			if (null == _s)
				return false;
			bool _result;
			// The list comparison goes element by element in order, so the same ids in another
			// order make the structs unequal.
			if (this.ApplicationId == _s.ApplicationId
			 && this.CompatibleApplicationIds.SequenceEqual((IList<UInt32>)_s.CompatibleApplicationIds)
			 && this.IsRelease == _s.IsRelease)
			{
				_result = true;
			}
			else
			{
				_result = false;
			}
			GC.KeepAlive(this);
			// Both instances stay reachable until the comparison's native reads are finished.
			GC.KeepAlive(obj);
			return _result;
		}

	}
}
