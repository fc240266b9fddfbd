/*
 * Holds one protection-scope folder path as a list item, checked against PathValidators each time
 * IsPathInvalid is read.
 */
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Framework.UiKit.Compatibility;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{
    public class ProtectionScopePathItem : SwitchableAndCheckableListItemBase
    {
        public ProtectionScopePathItem()
        { }

        /// <summary>
        /// enabled defaults to false, so an item built from a path alone starts disabled.
        /// </summary>
        public ProtectionScopePathItem(string path, bool enabled = false)
        {
            _path = path;
            Enabled = enabled;
        }

        public string Path
        {
            get { return _path; }
            set
            {
                this.SetProperty(ref _path, value, () => RaisePropertyChanged(nameof(IsPathInvalid)));
            }
        }

        /// <summary>
        /// Any result other than PathValidationError.None marks the path invalid.
        /// </summary>
        public bool IsPathInvalid => PathValidators.IsValid(_path) != PathValidationError.None;

        public override bool IsValid() => !IsPathInvalid;

        private string _path;
    }
}
