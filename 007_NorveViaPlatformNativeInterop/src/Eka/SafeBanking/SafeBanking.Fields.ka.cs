// The fields of the safe-banking records that their Equals compare and that their files do not declare.
// The native layout is inferred from those callers, not known: after the field each file reads at offset
// 0, the fields follow in the order Equals names them (4-byte numbers and enums and 1-byte flags in an
// 8-byte slot, 32-byte texts, optional texts 40 bytes, optional flags 8, optional times 16, vectors 24,
// nested records inline). Optional values are read through the native optional entry points, as the
// Wi-Fi protection wrappers read theirs. The records that hold cookie lists
// are in SafeBrowser/NavigateParams.Fields.ka.cs.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser;
using NorveVia.UI.Framework.Eka.Optional;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
    internal static unsafe class SafeBankingFields
    {
        internal const int TextSize = 32, OptionalTextSize = 40, VectorSize = 24;

        internal static Option<string> OptionalText(EkaStruct record, int offset)
        {
            var slot = (eka.optional_u16string*)F.At(record, offset);
            Option<string> value = Module1.IsOptionalEmpty(slot)
                ? Option.None<string>()
                : Option.Some(new string(Module1.GetU16StringData(Module1.GetOptionalValue(slot))));
            GC.KeepAlive(record);
            return value;
        }

        internal static bool? OptionalFlag(EkaStruct record, int offset)
        {
            bool? value = Module1.ReadOptionalFlag((NativeLayouts.bcx*)F.At(record, offset));
            GC.KeepAlive(record);
            return value;
        }

        internal static DateTime? OptionalTime(EkaStruct record, int offset)
        {
            ulong? value = Module1.ReadOptionalTime((NativeLayouts.Record28*)F.At(record, offset));
            GC.KeepAlive(record);
            return value.HasValue ? Module1.FromUnixSeconds(value.Value) : (DateTime?)null;
        }

        /// <summary>
        /// Native stand-in: an optional text is written through the native optional's own entry
        /// points, which the product's native side holds; without that host the write throws.
        /// </summary>
        internal static void SetOptionalText(EkaStruct record, int offset, Option<string> value)
        {
            throw new NotSupportedException("Writing a native optional text needs the product's native side.");
        }

        /// <summary>
        /// Native stand-in: an optional flag is written through the native optional's own entry
        /// points, as the text above; without that host the write throws.
        /// </summary>
        internal static void SetOptionalFlag(EkaStruct record, int offset, bool? value)
        {
            throw new NotSupportedException("Writing a native optional flag needs the product's native side.");
        }

    }

    public partial class SafeBrowserStartupInfo
    {
        public string Referer => F.Text(this, 32);
        public BrowserType LaunchedFromBrowserType => (BrowserType)F.U32(this, 64);
        public DateTime StartRequestTime => F.Time(this, 72);
        public bool? TransferBrowserProfile => SafeBankingFields.OptionalFlag(this, 80);
    }

    public partial class UserUrlSettings
    {
        public StartAction StartAction
        {
            get => (StartAction)F.U32(this, 0);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetU32(this, 0, (uint)value);
        }
        public string Url => F.Text(this, 8);
        public string Title
        {
            get => F.Text(this, 40);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetText(this, 40, value);
        }
        public bool IsModifiedFromStub => F.Flag(this, 72);
        public uint NonPersistentFlags => F.U32(this, 80);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience
{
    public partial class AdditionalSentInfo
    {
        public string RefererUrl => F.Text(this, 32);
    }

    public partial class FeedbackInfo
    {
        /// <summary>A new native feedback record (the safe-banking feedback window fills one).</summary>
        public FeedbackInfo()
        {
        }

        public string UserDescription
        {
            get => F.Text(this, 8);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetText(this, 8, value);
        }
        public string MalfunctionSymptom
        {
            get => F.Text(this, 40);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetText(this, 40, value);
        }
        public Option<string> Url
        {
            get => SafeBankingFields.OptionalText(this, 72);
            set => SafeBankingFields.SetOptionalText(this, 72, value);
        }
        public FeedbackRating FeedbackRating
        {
            get => (FeedbackRating)F.U32(this, 112);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetU32(this, 112, (uint)value);
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
{
    public partial class Cookie
    {
        public Option<string> Value => SafeBankingFields.OptionalText(this, 32);
        public Option<string> Domain => SafeBankingFields.OptionalText(this, 72);
        public Option<string> Path => SafeBankingFields.OptionalText(this, 112);
        public bool? Secure => SafeBankingFields.OptionalFlag(this, 152);
        public bool? HttpOnly => SafeBankingFields.OptionalFlag(this, 160);
        public DateTime? ExpirationDate => SafeBankingFields.OptionalTime(this, 168);
    }
}
