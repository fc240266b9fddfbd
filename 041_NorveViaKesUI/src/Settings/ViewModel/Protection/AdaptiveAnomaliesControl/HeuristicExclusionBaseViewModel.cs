/*
 * Exposes the fields of one heuristic exclusion as bindable string properties for the exclusion
 * views. The constructor ties each path, hash and description property to a member of the
 * HeuristicExclusion that a subclass supplies. That same exclusion is also the model that the base
 * class reads and writes. The user is handled apart: UserSid converts between the string form
 * shown in the UI and the binary SID stored in the exclusion.
 */
using System.Linq.Expressions;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kes.UI.AdaptiveAnomaliesControl;
using NorveVia.Kes.UI.Settings.Extensions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl
{
    public abstract class HeuristicExclusionBaseViewModel : BindableViewModel<HeuristicExclusion>
    {
        /// <summary>
        /// The single exclusion instance that every property and the Model override read and write.
        /// </summary>
        internal abstract HeuristicExclusion HeuristicExclusion { get; }

        #region Properties

        public string Description
        {
            get => GetValue<string>("Description");
            set => SetValue("Description", value);
        }

        public string TargetObjectHash
        {
            get => GetValue<string>("TargetObjectHash");
            set => SetValue("TargetObjectHash", value);
        }

        public string TargetObjectPath
        {
            get => GetValue<string>("TargetObjectPath");
            set => SetValue("TargetObjectPath", value);
        }

        public string TargetProcessHash
        {
            get => GetValue<string>("TargetProcessHash");
            set => SetValue("TargetProcessHash", value);
        }

        public string TargetProcessPath
        {
            get => GetValue<string>("TargetProcessPath");
            set => SetValue("TargetProcessPath", value);
        }

        public string SourceObjectHash
        {
            get => GetValue<string>("SourceObjectHash");
            set => SetValue("SourceObjectHash", value);
        }

        public string SourceObjectPath
        {
            get => GetValue<string>("SourceObjectPath");
            set => SetValue("SourceObjectPath", value);
        }

        public string SourceProcessHash
        {
            get => GetValue<string>("SourceProcessHash");
            set => SetValue("SourceProcessHash", value);
        }

        public string SourceProcessPath
        {
            get => GetValue<string>("SourceProcessPath");
            set => SetValue("SourceProcessPath", value);
        }

        /// <summary>
        /// Read from the exclusion on every access, and refreshed by the UserSid setter.
        /// </summary>
        public string PrincipalName => HeuristicExclusion.GetUserName();

        public string UserSid
        {
            // The string form is converted from the binary SID on first read and then cached in
            // _userSid.
            get => _userSid ??= PrincipalInfoProvider.BinarySidToStringSid(HeuristicExclusion.UserSid);
            set
            {
                // An unchanged value is ignored, leaving the stored SID and user name intact.
                if (_userSid == value) return;

                // The old SID bytes and user name are cleared before conversion, so a new SID
                // never keeps the previous user's name.
                HeuristicExclusion.UserSid.Clear();
                HeuristicExclusion.UserName = string.Empty;

                var sidAsBytes = PrincipalInfoProvider.StringSidToBinarySid(value);
                // A string that converts to no bytes leaves the exclusion with an empty SID and
                // caches an empty string. For example, a value that cannot be parsed ends with
                // UserSid empty and PrincipalName recomputed from the cleared exclusion.
                if (sidAsBytes.Length != 0)
                {
                    HeuristicExclusion.UserSid.AddRange(sidAsBytes);
                    _userSid = value;
                }
                else
                {
                    _userSid = string.Empty;
                }
                // PrincipalName depends on the SID and user name just rewritten, so its binding is
                // told to refresh.
                RaisePropertyChanged(nameof(PrincipalName));
            }
        }

        #endregion

        #region ctor

        protected HeuristicExclusionBaseViewModel()
        : base("AdaptiveAnomaliesControl")
        {
            // The binding names here must match the strings used in the property getters and
            // setters above.
            Bind<string>("Description", e => e.ExclDescription);
            Bind<string>("TargetObjectHash", e => e.TargetObjectHashSha256);
            Bind<string>("TargetObjectPath", e => e.TargetObjectPath);
            Bind<string>("TargetProcessHash", e => e.TargetProcessHashSha256);
            Bind<string>("TargetProcessPath", e => e.TargetProcessPath);
            Bind<string>("SourceObjectHash", e => e.SourceObjectHashSha256);
            Bind<string>("SourceObjectPath", e => e.SourceObjectPath);
            Bind<string>("SourceProcessHash", e => e.SourceProcessHashSha256);
            Bind<string>("SourceProcessPath", e => e.SourceProcessPath);
        }

        #endregion

        protected override HeuristicExclusion Model => HeuristicExclusion;

        #region privates

        private string? _userSid;

        #endregion
    }
}
