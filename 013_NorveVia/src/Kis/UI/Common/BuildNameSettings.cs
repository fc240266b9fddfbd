/*
 * Chooses whether a built name stays on one line or breaks.
 */
namespace NorveVia.Kis.UI.Common;

public enum BuildNameSettings
{
  OneLine,
  WithNewLine
}
