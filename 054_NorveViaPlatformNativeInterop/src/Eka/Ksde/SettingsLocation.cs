using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// A saved VPN location: the out location and, each optional, the content service, the proxy location
    /// and the profile (the fields its callers in part 055 read and set). The construct factory wraps it by
    /// this id (ContructFactory.cs). The native layout gives no offsets: the layout is inferred from the
    /// callers, fields in the order they name them: a native text takes 32 bytes (NativeFieldAccessor), an
    /// optional text a text and its has-value byte, aligned to 8 (40 bytes).
    /// </summary>
    [NativeStructInfo(Id = 1691899448u)]
    public class SettingsLocation : EkaStruct, IUnknownStruct
    {
        private const ulong TextSize = 32;
        private const ulong OptionalTextSize = 40;

        public SettingsLocation()
        {
        }

        internal SettingsLocation(IStructHolder holder) : base(holder, 1691899448u)
        {
        }

        internal unsafe SettingsLocation(IStructHolder owner, void* pointer) : base(owner, pointer, 1691899448u)
        {
        }

        public string OutLocation
        {
            get => NativeFieldAccessor.ReadString(m_holder, 0, TextSize, 0);
            set => NativeFieldAccessor.WriteString(value, m_holder, 0, TextSize);
        }

        public Option<string> ContentService
        {
            get => ReadOptionalText(TextSize, 1);
            set => WriteOptionalText(value, TextSize);
        }

        public Option<string> ProxyLocation
        {
            get => ReadOptionalText(TextSize + OptionalTextSize, 2);
            set => WriteOptionalText(value, TextSize + OptionalTextSize);
        }

        public Option<string> Profile
        {
            get => ReadOptionalText(TextSize + 2 * OptionalTextSize, 3);
            set => WriteOptionalText(value, TextSize + 2 * OptionalTextSize);
        }

        private Option<string> ReadOptionalText(ulong offset, ulong field)
        {
            Option<string> result = NativeFieldAccessor.ReadByte(m_holder, offset + TextSize, 1, field) == 0
                ? Option.None<string>()
                : Option.Some(NativeFieldAccessor.ReadString(m_holder, offset, TextSize, field));
            GC.KeepAlive(this);
            return result;
        }

        private void WriteOptionalText(Option<string> value, ulong offset)
        {
            if (value != null && value.HasValue)
            {
                NativeFieldAccessor.WriteString(value.Value, m_holder, offset, TextSize);
                NativeFieldAccessor.WriteByte(1, m_holder, offset + TextSize, 1);
            }
            else
            {
                NativeFieldAccessor.WriteByte(0, m_holder, offset + TextSize, 1);
            }
            GC.KeepAlive(this);
        }
    }
}
