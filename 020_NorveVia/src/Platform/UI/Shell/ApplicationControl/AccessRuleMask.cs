namespace NorveVia.Platform.UI.Shell.ApplicationControl;

/// <summary>
///     Encapsulates the access rule flags.
/// </summary>
public sealed class AccessRuleMask
{
    /// <summary>
    ///     Flags used to create access rule masks for specific access type (Write, Read, Create, Delete).
    /// </summary>
    public static AccessRuleMask Write = new AccessRuleMask(AccessType.Write);

    public static AccessRuleMask Read = new AccessRuleMask(AccessType.Read);

    public static AccessRuleMask Create = new AccessRuleMask(AccessType.Create);

    public static AccessRuleMask Delete = new AccessRuleMask(AccessType.Delete);

    /// <summary>
    /// These aggregates read the instance fields of Write, Read, Create and Delete, so they must
    /// stay declared after those four fields; static initializers run in textual order and would
    /// otherwise see null.
    /// </summary>
    public static uint AllInherit = Write._inheritFlag | Read._inheritFlag | Create._inheritFlag | Delete._inheritFlag;

    public static uint AllAsk = Write._askFlag | Read._askFlag | Create._askFlag | Delete._askFlag;

    public static uint AllDeny = Write._denyFlag | Read._denyFlag | Create._denyFlag | Delete._denyFlag;

    public static uint AllAllow = Write._allowFlag | Read._allowFlag | Create._allowFlag | Delete._allowFlag;

    private const uint AccessPermissionMask = 3u;

    private const int BlockSize = 4;

    private readonly uint _allowFlag;

    private readonly uint _askFlag;

    private readonly uint _denyFlag;

    private readonly uint _logFlag;

    private readonly uint _inheritFlag;

    private readonly uint _accessPermissionMask;

    /// <summary>
    ///     Checks whether the access rule is inherited.
    /// </summary>
    /// <param name="accessMask">Access rule mask.</param>
    /// <returns>true if the inherit flag is set; otherwise false.</returns>
    public bool IsInherited(
        uint accessMask)
    {
       // Only this block's inherit bit is tested; the other access types' bits are ignored.
       return (accessMask & _inheritFlag) == _inheritFlag;
    }

    /// <summary>
    ///     Checks is reporting logging enabled.
    /// </summary>
    /// <param name="accessMask">Access rule mask.</param>
    /// <returns>true if reporting logging is enabled; otherwise false.</returns>
    public bool IsReporingEnabled(
        uint accessMask)
    {
       return (accessMask & _logFlag) == _logFlag;
    }

    /// <summary>
    ///     Determines permission type which present in access rule mask for specific access type.
    /// </summary>
    /// <param name="accessMask">Access rule mask.</param>
    /// <returns>Permission type.</returns>
    public ApplicationRuleActionPermissionType PermissionType(
        uint accessMask)
    {
        // The value 2 in the permission bits matches none of the three flags and falls through to
        // Allow below.
        var permission = accessMask & _accessPermissionMask;

        if (permission == _allowFlag)
        {
            return ApplicationRuleActionPermissionType.Allow;
        }

        if (permission == _askFlag)
        {
            return ApplicationRuleActionPermissionType.Ask;
        }

        if (permission == _denyFlag)
        {
            return ApplicationRuleActionPermissionType.Block;
        }

        return ApplicationRuleActionPermissionType.Allow;
    }

    public uint Inherit(
        uint accessMask)
    {
        return SetFlag(accessMask, _inheritFlag);
    }

    /// <summary>
    ///     Set Allow flag except the Reporting flag which was set.
    /// </summary>
    /// <remarks>
    ///     If reporting was set Reporing flag remains set.
    /// </remarks>
    /// <param name="accessMask">Access rule mask.</param>
    /// <returns>A new access rule mask with Allow permission.</returns>
    public uint Allow(
        uint accessMask)
    {
        // Setting an explicit permission always drops inheritance for this access type. The
        // permission bits are cleared before the new value is OR-ed in, so Deny followed by Ask
        // leaves 1, not 3. The log bit is kept.
        accessMask = ClearFlag(accessMask, _inheritFlag);
        accessMask = ClearFlag(accessMask, _accessPermissionMask);
        return SetFlag(accessMask, _allowFlag);
    }

