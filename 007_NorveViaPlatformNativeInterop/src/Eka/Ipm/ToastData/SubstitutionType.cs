namespace NorveVia.Platform.NativeInterop.Eka.Ipm.ToastData {
    /// <summary>
    /// Values are fixed by the native side; reorder nothing.
    /// </summary>
    public enum SubstitutionType : uint {
        OpenUrl = 0,
        LocalResource = 1,
        Substitution = 2,
        OpenApplicationPage = 3,
        // The names the UI's toast builders use; their values continue after the last.
        Action = 4,
        Url = 5,
        Text = 6
    }
}
