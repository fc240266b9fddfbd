/*
 * Wraps two native IPM structs through an IStructHolder: a block of four user news preferences and
 * a news item record. Every property dereferences the holder's current pointer at a fixed byte
 * offset, so reads and writes go straight to native memory. String fields are read-only and come
 * back as new managed copies. Each Equals rejects null and other types, then compares fields in
 * order with short-circuiting; the news item first defers to the RepeatableItem comparison.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm {
	/// <summary>
	/// The four flags are single bytes packed at offsets 0, 1, 2 and 3 of the native struct.
	/// </summary>
	[NativeStructInfo(Id = 0x3e4a0ba3u)]
	public class IpmUserPersistentSettings : EkaStruct, IUnknownStruct {
		internal IpmUserPersistentSettings(IStructHolder holder) : base(holder, 0x3e4a0ba3u) {
		}
		internal unsafe IpmUserPersistentSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x3e4a0ba3u) {
		}
		protected unsafe IpmUserPersistentSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected IpmUserPersistentSettings(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe product_platform.ipm.IpmUserPersistentSettings* GetNativePointer() {
			return (product_platform.ipm.IpmUserPersistentSettings*)m_holder.GetValue();
		}
		public unsafe bool EnableNews {
			[return: MarshalAs(UnmanagedType.U1)] get {
				// Offset 0 needs no added offset, and any nonzero byte counts as enabled.
				var result = *(byte*)m_holder.GetValue() != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)m_holder.GetValue() = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe bool EnableSimpleNews {
			[return: MarshalAs(UnmanagedType.U1)] get {
				var result = *(byte*)((nint)m_holder.GetValue() + 1) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 1) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe bool EnableSecurityNews {
			[return: MarshalAs(UnmanagedType.U1)] get {
				var result = *(byte*)((nint)m_holder.GetValue() + 2) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 2) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe bool EnableMarketingNotifications {
			[return: MarshalAs(UnmanagedType.U1)] get {
				var result = *(byte*)((nint)m_holder.GetValue() + 3) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 3) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)] public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			var b = obj as IpmUserPersistentSettings;
			if (b == null) {
				return false;
			}
			// All four flags must match, and the first difference stops any further native reads.
			var res = this.EnableNews == b.EnableNews && this.EnableSimpleNews == b.EnableSimpleNews && this.EnableSecurityNews == b.EnableSecurityNews && this.EnableMarketingNotifications == b.EnableMarketingNotifications;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return res;
		}
	}
	[NativeStructInfo(Id = 0x94b96295u)]
	public partial class GenericNewsItem : RepeatableItem, IUnknownStruct {
		/// <summary>
		/// Every offset used in this class is measured from this pointer.
		/// </summary>
		internal unsafe product_platform.ipm.GenericNewsItem* GetNativePointer() {
			return (product_platform.ipm.GenericNewsItem*)m_holder.GetValue();
		}
		public unsafe uint Severity {
			get {
				// The value is stored as a signed int at offset 44 and cast to uint, so a stored
				// -1 reads as 4294967295, and writing 4294967295 stores -1.
				var result = *(int*)((nint)m_holder.GetValue() + 44);
				System.GC.KeepAlive(this);
				return (uint)result;
			}
			set {
				*(int*)((nint)m_holder.GetValue() + 44) = (int)value;
				System.GC.KeepAlive(this);
			}
		}
		public unsafe string Title {
			get {
				// Title, Announcement, Description and ContentUri are wide strings at offsets 48,
				// 80, 112 and 144, 32 bytes apart, and none of them has a setter.
				var result = new string(GetWideChars((eka.types.basic_string_char16*)((nint)m_holder.GetValue() + 48)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string Announcement {
			get {
				var result = new string(GetWideChars((eka.types.basic_string_char16*)((nint)m_holder.GetValue() + 80)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string Description {
			get {
				var result = new string(GetWideChars((eka.types.basic_string_char16*)((nint)m_holder.GetValue() + 112)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string ContentUri {
			get {
				var result = new string(GetWideChars((eka.types.basic_string_char16*)((nint)m_holder.GetValue() + 144)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string CreationDate {
			get {
				// Unlike the other text fields, this is a narrow string at offset 176, returned as
				// text rather than parsed into a DateTime.
				var result = new string(GetNarrowChars((eka.types.basic_string_char*)((nint)m_holder.GetValue() + 176)));
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe bool AutoOpen {
			[return: MarshalAs(UnmanagedType.U1)] get {
				// AutoOpen and IsMarkedAsRead are adjacent bytes at offsets 208 and 209.
				var result = *(byte*)((nint)m_holder.GetValue() + 208) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 208) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe bool IsMarkedAsRead {
			[return: MarshalAs(UnmanagedType.U1)] get {
				var result = *(byte*)((nint)m_holder.GetValue() + 209) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 209) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)] public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			var b = obj as GenericNewsItem;
			if (b == null) {
				return false;
			}
			// base.Equals runs first, so items that already differ there never have their native
			// strings read.
			var res = base.Equals(b) && this.Severity == b.Severity && this.Title == b.Title && this.Announcement == b.Announcement && this.Description == b.Description && this.ContentUri == b.ContentUri && this.CreationDate == b.CreationDate && this.AutoOpen == b.AutoOpen && this.IsMarkedAsRead == b.IsMarkedAsRead;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return res;
		}
	}
}
