using NorveVia.Platform.UI.Settings.ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack
{
    /// <summary>
    /// List entry of one anti-tracking exclusion address. IsValid always returns true because the
    /// format is checked in the edit dialog.
    /// </summary>
    public sealed class DoNotTrackExclusionItem : CheckableListItemBase
    {
        private string _url;

        public string Url
        {
            get => _url;
            set => SetProperty(ref _url, value);
        }

        public override bool IsValid()
        {
            return true;
        }
    }
}
