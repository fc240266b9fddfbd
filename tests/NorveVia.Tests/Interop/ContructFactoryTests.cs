using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using Xunit;

namespace NorveVia.Tests.Interop
{
    /// <summary>
    /// 054's struct factory: a record id sent by the core gives the wrapper of that record over
    /// the holder's memory; an unknown id, or a known one with no holder, leaves the caller's value.
    /// </summary>
    public class ContructFactoryTests
    {
        [Theory]
        [InlineData(1014144344u, typeof(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem))]
        [InlineData(3122759451u, typeof(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.RepeatableItem))]
        public unsafe void TheIpmItemWrappersCarryTheIdTheyAreBuiltFor(uint id, Type wrapper)
        {
            using var holder = new ZeroedStructHolder(256);
            EkaStruct result = null;

            Assert.True(ContructFactory.CreateStructObject(holder, holder.GetValue(), id, ref result));
            Assert.IsType(wrapper, result);
            Assert.Equal(id, result.SerId);
        }

        [Fact]
        public unsafe void KnownIdsGiveTheirRecordOverTheHolder()
        {
            using var holder = new ZeroedStructHolder(256);
            EkaStruct result = null;

            Assert.True(ContructFactory.CreateStructObject(holder, holder.GetValue(), 3386826506u, ref result));
            Assert.IsType<NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.ClickData>(result);
            Assert.Equal(3386826506u, result.SerId);
            Assert.True(result.NativeValue == holder.GetValue());

            Assert.True(ContructFactory.CreateStructObject(holder, holder.GetValue(), 4200293770u, ref result));
            Assert.IsType<NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat.SaleSchedule>(result);
        }

        [Fact]
        public unsafe void UnknownIdOrNoHolderKeepsTheCallersValue()
        {
            using var holder = new ZeroedStructHolder(256);
            EkaStruct result = null;
            ContructFactory.CreateStructObject(holder, holder.GetValue(), 3386826506u, ref result);
            var kept = result;

            Assert.False(ContructFactory.CreateStructObject(holder, holder.GetValue(), 0u, ref result));
            Assert.Same(kept, result);
            Assert.True(ContructFactory.CreateStructObject(null, holder.GetValue(), 4200293770u, ref result));
            Assert.Same(kept, result);
        }
    }
}
