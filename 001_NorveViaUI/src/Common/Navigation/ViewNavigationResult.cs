namespace NorveVia.UI.Common.Navigation
{
    /// <summary>
    /// The information about SmartNavigate call result
    /// </summary>
    public sealed class ViewNavigationResult
    {
        /// <summary>
        /// For a SmartNavigate call to the page already shown, the flag is false and no request is
        /// made.
        /// </summary>
        public ViewNavigationResult(string targetUriFull, bool isActivePageChanged)
        {
            TargetUriFull = targetUriFull;
            IsActivePageChanged = isActivePageChanged;
        }

        public string TargetUriFull { get; }

        /// <summary>
        /// Was page change called or not
        /// </summary>
        public bool IsActivePageChanged { get; }
    }
}
