/*
 * View-model entry for one security principal, exposing a display name and keeping a read-only SID
 * byte list and login that PrincipalsCollectionViewModel uses to rebuild the model object.
 */
using System.Collections.Generic;
using NorveVia.Kes.UI.Settings.Extensions;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl;

public class PrincipalItemViewModel : CheckableListItemBase
{
    #region Constructors and destructors

    public PrincipalItemViewModel(Principal principal)
    {
        Guard.ArgumentIsNotNull(principal);
        Guard.ArgumentIsNotNull(principal.Sid);

        // The SID bytes are copied into a new list, so later edits to principal.Sid do not alter
        // this item.
        this.BinarySid = new List<byte>(principal.Sid).AsReadOnly();
        this.Login = principal.Login;
        this.Name = principal.GetUserName();
    }

    /// <summary>
    /// Built from a string SID: the SID is converted to bytes and the name is looked up by
    /// PrincipalInfoProvider, while Login keeps its empty default.
    /// </summary>
    public PrincipalItemViewModel(string sid)
    {
        Guard.ArgumentIsNotNull(sid);

        this.BinarySid = new List<byte>(PrincipalInfoProvider.StringSidToBinarySid(sid)).AsReadOnly();
        this.Name = PrincipalInfoProvider.GetPrincipalNameBySid(sid);
    }

    #endregion

    #region Public properties

    public string Name { get; }

    internal string Login { get; } = string.Empty;

    internal IList<byte> BinarySid { get; }

    #endregion

    #region Public methods

    /// <summary>
    /// Principal entries never fail validation.
    /// </summary>
    public override bool IsValid() => true;

    #endregion
}
