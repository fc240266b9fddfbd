/*
 * Unknown is 0xffffffff, uint.MaxValue, so default(Notification) is Ok; to tell unset from Ok,
 * code must assign Unknown explicitly.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    public enum Notification: uint
    {
        Unknown = 0xffffffffu,
        Ok = 0,
        UserDataGatheringIsDesirable = 1,
        NumberOfLicenseObjectsIsOverLimit = 2,
        ReactivationIsRecommended = 3,
        AccountRegistrationRequired = 4,
        AllSlotsAreOccupied = 5,
    }
    #endregion
}
