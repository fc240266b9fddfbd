/*
 * XAML markup extension that yields an icon extracted from a DLL in the Windows system directory,
 * shell32.dll by default, chosen by index and size. Extraction goes through
 * IconRetriever.ExtractIconFromFile, wrapped once for all instances by FuncMemoizer.Memoize, and
 * each request returns a clone of the result.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Drawing;

namespace NorveVia.UI.Core.Visuals.Helpers.ImageSourceHelpers
{
    [MarkupExtensionReturnType(typeof(ImageSource))]
    public sealed class SystemIconsExtension : MarkupExtension
    {
        private const string DefaultSystemLibraryName = "shell32.dll";
        private static readonly Func<string, int, bool, ImageSource> CreateIcon =
            FuncMemoizer.Memoize<string, int, bool, ImageSource>(IconRetriever.ExtractIconFromFile);

        /// <summary>
        /// Without an argument, the icon index is 1.
        /// </summary>
        public SystemIconsExtension()
            : this(1)
        {
      
        }

        public SystemIconsExtension(int iconIndex)
        {
            SystemLibrary = DefaultSystemLibraryName;
            IsLarge = false;
            IconIndex = iconIndex;
        }

        public string SystemLibrary { get; set; }

        /// <summary>
        /// Lets XAML serialization map IconIndex back to the iconIndex constructor parameter.
        /// </summary>
        [ConstructorArgument("iconIndex")]
        public int IconIndex { get; set; }

        public bool IsLarge { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            serviceProvider.ArgumentIsNotNull(nameof(serviceProvider));

            return ProvideValue();
        }

        public ImageSource ProvideValue()
        {
            var dllPath = LongNameIO.LongPath.Combine(Environment.SystemDirectory, SystemLibrary);
            // IconIndex is passed negated, together with the full path and IsLarge.
            var icon = CreateIcon(dllPath, -IconIndex, IsLarge);
            // Cloning gives each caller its own ImageSource; a null result is returned as null.
            return icon?.Clone();
        }
    }
}
