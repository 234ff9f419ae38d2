/// <summary>
/// Kept in TileMapState.PreviousStats; loading into an existing stat replaces MapSpecific with the
/// stored array, keeping its order.
/// </summary>
public class TileMapStat
{
    public long StartTime;
    public long EndTime;
    public int Coins;
    public int Tokens;
    public int Item;
    public int LifeLoss;
    public float EnemyPercentages;
    public bool FriendlyBeaten;
    public bool BugabooFound;
    public bool ChestFound;
    public bool[] MapSpecific;
    public int ContinueUsed;
}
