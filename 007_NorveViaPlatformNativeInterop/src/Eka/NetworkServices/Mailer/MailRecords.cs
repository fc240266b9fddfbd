namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices.Mailer
{
    /// <summary>
    /// A mail recipient that IMailer.SendMail takes, written from its callers (they create it and set its address). Id:
    /// CRC-32 of "network_services.mailer.Recipient", the rule IMailer's id follows; the address is a 32-byte native
    /// text at offset 0 (inferred: no layout is given).
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1448051324u)]
    public class Recipient : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        public Recipient() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1448051324u))
        {
        }

        internal Recipient(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1448051324u)
        {
        }

        public unsafe string Address
        {
            get => MailRecordText.Read(this, (byte*)m_holder.GetValue());
            set => MailRecordText.Write(this, (byte*)m_holder.GetValue(), value);
        }
    }

    /// <summary>
    /// A file attached to a mail, written from its callers (they set its path and shown name). Id: CRC-32 of
    /// "network_services.mailer.Attachment"; the path and the name are 32-byte native texts at offsets 0 and 32
    /// (inferred in the callers' order).
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 802313953u)]
    public class Attachment : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        public Attachment() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(802313953u))
        {
        }

        internal Attachment(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 802313953u)
        {
        }

        public unsafe string FilePath
        {
            get => MailRecordText.Read(this, (byte*)m_holder.GetValue());
            set => MailRecordText.Write(this, (byte*)m_holder.GetValue(), value);
        }

        public unsafe string DisplayName
        {
            get => MailRecordText.Read(this, (byte*)m_holder.GetValue() + 32);
            set => MailRecordText.Write(this, (byte*)m_holder.GetValue() + 32, value);
        }
    }

    /// <summary>
    /// Reads and writes the records' native texts, as the Ucp credentials do.
    /// </summary>
    internal static class MailRecordText
    {
        internal static unsafe string Read(object owner, byte* field)
        {
            var text = global::NorveVia.Platform.NativeInterop.Eka.Ucp.PInvoke.Helper.EnumHelper.GetWString((global::eka.types.StringValue*)field);
            global::System.GC.KeepAlive(owner);
            return text;
        }

        internal static unsafe void Write(object owner, byte* field, string value)
        {
            global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)field, value);
            global::System.GC.KeepAlive(owner);
        }
    }
}
