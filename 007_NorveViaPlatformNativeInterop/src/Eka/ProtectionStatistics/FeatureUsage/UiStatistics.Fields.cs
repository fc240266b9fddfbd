using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    // The protected parameterless constructors make a new native record of the runtime type (see
    // EkaStruct()) for the records that declare no constructor. The constructors and fields that the statistics records of this folder use and don't
    // declare. Texts are 32 bytes each and follow one another: Scenario at 0, TechnicalIdentifier
    // at 32, BusinessIdentifier at 64, so the derived records' own fields start at 96 (as
    // BackupTaskNameWindowNextData reads); ContentID of the IPM records is the text at 96.
    public partial class UiStatisticsData
    {
        protected UiStatisticsData() { }
    }

    public partial class UiStatisticsDataWithScenario
    {
        protected UiStatisticsDataWithScenario() { }

        internal UiStatisticsDataWithScenario(IStructHolder holder) : base(holder, 277782627) { }

        internal unsafe UiStatisticsDataWithScenario(IStructHolder owner, void* pointer) : base(owner, pointer, 277782627) { }

        protected unsafe UiStatisticsDataWithScenario(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected UiStatisticsDataWithScenario(IStructHolder holder, uint id) : base(holder, id) { }

        private protected unsafe string ReadText(int offset)
        {
            string result = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + offset)));
            GC.KeepAlive(this);
            return result;
        }

        private protected unsafe void WriteText(int offset, string value)
        {
            Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + offset), value);
            GC.KeepAlive(this);
        }
    }

    public partial class UiStatisticsDataWithId
    {
        protected UiStatisticsDataWithId() { }

        internal UiStatisticsDataWithId(IStructHolder holder) : base(holder, 4156782118) { }

        internal unsafe UiStatisticsDataWithId(IStructHolder owner, void* pointer) : base(owner, pointer, 4156782118) { }

        protected unsafe UiStatisticsDataWithId(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected UiStatisticsDataWithId(IStructHolder holder, uint id) : base(holder, id) { }

        public string TechnicalIdentifier => ReadText(32);

        public string BusinessIdentifier => ReadText(64);
    }

    public partial class UiStatisticsIpmData
    {
        protected UiStatisticsIpmData() { }

        internal UiStatisticsIpmData(IStructHolder holder) : base(holder, 3486927197) { }

        internal unsafe UiStatisticsIpmData(IStructHolder owner, void* pointer) : base(owner, pointer, 3486927197) { }

        protected unsafe UiStatisticsIpmData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected UiStatisticsIpmData(IStructHolder holder, uint id) : base(holder, id) { }

        public string ContentID
        {
            get => ReadText(96);
            set => WriteText(96, value);
        }
    }
}