    /// <summary>
    ///     Set Ask flag except the Reporting flag which was set.
    /// </summary>
    /// <remarks>
    ///     If reporting was set Reporing flag remains set.
    /// </remarks>
    /// <param name="accessMask">Access rule mask.</param>
    /// <returns>A new access rule mask with Ask permission.</returns>
    public uint Ask(
        uint accessMask)
    {
        accessMask = ClearFlag(accessMask, _inheritFlag);
        accessMask = ClearFlag(accessMask, _accessPermissionMask);
        return SetFlag(accessMask, _askFlag);
    }

    /// <summary>
    ///     Set Deny flag except the Reporting flag which was set.
    /// </summary>
    /// <remarks>
    ///     If reporting was set Reporing flag remains set.
    /// </remarks>
    /// <param name="accessMask">Access rule mask.</param>
    /// <returns>A new access rule mask with Deny permission.</returns>
    public uint Deny(
        uint accessMask)
    {
        accessMask = ClearFlag(accessMask, _inheritFlag);
        accessMask = ClearFlag(accessMask, _accessPermissionMask);
        return SetFlag(accessMask, _denyFlag);
    }

    //
    // Summary:
    //     Toggle the Reporting flag of the access rule mask
    //
    // Parameters:
    //   accessMask:
    //     Access rule mask.
    //
    // Returns:
    //     A new access rule mask with Reporting state inverted.
    public uint Log(
        uint accessMask)
    {
        // Any explicit change to logging also ends inheritance for this access type.
        accessMask = ClearFlag(accessMask, _inheritFlag);
        return ToggleFlag(accessMask, _logFlag);
    }

    //
    // Summary:
    //     Set the Reporting flag of the access rule mask
    //
    // Parameters:
    //   accessMask:
    //     Access rule mask.
    //
    // Returns:
    //     A new access rule mask with Reporting state set to the given value.
    public uint Log(
        uint accessMask,
        bool log)
    {
        accessMask = ClearFlag(accessMask, _inheritFlag);
        accessMask = ClearFlag(accessMask, _logFlag);
        return log ? SetFlag(accessMask, _logFlag) : accessMask;
    }

    //
    // Summary:
    //     Set or clear an bit by function
    public static uint UpdateFlag(
        uint mask,
        uint flag,
        bool flagIsOn)
    {
        // A flag spanning several bits is set or cleared as a whole. For example, mask 0x37 with
        // flag 0x30 and flagIsOn false gives 0x07.
        return (flagIsOn)
            ? mask | flag
            : mask & ~flag;
    }

    //
    // Summary:
    //     Set a specified bit
    private static uint SetFlag(
        uint mask,
        uint flag)
    {
        return UpdateFlag(mask, flag, true);
    }

    //
    // Summary:
    //     Clear a specified bit
    private static uint ClearFlag(
        uint mask,
        uint flag)
    {
        return UpdateFlag(mask, flag, false);
    }

    //
    // Summary:
    //     Toggle a specified bit
    private static uint ToggleFlag(
        uint mask,
        uint flag)
    {
        return mask ^ flag;
    }

    private AccessRuleMask(
        AccessType accessType)
    {
        // Allow is encoded as 0, so _allowFlag is always 0 whatever the access type. Setting it
        // adds no bits, and a block whose permission bits are both clear reads as Allow.
        _allowFlag = 0u << BlockSize * (int)accessType;
        _askFlag = 1u << BlockSize * (int)accessType;
        // Deny is 3, both permission bits, so it is a superset of Ask. Comparing against the whole
        // two-bit permission value, not testing single bits, is what tells them apart. For Read,
        // Ask is 0x10 and Deny is 0x30.
        _denyFlag = 3u << BlockSize * (int)accessType;
        _logFlag = 4u << BlockSize * (int)accessType;
        _inheritFlag = 8u << BlockSize * (int)accessType;
        // For Delete (index 3) the shift is 12, so the permission mask is 0x3000 and the inherit
        // flag is 0x8000.
        _accessPermissionMask = 3u << BlockSize * (int)accessType;
    }

    private enum AccessType
    {
        Write,

        Read,

        Create,

        Delete,
    }
}
