using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    // The protected parameterless constructors make a new native record of the runtime type (see
    // EkaStruct()) for the records that declare no constructor; the other constructors and the
    // identifier fields are in 054's NotificationCenter_Objects(.Constructors).cs. Texts are 32 bytes
    // each: Scenario at 0, TechnicalIdentifier at 32, BusinessIdentifier at 64, ContentID at 96.
    public partial class UiStatisticsData
    {
        protected UiStatisticsData() { }
    }

    public partial class UiStatisticsDataWithScenario
    {
        protected UiStatisticsDataWithScenario() { }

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
    }

    public partial class UiStatisticsIpmData
    {
        protected UiStatisticsIpmData() { }
    }
}
