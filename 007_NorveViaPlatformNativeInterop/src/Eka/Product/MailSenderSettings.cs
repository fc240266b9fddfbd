/*
 * Wraps six native records as managed objects: mail sender settings, a password, a removable drive
 * path, challenge info, removable drive info and password complexity settings. Each class binds to
 * a struct holder under the id in its NativeStructInfo attribute and reads its data in place
 * through GetNativeValue. Text getters decode native characters into new strings, and numeric
 * properties read and write native memory directly. Some text properties also have setters that
 * write back into the native record. Each Equals compares a fixed list of fields, keeping both
 * wrappers alive while it reads them.
 */
using System;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2636628989)]
    public partial class MailSenderSettings : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Binds the wrapper to holder under the same id as the attribute above. The id must match
        /// for the wrapper to be tagged as this struct type.
        /// </summary>
        internal MailSenderSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2636628989)
        {
        }

        internal unsafe MailSenderSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2636628989)
        {
        }

        protected unsafe MailSenderSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected MailSenderSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the GetNativeValue address to the native MailSenderSettings type for calls into
        /// native code. The record itself stays where it is.
        /// </summary>
        internal unsafe global::product.MailSenderSettings* ToNativePointer()
        {
           return  (global::product.MailSenderSettings*)GetNativeValue();
           
        }

        /// <summary>
        /// From.
        /// </summary>
        public unsafe string From
        {
            
            get
            {
                
                // Decoded on every get from the native record, so a value stored through the
                // setter below is what later reads see.
                string ret = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
                
                GC.KeepAlive(this);
                return ret;
                }
            // The test send fills a new record: written where it is read from.
            set => ProductFields.SetText(this, 0, value);
        }

        /// <summary>
        /// All compared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as MailSenderSettings;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // Nine fields are compared in this order, including SmtpPort and EncryptedPassword.
            // For example, two settings that differ only in MailSenderPosition are unequal, and
            // that field is reached only after the other eight match.
            if (From == other.From &&
                To == other.To &&
                SmtpServer == other.SmtpServer &&
                SmtpPort == other.SmtpPort &&
                Account == other.Account &&
                EncryptedPassword == other.EncryptedPassword &&
                ConnectionSecurity == other.ConnectionSecurity &&
                MailSenderName == other.MailSenderName && 
                MailSenderPosition == other.MailSenderPosition )
            {
                equals = true;
            }
            else
            {
                equals = false;
            }
            // Both wrappers stay reachable until the last property read above has gone through its
            // native pointer.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return equals;
        }

    }

}
namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3452332935)]
    public partial class PasswordInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The constructors pass the attribute's id; the protected pair lets a derived class
        /// substitute its own.
        /// </summary>
        internal PasswordInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3452332935)
        {
        }

        internal unsafe PasswordInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3452332935)
        {
        }

        protected unsafe PasswordInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PasswordInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Gives native code the same address the Password property reads and writes, typed as the
        /// native PasswordInfo struct.
        /// </summary>
        internal unsafe global::product.encryption_common.PasswordInfo* ToNativePointer()
        {
           return  (global::product.encryption_common.PasswordInfo*)GetNativeValue();
           
        }

        /// <summary>
        /// Password.
        /// </summary>
        public unsafe string Password
        {
            
            get
            {
                
                // Decoded from native memory on each get and never cached, so a read reflects
                // whatever text the record holds at that moment.
                string ret = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
                
                GC.KeepAlive(this);
                return ret;
                }
            // The callers set it as a response to the native request: written as the native text it is read from.
            set => global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue(), value);
        }

        /// <summary>
        /// All compared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as PasswordInfo;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // Equality rests on Password alone and compares by value with case sensitivity. Two
            // wrappers over different native records that hold the same text are therefore equal.
            if (Password == other.Password )
            {
                equals = true;
            }
            else
            {
                equals = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return equals;
        }

    }

}
namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 688662719)]
    public partial class RemovableDrivePath : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Binds the wrapper to holder under the attribute's id; the pointer form below wraps
        /// memory that already exists.
        /// </summary>
        internal RemovableDrivePath(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 688662719)
        {
        }

        internal unsafe RemovableDrivePath(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 688662719)
        {
        }

        protected unsafe RemovableDrivePath(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RemovableDrivePath(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::product.encryption_common.RemovableDrivePath* ToNativePointer()
        {
           return  (global::product.encryption_common.RemovableDrivePath*)GetNativeValue();
           
        }

        /// <summary>
        /// DriveLetter.
        /// </summary>
        public unsafe string DriveLetter
        {
            
            get
            {
                
                // DriveLetter is typed as string, so the getter returns whatever text the native
                // buffer holds, with no length limit applied here.
                string ret = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
                
                GC.KeepAlive(this);
                return ret;
                }
            // The callers set it as a response to the native request: written as the native text it is read from.
            set => global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue(), value);
        }

        /// <summary>
        /// All compared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as RemovableDrivePath;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // DriveLetter is the only field compared, so two paths match exactly when their letter
            // text is equal.
            if (DriveLetter == other.DriveLetter )
            {
                equals = true;
            }
            else
            {
                equals = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return equals;
        }

    }

}
namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 883863948)]
    public partial class ChallengeInfoUI : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the attribute's id; the protected ones let a subclass
        /// register under another id.
        /// </summary>
        internal ChallengeInfoUI(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 883863948)
        {
        }

        internal unsafe ChallengeInfoUI(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 883863948)
        {
        }

        protected unsafe ChallengeInfoUI(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ChallengeInfoUI(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::product.encryption_common.ChallengeInfoUI* ToNativePointer()
        {
           return  (global::product.encryption_common.ChallengeInfoUI*)GetNativeValue();
           
        }

        /// <summary>
        /// UniqueId.
        /// </summary>
        public unsafe ulong UniqueId
        {
            
            get
            {
                
               // Reads 8 bytes as an unsigned 64-bit id straight from the record, live on each
               // get.
               ulong ret = *((ulong*)GetNativeValue());
                
                GC.KeepAlive(this);
                return ret;
                }
            // Stores any ulong as given, with no check, directly into native memory.
            set
            {
               *((ulong*)GetNativeValue()) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// All compared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as ChallengeInfoUI;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // Eleven fields are compared. EncryptedFiles, SerializedChallengeRequest and UserSid
            // go through SequenceEqual, so they match only with the same elements in the same
            // order; the rest use ==. UniqueId is tested first and && stops at the first mismatch,
            // so differing ids return false before any sequence is enumerated.
            if (UniqueId == other.UniqueId &&
                Type == other.Type &&
                DeviceFriendlyName == other.DeviceFriendlyName &&
                EncryptedFiles.SequenceEqual(other.EncryptedFiles) &&
                TimeOfAppearance == other.TimeOfAppearance &&
                DefaultSaveFileName == other.DefaultSaveFileName &&
                DefaultMailRecipient == other.DefaultMailRecipient &&
                DefaultMailSubject == other.DefaultMailSubject &&
                DefaultMailBody == other.DefaultMailBody &&
                SerializedChallengeRequest.SequenceEqual(other.SerializedChallengeRequest) &&
                UserSid.SequenceEqual(other.UserSid) )
            {
                equals = true;
            }
            else
            {
                equals = false;
            }
            // Keeps both wrappers reachable until all eleven reads, including the sequence
            // enumerations, are finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return equals;
        }

    }

}
namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3922825959)]
    public partial class RemovableDriveInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Binds the wrapper to holder with the same id as the attribute.
        /// </summary>
        internal RemovableDriveInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3922825959)
        {
        }

        internal unsafe RemovableDriveInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3922825959)
        {
        }

        protected unsafe RemovableDriveInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RemovableDriveInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::product.encryption_common.RemovableDriveInfo* ToNativePointer()
        {
           return  (global::product.encryption_common.RemovableDriveInfo*)GetNativeValue();
           
        }

        /// <summary>
        /// InstancePath.
        /// </summary>
        public unsafe string InstancePath
        {
            
            get
            {
                
                // InstancePath has no setter, so it can only be read here. Each read decodes a new
                // string from the native buffer.
                string ret = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)GetNativeValue()));
                
                GC.KeepAlive(this);
                return ret;
                }
        }

        /// <summary>
        /// All compared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as RemovableDriveInfo;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // InstancePath is compared first, so FriendlyName is read only if the paths are equal.
            if (InstancePath == other.InstancePath &&
                FriendlyName == other.FriendlyName )
            {
                equals = true;
            }
            else
            {
                equals = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return equals;
        }

    }

}
namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2987481428)]
    public partial class PasswordComplexitySettings : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Holder-based constructor using the attribute's id. PasswordChangeSettings instead
        /// creates this type through the pointer constructor below, on its own memory.
        /// </summary>
        internal PasswordComplexitySettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2987481428)
        {
        }

        internal unsafe PasswordComplexitySettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2987481428)
        {
        }

        protected unsafe PasswordComplexitySettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PasswordComplexitySettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::product.encryption_common.PasswordComplexitySettings* ToNativePointer()
        {
           return  (global::product.encryption_common.PasswordComplexitySettings*)GetNativeValue();
           
        }

        /// <summary>
        /// MinimalLength.
        /// </summary>
        public unsafe uint MinimalLength
        {
            
            get
            {
                
               // Reads 4 bytes as an unsigned length straight from the record on each get.
               uint ret = *((uint*)GetNativeValue());
                
                GC.KeepAlive(this);
                return ret;
                }
            // Stored without any comparison against MaximalLength; for example, writing 0 leaves 0
            // in the native record.
            set
            {
               *((uint*)GetNativeValue()) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// All compared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as PasswordComplexitySettings;
            if (other == null)
            {
                return false;
            }

            bool equals;
            // Seven fields are compared. Two settings that differ only in RemovableDriveNeeded are
            // unequal, and because that field is tested last, all six earlier fields are read
            // first.
            if (MinimalLength == other.MinimalLength &&
                MaximalLength == other.MaximalLength &&
                DigitsOnly == other.DigitsOnly &&
                UseCapital == other.UseCapital &&
                UseDigit == other.UseDigit &&
                UseSpecialSymbol == other.UseSpecialSymbol && 
                RemovableDriveNeeded == other.RemovableDriveNeeded )
            {
                equals = true;
            }
            else
            {
                equals = false;
            }
            // Both wrappers are kept alive until every native-backed property read above has
            // completed.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return equals;
        }

    }

}
