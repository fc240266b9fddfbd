namespace NorveVia.Platform.NativeInterop.Enums.ipm
{
    /// <summary>
    /// The application action an IPM purchase action maps to. No values are given by the code: the members
    /// take positional values in the order the purchase extensions name them.
    /// </summary>
    public enum ApplicationActionType : uint
    {
        GoToWebPage,
        RunApplication,
        GoToApplicationPage,
        CheckAccount
    }
}
