namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
    using System;

    using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;

    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// One found file. Ticking or unticking it tells its owner, which keeps the selection; the
    /// silent setter leaves that to the caller.
    /// </summary>
    public sealed class FileViewModel : FileBaseViewModel
    {
        private readonly IFileOwner _owner;
        private bool _isChecked;

        public FileViewModel(
            FeaturePromoMode promoMode,
            IFileOwner owner,
            string name,
            string fullPath,
            ulong size,
            DateTime created,
            FileType type,
            uint id,
            int generation,
            bool isChecked)
            : base(promoMode, name, type, size)
        {
            Guard.ArgumentIsNotNull(owner, nameof(owner));

            _owner = owner;
            FullPath = fullPath;
            Created = created;
            Id = id;
            Generation = generation;
            _isChecked = isChecked;
        }

        public string FullPath { get; }

        public DateTime Created { get; }

        public uint Id { get; }

        public int Generation { get; }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (value == _isChecked) return;
                SetIsCheckedSilently(value);
                if (value)
                {
                    _owner.AddSelectedFile(this);
                }
                else
                {
                    _owner.RemoveSelectedFile(this);
                }
            }
        }

        /// <summary>
        /// Changes the tick without telling the owner.
        /// </summary>
        public void SetIsCheckedSilently(bool value)
        {
            _isChecked = value;
            RaisePropertyChanged(nameof(IsChecked));
        }

        public override string ToString() => $"FileViewModel(Name={Name} Id={Id} Generation={Generation})";
    }
}
