/*
 * Root of the save file, which the example host loads, ties to the music switch through MusicOn
 * and writes back. The tests read wire field 6 as FieldUnlockSeen, 9 as totalCoins and 13 as
 * AchievementTypeCount, each field's place in declaration order, so moving or inserting a field
 * changes what stored bytes load into. With every field at its default it saves as zero bytes.
 */
using System.Collections.Generic;
using Shop;

public class SirvivalData
{
    public bool MusicOn;
    public bool SoundOn;
    public int CurrentGameVersion;
    public int SelectedLevel;
    public int SelectedField;
    public HashSet<int> FieldUnlockSeen;
    public List<int> FieldsUnlockedForToken;
    public bool invertControl;
    public int totalCoins;
    public int totalTokens;
    public int totalLives;
    public List<string> SeenCutScenes;
    /// <summary>
    /// A stored map that repeats a key fails to load with ArgumentException.
    /// </summary>
    public Dictionary<int, int> AchievementTypeCount;
    public List<int> TutorialSequences;
    public Dictionary<string, int> KeyMapping;
    public HashSet<string> CustomInteractions;
    public Dictionary<string, TileMapState> states;
    public List<PurchasedItem> PurchasedItems;
    public List<PurchasedItem> RentedItems;
    public List<PurchasedItem> StolenItems;
    public List<PurchasedItem> AvailableRentItems;
    public List<PurchasedItem> AlwaysOnItems;
    public HashSet<int> UnlockedItems;
    public HashSet<string> DamagedItemsSeen;
    public HashSet<string> SeenItemsDescriptions;
    public List<int> FoundItems;
    public long RentExpirationTime;
    public string CurrentHelmetID;
    public string CurrentArmorID;
    public string CurrentSlot1ID;
    public string CurrentSlot2ID;
    public RepairingItem CurrentRepair;
    public HashSet<string> CompletedAchievements;
    public int Version;
    public BugabooStealAction CurrentBugabooSearch;
    public string TimeStamp;
    public string LastCloudSaveTime;
}
