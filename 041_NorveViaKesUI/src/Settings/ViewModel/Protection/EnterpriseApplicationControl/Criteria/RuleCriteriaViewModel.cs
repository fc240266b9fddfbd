/*
 * Edits the criteria of one application control rule as a list screen, working directly on the
 * criteria list passed in rather than on a copy. Adds and edits go through the injected view
 * launcher, which opens the add view, the file editor or the category picker depending on whether
 * there is a criterion and what type it has. Each committed criterion is coerced before the base
 * class receives it. A category pick can create several criteria at once, and the extras are added
 * straight to both the list and the displayed items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Criteria
{
    public class RuleCriteriaViewModel : ItemListViewModelBase<CriterionItemViewModel, Criterion>
    {
        #region Constructors

        public RuleCriteriaViewModel(BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            IList<Criterion> criteria,
            bool enableControlModules,
            ICriteriaItemFactory criteriaItemFactory,
            IInternalEacViewLauncher viewLauncher)
            : base(backNavigationService, passwordAllowanceChecker, nameof(EnterpriseApplicationControl))
        {
            Guard.ArgumentIsNotNull(criteria, nameof(criteria));
            Guard.ArgumentIsNotNull(criteriaItemFactory, nameof(criteriaItemFactory));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            _viewLauncher = viewLauncher;
            _criteria = criteria;
            _enableControlModules = enableControlModules;
            _criteriaItemFactory = criteriaItemFactory;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Reports no pending changes because adds and edits write straight into _criteria rather
        /// than into a copy that would need saving.
        /// </summary>
        protected override bool HasChanges => false;

        /// <summary>
        /// Nothing to save: every edit has already gone into the shared criteria list.
        /// </summary>
        protected override void OnConfirm()
        {
        }

        /// <summary>
        /// Runs the base class's change on the caller's own list, so the change lands in the same
        /// list object that was passed to the constructor.
        /// </summary>
        protected override void ApplySettingsItemList(Action<IList<Criterion>> change)
        {
            change(_criteria);
        }

        protected override Criterion ConvertListItemToSettingsItem(CriterionItemViewModel item)
        {
            // A null item fails the guard; otherwise the criterion comes from the item view model.
            return Guard.EnsureArgumentIsNotNull(item, nameof(item)).GetCriterion();
        }

        protected override CriterionItemViewModel ConvertSettingsItemToListItem(Criterion criterion)
        {
            // Item view models come from the injected factory, and the KlCategory branch of
            // EditCriterion also uses this to build its extra rows.
            return _criteriaItemFactory.MakeCriteriaItemViewModel(criterion);
        }

        protected override void OnAddItem(CriterionItemViewModel listItem, Criterion criterion)
        {
            Guard.ArgumentIsNotNull(criterion, nameof(criterion));

            // Only the criterion goes into the shared list; the list item argument is not used
            // here.
            _criteria.Add(criterion);
        }

        protected override void EditListItem(Criterion criterion, Action<Criterion> commitCallback)
        {
            Guard.ArgumentIsNotNull(commitCallback, nameof(commitCallback));

            // Every criterion the editors commit is coerced before the base class receives it, so
            // folder paths get their trailing wildcard on both add and edit.
            EditCriterion(criterion, newCritetion =>
            {
                CoerceCriterion(newCritetion);
                commitCallback.Invoke(newCritetion);
            });
        }

        private void EditCriterion(Criterion criterion, Action<Criterion> commitCallback)
        {
            Guard.ArgumentIsNotNull(commitCallback, nameof(commitCallback));

            // A null criterion means a new entry: the add view may return several criteria, and
            // each one is committed separately through the callback.
            if (criterion == null)
            {
                _viewLauncher
                    .AddCriterion(new CriteriaOptions { IncludeModules = _enableControlModules }, criteria => criteria.ForEach(commitCallback));
            }
            else
            {
                switch (criterion.CriterionType)
                {
                    // Path, folder and hash criteria share the file editor; types not listed here
                    // open no view and commit nothing.
                    case CriterionType.Path:
                    case CriterionType.Folder:
                    case CriterionType.Hash:
                        _viewLauncher.EditFileCriterion(criterion, commitCallback);
                        break;
                    case CriterionType.KlCategory:
                        _viewLauncher.SelectKlCategories(klCategory =>
                        {
                            // Picking several categories turns one criterion into several: for a
                            // selection [a, b, c], b and c are added straight to the shared list
                            // and to Items, and a goes through the callback as the edited value.
                            // An empty selection commits nothing, so the criterion stays as it
                            // was.
                            if (klCategory.Count > 0)
                            {
                                klCategory.Skip(1)
                                    .Select(id => new Criterion { CriterionType = CriterionType.KlCategory, KlCategory = id })
                                    .ForEach(c =>
                                    {
                                        // These rows skip OnAddItem and the coercion in
                                        // EditListItem, which only alters folder criteria anyway.
                                        _criteria.Add(c);
                                        Items.Add(ConvertSettingsItemToListItem(c));
                                    });

                                commitCallback(new Criterion { CriterionType = CriterionType.KlCategory, KlCategory = klCategory.First() });
                            }
                        }, criterion);
                        break;
                }
            }
        }

        protected override IList<Criterion> GetSettingsItemList()
        {
            return _criteria;
        }

        protected override string GetSettingsName()
        {
            return "EAC";
        }

        protected override bool IsEqualByKeyFields(CriterionItemViewModel item1, CriterionItemViewModel item2)
        {
            // Key equality is whatever Equals the item view model defines.
            return item1.Equals(item2);
        }

        protected override string ListItemToString(CriterionItemViewModel listItem)
        {
            return listItem.ToString();
        }

        private void CoerceCriterion(Criterion criterion)
        {
            Guard.ArgumentIsNotNull(criterion, nameof(criterion));
            if (criterion.CriterionType == CriterionType.Folder && IsFolderPath(criterion.FullName))
                criterion.FullName += "*";
        }

        private bool IsFolderPath(string path)
        {
            // A null path fails the guard before either check runs; both slash kinds count as a
            // separator.
            return Guard.EnsureArgumentIsNotNull(path, nameof(path)).EndsWith("/") || path.EndsWith("\\");
        }

        #endregion Methods

        #region Properties

        private readonly IInternalEacViewLauncher _viewLauncher;
        /// <summary>
        /// Shared with whoever created this view model; every add and edit mutates it directly,
        /// which is why confirming has nothing to save.
        /// </summary>
        private readonly IList<Criterion> _criteria;
        private readonly bool _enableControlModules;
        private readonly ICriteriaItemFactory _criteriaItemFactory;

        #endregion Properties
    }
}
