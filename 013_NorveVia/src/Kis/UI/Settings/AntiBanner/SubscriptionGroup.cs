/*
 * The three anti-banner subscription groups: required, language and thematic.
 */
namespace NorveVia.Kis.UI.Settings.AntiBanner;

public enum SubscriptionGroup
{
    Required,
    Language,
    Thematic
}
