/*
 * Extends the base BlMock configuration wrapper with fields read straight from native memory at
 * fixed offsets from 132 upward: seven read-only strings, an embedded ApplicationInfo struct, a tp
 * list and one more string. Strings are rebuilt on every get. The ApplicationInfo getter hands
 * back a wrapper over the embedded struct, and its setter copies values into that struct. Equals
 * chains to the base comparison before checking each of these fields.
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
	[NativeStructInfo(Id = 4139463654u)]
	public class BlMockConfiguration : BlMock.BlMockConfiguration, IUnknownStruct
	{
		internal unsafe bl_mock.kis.BlMockConfiguration* v()
		{
			return (bl_mock.kis.BlMockConfiguration*)m_holder.GetValue();
		}


		/// <summary>
		/// The string fields sit 32 bytes apart, at 132, 164 and so on up to 324, and none of them
		/// has a setter.
		/// </summary>
		public unsafe string PpcsId
		{
			get
			{
				// Each call passes the field address to yxs and builds a fresh managed string from
				// the result.
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 132)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		public unsafe string PcId
		{
			get
			{
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 164)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		public unsafe string IpmCacheFolder
		{
			get
			{
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 196)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		public unsafe string IpmKeyFileFolder
		{
			get
			{
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 228)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		public unsafe string IpmIndexUrl
		{
			get
			{
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 260)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		public unsafe string IpmStatUrl
		{
			get
			{
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 292)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		public unsafe string IndexFilePath
		{
			get
			{
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 324)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		/// <summary>
		/// Offset 356 follows the last 32-byte string at 324.
		/// </summary>
		public unsafe ApplicationInfo ApplicationInfo
		{
			get
			{
				var _nativeParamValue = (bl_mock.kis.BlMockConfiguration*)(m_holder.GetValue());
				// No values are copied: the wrapper is built over address 356 inside this struct's
				// memory, with m_holder as its owner.
				var _value = new ApplicationInfo(m_holder, (void*)((IntPtr)_nativeParamValue + 356));
				GC.KeepAlive(this);
				return _value;
			}
			set
			{
				// A null value throws here, before any native memory is written.
				var _sourceValue = value.m_holder.GetValue();
				var _nativeParamValue = (bl_mock.kis.ApplicationInfo*)((IntPtr)m_holder.GetValue() + 356);
				*(Int32*)_nativeParamValue = *(Int32*)_sourceValue;
				// The id and release flag are copied directly, while the list at offset 4 is
				// passed to aakp with this struct's address first and the source's second.
				aakp((gq*)((IntPtr)_nativeParamValue + 4), (gq*)((IntPtr)_sourceValue + 4));
				*(Byte*)((IntPtr)_nativeParamValue + 20) = *(Byte*)((IntPtr)_sourceValue + 20);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Offset 380 is 24 past 356, the space the embedded ApplicationInfo takes with its last
		/// byte at 20; this list then spans 16 bytes up to 396.
		/// </summary>
		public unsafe IList<UInt32> EnabledLogics
		{
			get
			{
				var _builtinList = new tp(new StructHolderFieldReference(m_holder, (void*)((IntPtr)m_holder.GetValue() + 380)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _builtinList;
			}
		}

		public unsafe string UcpUseTestUrls
		{
			get
			{
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 396)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (null == obj)
				return false;
			var _s = obj as BlMockConfiguration;
			if (null == _s)
				return false;
			bool _result;
			// The && chain stops at the first mismatch, so the base fields are checked before any
			// string here is read.
			if (base.Equals(_s)
			 && this.PpcsId == (string)_s.PpcsId
			 && this.PcId == (string)_s.PcId
			 && this.IpmCacheFolder == (string)_s.IpmCacheFolder
			 && this.IpmKeyFileFolder == (string)_s.IpmKeyFileFolder
			 && this.IpmIndexUrl == (string)_s.IpmIndexUrl
			 && this.IpmStatUrl == (string)_s.IpmStatUrl
			 && this.IndexFilePath == (string)_s.IndexFilePath
			 && this.ApplicationInfo.Equals((ApplicationInfo)_s.ApplicationInfo)
			 && this.EnabledLogics.SequenceEqual((IList<UInt32>)_s.EnabledLogics)
			 && this.UcpUseTestUrls == (string)_s.UcpUseTestUrls)
			{
				_result = true;
			}
			else
			{
				_result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _result;
		}

	}
}
