using System;

namespace NorveVia.UI.Core.Ucp;

/// <summary>
/// Switch returns the switch itself, so cases chain before a closing Default.
/// </summary>
public interface IEnumSwitch<TResultCode>
{
    IEnumSwitch<TResultCode> Switch(System.Action action, params TResultCode[] match);

    void Default(System.Action action);
}
