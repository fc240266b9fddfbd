/*
 * Names six groups of ESRB categories and tags a CategoriesGroup of EsrbContentCategories with one
 * of them. All blocking and saving behaviour comes from CategoriesGroup.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings
{
    /// <summary>
    /// Declared in the same order in which EsrbCategoriesPageViewModel lists the groups on the
    /// page.
    /// </summary>
    public enum EsrbCategoriesGroupType
    {
        Violence,
        ExplicitLanguage,
        Drugs,
        Gambling,
        SexualThemes,
        Other, 
    }    

    public class EsrbCategoriesGroup : CategoriesGroup<EsrbContentCategories>
    {
        public EsrbCategoriesGroup(EsrbCategoriesGroupType type, IList<uint> blockedCategories, SaveChanges saveChanges)
            : base(blockedCategories, saveChanges)
        {
            Type = type;
        }

        public EsrbCategoriesGroupType Type { get; private set; }
    }
}
