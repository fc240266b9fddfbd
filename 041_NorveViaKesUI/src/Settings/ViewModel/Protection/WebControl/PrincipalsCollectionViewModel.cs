/*
 * Binds a list of Principal models to a checkable list of PrincipalItemViewModel entries,
 * converting each way and defining how two principals are matched when entries are removed or
 * replaced.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl;

public class PrincipalsCollectionViewModel : ItemsCollectionViewModel<Principal, PrincipalItemViewModel>
{
    #region Constructors and destructors

    public PrincipalsCollectionViewModel(IList<Principal> principals)
        : base(principals)
    {
    }

    #endregion

    #region Non-public methods

    protected override Principal ConvertFromViewModel(PrincipalItemViewModel principalViewModel)
    {
        Guard.ArgumentIsNotNull(principalViewModel);

        // A fresh Principal is built from the item's SID bytes and login; the display name is not
        // carried back.
        var prinicpal = new Principal();

        prinicpal.Sid.AddRange(principalViewModel.BinarySid);
        prinicpal.Login = principalViewModel.Login;

        return prinicpal;
    }

    protected override PrincipalItemViewModel ConvertToViewModel(Principal principal) =>
        new PrincipalItemViewModel(principal);

    protected override int GetItemHashCode(Principal principal)
    {
        Guard.ArgumentIsNotNull(principal);

        // The hash starts at the SID length and folds in every third byte, at indices 0, 3, 6 and
        // on. For SID bytes [1,2,3,4]: start 4, then 4 × −459397204 + 1, then that result ×
        // −459397204 + 4, wrapping on overflow in the default unchecked context.
        var hashCode = principal.Sid.Count;
        for (var i = 0; i < principal.Sid.Count; i += 3)
        {
            hashCode = (hashCode * -459397204) + principal.Sid[i];
        }

        return hashCode;
    }

    /// <summary>
    /// Equality is left to Principal.Equals; a null argument on either side is rejected by the
    /// guard.
    /// </summary>
    protected override bool IsEqualsItems(Principal principal1, Principal principal2) =>
        Guard.EnsureArgumentIsNotNull(principal1)
            .Equals(Guard.EnsureArgumentIsNotNull(principal2));

    #endregion
}
