/*
 * License date kinds, numbered from 1, so default zero matches no member.
 */
namespace NorveVia.Kis.UI.Services.License;

public enum DateType
{
    Undefined = 1,
    Unlimited = 2,
    Limited = 3,
    Suspended = 4
}
