/*
 * Flag bits for partner sign-on scopes; each member owns one bit, so scopes combine with OR.
 */
using System;

namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

[Flags]
public enum PartnerSignOnScope
{
    UserId          = 1 <<  0,
    UserName        = 1 <<  1,
    UserEmail       = 1 <<  2,
    UserSecret      = 1 <<  3,
    AccessToken     = 1 <<  4,
    ActivationCode  = 1 <<  5
}
