/*
 * Rule permissions with explicit values from 0 to 4, which include Mixed and Inherit besides
 * Allow, Ask and Block.
 */
namespace NorveVia.Platform.UI.Shell.ApplicationControl
{
    public enum ApplicationRuleActionPermissionType
    {
        Allow = 0,
        Ask = 1,
        Block = 2,
        Mixed = 3,
        Inherit = 4
    }
}
