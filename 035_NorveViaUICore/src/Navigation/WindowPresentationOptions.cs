namespace NorveVia.UI.Core.Navigation
{
    /// <summary>
    /// Instances come only from the two factory methods below, since the constructor is private;
    /// callers may still change the properties afterwards.
    /// </summary>
    public class WindowPresentationOptions
    {
        public static WindowPresentationOptions DefaultOptionsForWindow()
        {
            return new WindowPresentationOptions
            {
                ShowAlgorithm = WindowPresentationShowAlgorithm.ShowWindowInFront,
                MakeWindowTopmost = false,
                BringToTop = false
            };
        }

        /// <summary>
        /// Dialogs differ from windows by showing modally and bringing themselves to the top;
        /// neither default makes the window topmost.
        /// </summary>
        public static WindowPresentationOptions DefaultOptionsForDialog()
        {
            return new WindowPresentationOptions
            {
                ShowAlgorithm = WindowPresentationShowAlgorithm.ShowDialog,
                MakeWindowTopmost = false,
                BringToTop = true
            };
        }

        public WindowPresentationShowAlgorithm ShowAlgorithm { get; set; }
        public bool MakeWindowTopmost { get; set; }
        public bool BringToTop { get; set; }

        private WindowPresentationOptions()
        {
        }
    }
}
