using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.PatchManagement.UpdateList.ViewModel
{
    /// <summary>
    /// Licence agreement entry for a third-party application or one of its prerequisites. Index 0
    /// marks the main agreement, and higher indexes mark additional ones.
    /// </summary>
    public sealed class ThirdPartyEulaViewModel : BaseViewModel
    {
        private readonly string _prerequisiteName;
        private readonly string _url;
        private readonly ThirdPartyEulaType _eulaType;
        private readonly int _index;

        /// <summary>
        /// Application agreement with no prerequisite name. Index 0 gives UpdateEula; 1 or more
        /// gives UpdateEulaWithIndex.
        /// </summary>
        public ThirdPartyEulaViewModel(string url, int index = 0)
            : this(url, null, index, index == 0 ? ThirdPartyEulaType.UpdateEula : ThirdPartyEulaType.UpdateEulaWithIndex)
        {
        }

        /// <summary>
        /// Prerequisite agreement: index 0 gives PrerequisiteEula, and higher indexes give
        /// PrerequisiteEulaWithIndex. The name check runs after the chained constructor, so url and
        /// index errors are reported first.
        /// </summary>
        public ThirdPartyEulaViewModel(string url, string prerequisiteName, int index = 0)
            : this(url, prerequisiteName, index, index == 0 ? ThirdPartyEulaType.PrerequisiteEula : ThirdPartyEulaType.PrerequisiteEulaWithIndex)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(prerequisiteName, nameof(prerequisiteName));
        }

        private ThirdPartyEulaViewModel(string url, string prerequisiteName, int index, ThirdPartyEulaType eulaType)
        {
            // The URL must be non-empty and the index non-negative. A negative index is rejected
            // even though the public constructors would map it to an additional type.
            Guard.ArgumentIsNotNullOrEmpty(url, nameof(url));
            Guard.Argument(index >= 0, "index >= 0");

            _url = url;
            _prerequisiteName = prerequisiteName;
            _eulaType = eulaType;
            _index = index;
        }

        public string Url
        {
            get { return _url; }
        }

        public string PrerequisiteName
        {
            get { return _prerequisiteName; }
        }

        public int Index
        {
            get { return _index; }
        }

        public ThirdPartyEulaType EulaType
        {
            get { return _eulaType; }
        }
    }
}
