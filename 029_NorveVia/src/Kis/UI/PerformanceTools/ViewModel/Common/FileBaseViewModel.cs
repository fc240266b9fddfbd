namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
    using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;

    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

    using NorveVia.UI.Framework.Mvvm;

    /// <summary>
    /// A node of a file list: a file, or a group of files (duplicates), with its name, kind and size.
    /// </summary>
    public abstract class FileBaseViewModel : BaseViewModel
    {
        protected FileBaseViewModel(FeaturePromoMode promoMode, string name, FileType type, ulong size)
            : base("PerformanceTools")
        {
            PromoMode = promoMode;
            Name = name;
            Type = type;
            Size = size;
        }

        public FeaturePromoMode PromoMode { get; }

        public string Name { get; }

        public FileType Type { get; }

        public ulong Size { get; }
    }
}
