/*
 * Edits the KSVLA connection tag and whether tags are used, and holds back Commit while an enabled
 * tag is not valid.
 */
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla
{
    public sealed class KsvlaConnectionTagComponentViewModel : CompatibilityLayerSettingsViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings>
    {
        /// <summary>
        /// This is the longest tag Commit accepts: 255 characters pass and 256 fail.
        /// </summary>
        private const uint MaxTagLength = 255;
        private bool _isInvalidTag;

        public KsvlaConnectionTagComponentViewModel(IKesSettingsManager settingsManager)
            : base(Guard.EnsureArgumentIsNotNull(settingsManager).KSVLASettings, "KSVLA")
        {
            Bind(nameof(UseTags), c => c.UseTags.Value);
            Bind(nameof(Tag), c => c.Tag.Value);
        }

        public bool UseTags
        {
            get => GetValue<bool>(nameof(UseTags));
            set
            {
                SetValue(nameof(UseTags), value);
                // Any edit clears the error flag, so the warning lasts only until the user changes
                // something.
                IsInvalidTag = false;
            }
        }

        public bool IsInvalidTag
        {
            get => _isInvalidTag;
            private set => SetProperty(ref _isInvalidTag, value);
        }

        public string Tag
        {
            get => GetValue<string>(nameof(Tag));
            set
            {
                // The tag is stored trimmed, so "  web  " is kept as "web" and a tag made only of
                // spaces becomes empty.
                SetValue(nameof(Tag), value.Trim());
                IsInvalidTag = false;
            }
        }

        public override void Commit()
        {
            // Tags are checked only when they are enabled. An empty or whitespace tag, a tag
            // containing ';' such as "a;b", or one longer than 255 characters sets IsInvalidTag
            // and skips base.Commit.
            IsInvalidTag = UseTags && (String.IsNullOrWhiteSpace(Tag) || Tag.Contains(';') || Tag.Length > MaxTagLength);
            if (!IsInvalidTag)
            {
                base.Commit();
            }
        }
    }
}
