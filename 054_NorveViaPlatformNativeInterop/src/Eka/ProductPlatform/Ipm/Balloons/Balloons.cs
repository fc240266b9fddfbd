/*
 * Wraps two native balloon structs from an IStructHolder. One carries a list of news items and a
 * silent flag; the other embeds a single news item with its own silent flag. Getters read the
 * holder's current pointer at fixed byte offsets, and the list and item properties return new
 * wrapper objects built over the same holder. The single-item setter copies native contents
 * through Module1.CopyGenericNewsItem. Equals compares the nested items with their own Equals
 * before comparing the flags.
 */
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons {
	[NativeStructInfo(Id = 0x6e255149u)]
	public partial class UnreadNewsBalloon : EkaStruct, IUnknownStruct {
		internal UnreadNewsBalloon(IStructHolder holder) : base(holder, 0x6e255149u) {
		}
		internal unsafe UnreadNewsBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 0x6e255149u) {
		}
		protected unsafe UnreadNewsBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected UnreadNewsBalloon(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe product_platform.ipm.balloons.UnreadNewsBalloon* GetNativePointer() {
			return (product_platform.ipm.balloons.UnreadNewsBalloon*)m_holder.GetValue();
		}
		public unsafe System.Collections.Generic.IList<GenericNewsItem> News {
			get {
				void* value = m_holder.GetValue();
				// The list view is anchored at offset 0 of this struct with m_holder as owner, and
				// a new GenericNewsItemVector is created on every access.
				var structHolderFieldReference = new StructHolderFieldReference(m_holder, value);
				var result = new GenericNewsItemVector(structHolderFieldReference);
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe bool Silent {
			[return: MarshalAs(UnmanagedType.U1)] get {
				// Reads the byte at offset 16; any nonzero value, such as 0x02, reads as true.
				var result = *(byte*)((nint)m_holder.GetValue() + 16) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			// Writes a one-byte C# bool at the same offset 16 that the getter reads.
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 16) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)] public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			var b = obj as UnreadNewsBalloon;
			if (b == null) {
				return false;
			}
			var news = this.News;
			var news2 = b.News;
			// SequenceEqual compares items pairwise with GenericNewsItem.Equals, so lists of
			// different lengths are unequal; Silent is read only when the lists match.
			var res = news.SequenceEqual(news2) && this.Silent == b.Silent;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return res;
		}
	}
	[NativeStructInfo(Id = 0xbf5af615u)]
	public class UnreadSingleNewsItemBalloon : EkaStruct, IUnknownStruct {
		internal UnreadSingleNewsItemBalloon(IStructHolder holder) : base(holder, 0xbf5af615u) {
		}
		internal unsafe UnreadSingleNewsItemBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 0xbf5af615u) {
		}
		protected unsafe UnreadSingleNewsItemBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
		}
		protected UnreadSingleNewsItemBalloon(IStructHolder holder, uint id) : base(holder, id) {
		}
		internal unsafe product_platform.ipm.balloons.UnreadSingleNewsItemBalloon* GetNativePointer() {
			return (product_platform.ipm.balloons.UnreadSingleNewsItemBalloon*)m_holder.GetValue();
		}
		public unsafe GenericNewsItem NewsItem {
			get {
				product_platform.ipm.balloons.UnreadSingleNewsItemBalloon* pointer = (product_platform.ipm.balloons.UnreadSingleNewsItemBalloon*)m_holder.GetValue();
				// The item is built from this holder and the struct's start address, so it reads
				// the news item embedded at offset 0 of this balloon.
				var result = new GenericNewsItem(m_holder, (void*)pointer);
				System.GC.KeepAlive(this);
				return result;
			}
			set {
				void* value2 = value.m_holder.GetValue();
				// Copies the value's native item into this balloon's embedded one; a null value
				// throws NullReferenceException on value.m_holder before any copy happens.
				Module1.CopyGenericNewsItem((product_platform.ipm.GenericNewsItem*)m_holder.GetValue(), (product_platform.ipm.GenericNewsItem*)value2);
				System.GC.KeepAlive(this);
				// Keeps the source wrapper reachable until the native copy has returned.
				System.GC.KeepAlive(value);
				System.GC.KeepAlive(this);
			}
		}
		public unsafe bool Silent {
			[return: MarshalAs(UnmanagedType.U1)] get {
				// Offset 212 lies past the embedded item, whose last flag sits at 209.
				var result = *(byte*)((nint)m_holder.GetValue() + 212) != 0;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				*(bool*)((nint)m_holder.GetValue() + 212) = value;
				System.GC.KeepAlive(this);
				System.GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)] public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			var b = obj as UnreadSingleNewsItemBalloon;
			if (b == null) {
				return false;
			}
			var newsItem = this.NewsItem;
			var newsItem2 = b.NewsItem;
			var res = newsItem.Equals(newsItem2) && this.Silent == b.Silent;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			return res;
		}
	}
}
