namespace NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram;

/// <summary>
/// One category an unwanted program falls in; the list item shows the highest-ranked first.
/// </summary>
public sealed class PupsCategoryInfo
{
    public PupsCategoryInfo(uint rank)
    {
        Rank = rank;
    }

    public uint Rank { get; }
}
