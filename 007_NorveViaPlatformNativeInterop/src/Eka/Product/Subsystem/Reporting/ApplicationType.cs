namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum ApplicationType
    {
        Unknown = -1,

        AVP,

        System,

        Remote,

        Other,

        // The reports model names them, and no value is given anywhere;
        // next free values, kCOMKernel inside (kUI, kGUI], the range LocalizeApplicationName localizes.
        kUI,

        kCOMKernel,

        kGUI,

        Original
    }
}
