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

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SafeBankingFeedback
{
	/// <summary>
	/// This is the only type here that is not partial. Any added members must go in this
	/// declaration.
	/// </summary>
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=2423460018u)]
	public class SystemInfo : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal SystemInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2423460018u) { }
		internal unsafe SystemInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2423460018u) { }
		protected unsafe SystemInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected SystemInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe ksn.stat.safe_banking_feedback.SystemInfo* NativePointer()
		{
			return (ksn.stat.safe_banking_feedback.SystemInfo*)GetNativeValue();
		}

		public unsafe string SafeBrowserVersion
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
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SafeBankingFeedback.SystemInfo;
			if (rhs == null)
				return false;
			// Equality rests only on SafeBrowserVersion. The string == operator compares
			// ordinally, so a difference in case makes the records unequal.
			var res = SafeBrowserVersion == rhs.SafeBrowserVersion;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id=2284949014u)]
	public partial class FeedbackInfo : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal FeedbackInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2284949014u) { }
		internal unsafe FeedbackInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2284949014u) { }
		protected unsafe FeedbackInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected FeedbackInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe ksn.stat.safe_banking_feedback.FeedbackInfo* NativePointer()
		{
			return (ksn.stat.safe_banking_feedback.FeedbackInfo*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var rhs = obj as global::NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.SafeBankingFeedback.FeedbackInfo;
			if (rhs == null)
				return false;
			// Type is compared first, so records of different kinds are rejected before any of
			// their strings are copied.
			var res = Type == rhs.Type
				&& UserDescription == rhs.UserDescription
				&& MalfunctionSymptom == rhs.MalfunctionSymptom
				&& this.SystemInfo.Equals((object)rhs.SystemInfo)
				&& Url == rhs.Url
				&& Referer == rhs.Referer
				&& FeedbackRating == rhs.FeedbackRating
				&& WindowId == rhs.WindowId;

			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(obj);
			global::System.GC.KeepAlive(this);
			return res;
		}
	}
}

