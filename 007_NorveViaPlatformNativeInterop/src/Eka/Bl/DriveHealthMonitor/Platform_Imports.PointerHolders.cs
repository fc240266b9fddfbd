// The other half of the PointerHolder structs in Platform_Imports.cs: GetValue, which their
// op_Implicit calls, hands out the held record's native address, typed as op_Implicit (or value) returns it.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial struct PointerHolderOne
    {
        private unsafe NativeLayouts.types.Record108* GetValue() => (NativeLayouts.types.Record108*)m_value.GetValue();
    }

    internal partial struct PointerHolderTwo
    {
        private unsafe NativeLayouts.types.Record107* GetValue() => (NativeLayouts.types.Record107*)m_value.GetValue();
    }

    internal partial struct PointerHolderThree
    {
        private unsafe NativeLayouts.types.Record109* GetValue() => (NativeLayouts.types.Record109*)m_value.GetValue();
    }

    internal partial struct PointerHolderFour
    {
        private unsafe NativeLayouts.types.Record104* GetValue() => (NativeLayouts.types.Record104*)m_value.GetValue();
    }

    internal partial struct PointerHolderFive
    {
        private unsafe NativeLayouts.types.NativeBlock046* GetValue() => (NativeLayouts.types.NativeBlock046*)m_value.GetValue();
    }

    internal partial struct PointerHolderSix
    {
        private unsafe NativeLayouts.types.Record103* GetValue() => (NativeLayouts.types.Record103*)m_value.GetValue();
    }

    internal partial struct PointerHolderSeven
    {
        private unsafe NativeLayouts.types.Record105* GetValue() => (NativeLayouts.types.Record105*)m_value.GetValue();
    }

    internal partial struct PointerHolderEight
    {
        private unsafe NativeLayouts.types.NativeBlock021* GetValue() => (NativeLayouts.types.NativeBlock021*)m_value.GetValue();
    }

    internal partial struct PointerHolderNine
    {
        private unsafe NativeLayouts.types.NativeRecord55* GetValue() => (NativeLayouts.types.NativeRecord55*)m_value.GetValue();
    }

    internal partial struct PointerHolderTen
    {
        private unsafe NativeLayouts.types.NativeRecord54* GetValue() => (NativeLayouts.types.NativeRecord54*)m_value.GetValue();
    }

    internal partial struct PointerHolderEleven
    {
        private unsafe NativeLayouts.types.Record101* GetValue() => (NativeLayouts.types.Record101*)m_value.GetValue();
    }

    internal partial struct PointerHolderTwelve
    {
        private unsafe NativeLayouts.types.Record100* GetValue() => (NativeLayouts.types.Record100*)m_value.GetValue();
    }

    internal partial struct PointerHolderThirteen
    {
        private unsafe NativeLayouts.types.NativeBlock023* GetValue() => (NativeLayouts.types.NativeBlock023*)m_value.GetValue();
    }

    internal partial struct PointerHolderFourteen
    {
        private unsafe NativeLayouts.types.Record102* GetValue() => (NativeLayouts.types.Record102*)m_value.GetValue();
    }

    internal partial struct PointerHolderFifteen
    {
        private unsafe NativeLayouts.types.Record106* GetValue() => (NativeLayouts.types.Record106*)m_value.GetValue();
    }
}
