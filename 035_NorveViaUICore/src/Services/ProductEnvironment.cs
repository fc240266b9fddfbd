/*
 * Reads product settings by name through a subclass-supplied GetVariable, and parses the raw
 * string again on every property access.
 */
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Framework.Eka.Logging;
using System;
using System.Linq;

namespace NorveVia.UI.Core.Services
{
  public abstract class ProductEnvironment
  {
    public static readonly string LocsWithSeparateEulaNoticeSince2123Var = "LocsWithSeparateEulaNoticeSince2123";
    /// <summary>
    /// Splits on ';', trims each entry and drops blanks, so "a; ;b" gives [a, b] and an unset
    /// variable gives an empty array.
    /// </summary>
    public string[] LocsWithSeparateEulaNoticeSince2123
    { get => GetVariable(LocsWithSeparateEulaNoticeSince2123Var, string.Empty).Split(';').Select(x => x.Trim()).Where(x => x.Length > 0).ToArray(); }

    public static readonly string IsAnimationEnabledVar = "IsAnimationEnabled";
    public bool? IsAnimationEnabled
    {
      get
      {
        string s_animationEnabled = GetVariable(IsAnimationEnabledVar, string.Empty);
        // Only exactly "1" or "0" map to a value; any other text, including the empty default,
        // gives null.
        return s_animationEnabled switch
        {
          "1" => true,
          "0" => false,
          _ => (bool?)null,
        };
      }
    }

    protected abstract string GetVariable(string name, string defaultValue);
  }
}
