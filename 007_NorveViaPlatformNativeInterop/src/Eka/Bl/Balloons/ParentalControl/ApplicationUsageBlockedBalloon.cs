/*
 * Wraps the parental control balloons as managed views of native structures: blocked application
 * and internet usage, blocked file downloads, blocked messages and personal information being
 * sent. Each wrapper is bound to the type id in its NativeStructInfo attribute, reads its data
 * through GetNativeValue and calls GC.KeepAlive after every native read. BlockedMessageInfo
 * carries the fields shared by message balloons. InstantMessageBlockedBalloon and
 * SocialNetworkMessageBlockedBalloon derive from it and extend its Equals through base.Equals,
 * adding one field each. Equality is field by field, and strings such as FileName and UserName are
 * compared by content.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

using Stringable = System.IntPtr;
using Buffer = System.IntPtr;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Toolkit;
using NorveVia.Platform.NativeInterop.Eka.Types;

using NorveVia.UI.Framework.Eka.NativeClasses;
using NorveVia.UI.Framework.Eka.NativeStructs;

using NorveVia.Platform.NativeInterop.Eka.Types.List;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ParentalControl
{
	[NativeStructInfo ( Id = 2942843908 )]
	public partial class ApplicationUsageBlockedBalloon : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// The literal 2942843908 is above int.MaxValue (2147483647), so C# types it as uint. This
		/// matches the uint id taken by the protected constructors.
		/// </summary>
		internal ApplicationUsageBlockedBalloon ( IStructHolder holder ) : base ( holder, 2942843908 ) { }

		internal unsafe ApplicationUsageBlockedBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 2942843908 ) {}

		
		protected unsafe ApplicationUsageBlockedBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected ApplicationUsageBlockedBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.parental_control.ApplicationUsageBlockedBalloon * GetNativePointer () { return ( bl.balloons.parental_control.ApplicationUsageBlockedBalloon * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as ApplicationUsageBlockedBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// Both Reason and ApplicationName must match. If Reason differs, ApplicationName is
			// never read.
			if ((this.Reason == other. Reason && this.ApplicationName == other. ApplicationName ) == true)
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}

	}

	[NativeStructInfo ( Id = 4075216485 )]
	public partial class InternetUsageBlockedBalloon : EkaStruct, IUnknownStruct
	{
		internal InternetUsageBlockedBalloon ( IStructHolder holder ) : base ( holder, 4075216485 ) { }

		internal unsafe InternetUsageBlockedBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 4075216485 ) {}

		
		protected unsafe InternetUsageBlockedBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected InternetUsageBlockedBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.parental_control.InternetUsageBlockedBalloon * GetNativePointer () { return ( bl.balloons.parental_control.InternetUsageBlockedBalloon * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as InternetUsageBlockedBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// Only Reason takes part in equality. Two balloons with the same Reason are equal
			// whatever else their native structures hold.
			if (this.Reason == other. Reason )
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}

	}

    [NativeStructInfo (Id = 3727185571)]
    public class FileDownloadBlockedBalloon : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// This class is not partial, so FileName is the only field it exposes.
        /// </summary>
        internal FileDownloadBlockedBalloon(IStructHolder holder) : base(holder, 3727185571) { }

        internal unsafe FileDownloadBlockedBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 3727185571) { }


        protected unsafe FileDownloadBlockedBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected FileDownloadBlockedBalloon(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe bl.balloons.parental_control.FileDownloadBlockedBalloon* GetNativePointer() { return (bl.balloons.parental_control.FileDownloadBlockedBalloon*)GetNativeValue(); }



        public unsafe string FileName
        {
            get
            {
                // FileName comes from the character buffer at offset zero of the native value and
                // is copied into a managed string.
                var ret = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // Keeps the wrapper alive until the copy above is done.
                GC.KeepAlive(this);
                return ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as FileDownloadBlockedBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// String == compares content, so two wrappers over different native memory that hold
			// the same name are equal.
			if (this.FileName == other. FileName )
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}

	}

	[NativeStructInfo ( Id = 3192371703 )]
	public partial class BlockedMessageInfo : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Subclasses in this group reuse this type, and the protected overloads let them pass
		/// their own ids instead of 3192371703.
		/// </summary>
		internal BlockedMessageInfo ( IStructHolder holder ) : base ( holder, 3192371703 ) { }

		internal unsafe BlockedMessageInfo ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 3192371703 ) {}

		
		protected unsafe BlockedMessageInfo ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected BlockedMessageInfo ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.parental_control.BlockedMessageInfo * GetNativePointer () { return ( bl.balloons.parental_control.BlockedMessageInfo * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			// Because as is used, a subclass instance is accepted here. Only the eight shared
			// fields are compared, and the subclass's extra field is ignored in this direction.
			var casted = obj as BlockedMessageInfo ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// Eight fields, from Reason through PersonalInfo, must all match. They are read in
			// order until the first difference.
			if ((this.Reason == other. Reason && this.Direction == other. Direction && this.Protocol == other. Protocol && this.UserName == other. UserName && this.ContactId == other. ContactId && this.MessageText == other. MessageText && this.Keywords == other. Keywords && this.PersonalInfo == other. PersonalInfo ) == true)
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}

	}

	[NativeStructInfo ( Id = 117193356 )]
	public partial class InstantMessageBlockedBalloon : BlockedMessageInfo, IUnknownStruct
	{
		/// <summary>
		/// Returns the same address as the inherited GetNativePointer, but typed as the derived
		/// layout. This method hides the base one with the same signature.
		/// </summary>
		internal unsafe bl.balloons.parental_control.InstantMessageBlockedBalloon * GetNativePointer () { return ( bl.balloons.parental_control.InstantMessageBlockedBalloon * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as InstantMessageBlockedBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// base.Equals(other) first runs the BlockedMessageInfo comparison on the shared
			// fields, and ApplicationName is read only if all of those match. For example,
			// identical message text with a different ApplicationName gives false.
			if (base.Equals(other) && this.ApplicationName == other. ApplicationName )
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}

	}

	[NativeStructInfo ( Id = 233790903 )]
	public partial class SocialNetworkMessageBlockedBalloon : BlockedMessageInfo, IUnknownStruct
	{
		internal unsafe bl.balloons.parental_control.SocialNetworkMessageBlockedBalloon * GetNativePointer () { return ( bl.balloons.parental_control.SocialNetworkMessageBlockedBalloon * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as SocialNetworkMessageBlockedBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// Follows the same pattern as the instant message balloon, with ContactAlias as the
			// extra field checked after the shared ones.
			if (base.Equals(other) && this.ContactAlias == other. ContactAlias )
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}

	}

    [NativeStructInfo ( Id = 827379165 )]
	public partial class PersonalInfoSendingBalloon : EkaStruct, IUnknownStruct
	{
		internal PersonalInfoSendingBalloon ( IStructHolder holder ) : base ( holder, 827379165 ) { }

		internal unsafe PersonalInfoSendingBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 827379165 ) {}

		
		protected unsafe PersonalInfoSendingBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected PersonalInfoSendingBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.parental_control.PersonalInfoSendingBalloon * GetNativePointer () { return ( bl.balloons.parental_control.PersonalInfoSendingBalloon * ) GetNativeValue (); }



        public unsafe string UserName
        {
            get
            {
                // UserName is read from the character buffer at the start of the native value and
                // copied into a managed string.
                var ret = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return ret;
            }
        }



        [return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as PersonalInfoSendingBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// UserName, Recipient, PersonalInfo and Keyword must all match. UserName is the string
			// property defined above.
			if (this.UserName == other. UserName && this.Recipient == other. Recipient && this.PersonalInfo == other. PersonalInfo && this.Keyword == other. Keyword )
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}

	}
}
