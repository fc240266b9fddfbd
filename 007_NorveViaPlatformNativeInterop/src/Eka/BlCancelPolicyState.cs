/*
 * Policy cancel states with explicit uint values 0 to 5, so reordering members leaves each number
 * unchanged.
 */
namespace NorveVia.Platform.NativeInterop.Eka
{
    public enum BlCancelPolicyState : uint
    {
        EBlPolicyActive = 0,
        EBlPolicyCanceled = 1,
        EBlNoPolicy = 2,
        EBlNoPolicyCanceled = 3,
        EBlPolicyActivation = 4,
        EBlPolicyCancellation = 5,
    };
}
