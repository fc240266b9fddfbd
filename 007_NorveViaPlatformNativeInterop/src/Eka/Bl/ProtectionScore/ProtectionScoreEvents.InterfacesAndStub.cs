/*
 * Declares the protection score link: a provider that reads and sets the selected problem
 * categories and lists a category's ProductFeature values, an events interface told of score
 * changes, and a 24-byte native stub.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore
{
    [Details.Interface(Id = 0x11F9D0BFu)]
    public interface IProtectionScoreEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                              System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnProtectionScoreChanged(IList<ProblemCategoryScoreInfo> selectedCategories);
    }

    [Details.Interface(Id = 0x88D33299u)]
    public interface IProtectionScoreProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                                System.IDisposable
    {
        IList<ProblemCategoryScoreInfo> GetSelectedCategoriesInfo();
        IList<ProductFeature> GetFeatures(ProblemCategory category);

        /// <summary>
        /// Takes the same ProblemCategoryScoreInfo list type that GetSelectedCategoriesInfo and the
        /// change event carry, so a list that was read can be passed back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetSelectedCategories(IList<ProblemCategoryScoreInfo> selectedCategories);
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct ProtectionScoreEventsStub
    {
        private long alignmentMember;
    }
}
