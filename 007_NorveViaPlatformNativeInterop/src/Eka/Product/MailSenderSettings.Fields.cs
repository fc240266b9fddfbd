using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

// The fields of the records in MailSenderSettings.cs (and PasswordChangeSettings.cs) that their Equals
// and the password views read. The native layouts give no offsets: the layout is inferred from the
// callers, fields in the order that Equals names them: native texts 32 bytes (read as the files' own
// first text fields are), numbers and the values that no enum of these namespaces names 4 bytes (kept as
// their raw native values), ids and times 8 bytes, flags 1 byte, vectors 16 bytes.
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    public partial class MailSenderSettings
    {
        /// <summary>A new native record, filled through the setters (the mail notification settings' test send makes one).</summary>
        public MailSenderSettings()
        {
        }

        public string To { get => ProductFields.Text(this, 32); set => ProductFields.SetText(this, 32, value); }
        public string SmtpServer { get => ProductFields.Text(this, 64); set => ProductFields.SetText(this, 64, value); }
        public uint SmtpPort { get => ProductFields.U32(this, 96); set => ProductFields.SetU32(this, 96, value); }
        public string Account { get => ProductFields.Text(this, 104); set => ProductFields.SetText(this, 104, value); }
        public string EncryptedPassword { get => ProductFields.Text(this, 136); set => ProductFields.SetText(this, 136, value); }
        public uint ConnectionSecurity => ProductFields.U32(this, 168);
        public string MailSenderName => ProductFields.Text(this, 176);
        public string MailSenderPosition => ProductFields.Text(this, 208);
    }

    internal static unsafe class ProductFields
    {
        internal static byte* At(EkaStruct record, int offset) => (byte*)record.NativeValue + offset;

        internal static uint U32(EkaStruct record, int offset)
        {
            uint value = *(uint*)At(record, offset);
            GC.KeepAlive(record);
            return value;
        }

        internal static void SetU32(EkaStruct record, int offset, uint value)
        {
            *(uint*)At(record, offset) = value;
            GC.KeepAlive(record);
        }

        internal static void SetText(EkaStruct record, int offset, string value)
        {
            record.m_holder.SetString(value, (ulong)offset, 32);
            GC.KeepAlive(record);
        }

        internal static ulong U64(EkaStruct record, int offset)
        {
            ulong value = *(ulong*)At(record, offset);
            GC.KeepAlive(record);
            return value;
        }

        internal static bool Flag(EkaStruct record, int offset)
        {
            bool value = *At(record, offset) != 0;
            GC.KeepAlive(record);
            return value;
        }

        internal static string Text(EkaStruct record, int offset)
        {
            string value = new string(Module1.ReadNativeChars((NativeCharBuffer*)At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }

        internal static IList<string> Texts(EkaStruct record, int offset)
        {
            IList<string> value = new StringVectorWrapper(new StructHolderFieldReference(record.m_holder, At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }

        internal static IList<byte> Bytes(EkaStruct record, int offset)
        {
            IList<byte> value = new ByteVectorWrapper(new StructHolderFieldReference(record.m_holder, At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    public partial class ChallengeInfoUI
    {
        public uint Type => ProductFields.U32(this, 8);
        public string DeviceFriendlyName => ProductFields.Text(this, 16);
        public IList<string> EncryptedFiles => ProductFields.Texts(this, 48);
        public DateTime TimeOfAppearance => Module1.FromUnixSeconds(ProductFields.U64(this, 64));
        public string DefaultSaveFileName => ProductFields.Text(this, 72);
        public string DefaultMailRecipient => ProductFields.Text(this, 104);
        public string DefaultMailSubject => ProductFields.Text(this, 136);
        public string DefaultMailBody => ProductFields.Text(this, 168);
        public IList<byte> SerializedChallengeRequest => ProductFields.Bytes(this, 200);
        public IList<byte> UserSid => ProductFields.Bytes(this, 216);
    }

    public partial class RemovableDriveInfo
    {
        public string FriendlyName => ProductFields.Text(this, 32);
    }

    public partial class PasswordComplexitySettings
    {
        public uint MaximalLength => ProductFields.U32(this, 4);
        public bool DigitsOnly => ProductFields.Flag(this, 8);
        public bool UseCapital => ProductFields.Flag(this, 9);
        public bool UseDigit => ProductFields.Flag(this, 10);
        public bool UseSpecialSymbol => ProductFields.Flag(this, 11);
        public bool RemovableDriveNeeded => ProductFields.Flag(this, 12);
    }

    public partial class PasswordChangeSettings
    {
        public bool AllowPreviousPassword => ProductFields.Flag(this, 16);
    }
}
