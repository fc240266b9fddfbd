/*
 * Length limits for validated input: 255 for comments, phrases, computer names and entity names;
 * 65535 for mail, URLs and user names.
 */
namespace NorveVia.UI.Core.Validation;

public static class ValidationConstants
{
    public const int MaxCommentLength = 255;
    public const int MaxPhraseLength = 255;

    public const int MaxMailLength = 65535;
    public const int MaxUrlLength = 65535;
    public const int MaxUserNameLength = 65535;
    public const int MaxComputerNameLength = 255;
    public const int MaxEntityNameLength = 255;
}
