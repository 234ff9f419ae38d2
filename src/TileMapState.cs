/*
 * Value type of SirvivalData.states, keyed by a string; it nests a list of TileMapStat records.
 */
using System.Collections.Generic;

public class TileMapState
{
    public int Field;
    public int Level;
    public Dictionary<string, int> InteractedObjectsName;
    public Dictionary<string, int> InteractedObjectsUUID;
    public HashSet<string> IgnoredObjectsUUID;
    public List<TileMapStat> PreviousStats;
}
