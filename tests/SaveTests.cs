/*
 * Checks the ProtoSerializer against the save records: a full SirvivalData must come back field
 * for field, odd input must load or fail in set ways, loading into an existing object must fill it
 * in place, and only record and enum types may be saved. Save and Load wrap one serializer in
 * memory streams, the same two calls the example host makes on files. The byte arrays are protobuf
 * wire format, and the field numbers they use follow declaration order in the records they target.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using Shop;
using Xunit;

public class SaveTests
{
    /// <summary>
    /// Exists only to put a subclass of Price into a Price field, which saving must refuse.
    /// </summary>
    private class DiscountPrice : Price
    {
    }

    /// <summary>
    /// xUnit builds a new SaveTests for each test, so each test gets its own serializer.
    /// </summary>
    private readonly ProtoSerializer model = new ProtoSerializer();

    private byte[] Save(object value)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            this.model.Serialize(stream, value);
            // ToArray copies out everything written, wherever the stream's position is after
            // Serialize.
            return stream.ToArray();
        }
    }

    private object Load(byte[] bytes, object existing, Type type)
    {
        // With existing null the serializer creates an instance of type; with an object it fills
        // that one and returns it, as LoadIntoExistingFillsInPlace checks.
        return this.model.Deserialize(new MemoryStream(bytes), existing, type);
    }

    private static PurchasedItem Item(string uuid)
    {
        // Every field gets a non-default value, including longs above int range and nested item
        // lists, so a dropped field shows in the equivalence check.
        return new PurchasedItem
        {
            UUID = uuid, ItemID = 7, Level = 2, Durability = 0.75f, RepairFinishTime = 5000000000L, NewlyPurchased = true,
            Rented = new Rent { Active = true, UsesLeft = 3 },
            Stolen = new Stolen { Active = true, FinishTime = 6000000000L, TimerStarted = true, TotalTime = 90 },
            EnchantsID = new List<PurchasedItem> { new PurchasedItem { UUID = uuid + "-e", ItemID = 8 } },
            PermanentEnchantsID = new List<PurchasedItem> { new PurchasedItem { UUID = uuid + "-p", Level = 1 } },
        };
    }

    private static BugabooStealActionBag Bag(int index)
    {
        // Uses RealMoney and Coin prices, so nonzero enum values are stored, and nests a full item
        // as the reward.
        return new BugabooStealActionBag
        {
            Index = index, Claimed = true, Purchased = true, RType = 4,
            Price = new Price { Type = Currency.RealMoney, Amount = 99, RealPriceID = "bag" + index },
            itemReward = Item("reward" + index),
            moneyReward = new Price { Type = Currency.Coin, Amount = 250 },
        };
    }

    [Fact]
    public void SaveAndLoadKeepEveryField()
    {
        // Every SirvivalData field is set, including a map entry whose value is 0, so any skipped
        // field fails the strict comparison.
        SirvivalData save = new SirvivalData
        {
            MusicOn = true, SoundOn = true, CurrentGameVersion = 12, SelectedLevel = 3, SelectedField = 2,
            FieldUnlockSeen = new HashSet<int> { 1, 2 }, FieldsUnlockedForToken = new List<int> { 4, 5 },
            invertControl = true, totalCoins = 1500, totalTokens = 40, totalLives = 5,
            SeenCutScenes = new List<string> { "intro", "boss" },
            AchievementTypeCount = new Dictionary<int, int> { { 0, 3 }, { 6, 0 } },
            TutorialSequences = new List<int> { 9 },
            KeyMapping = new Dictionary<string, int> { { "jump", 32 } },
            CustomInteractions = new HashSet<string> { "lever" },
            states = new Dictionary<string, TileMapState>
            {
                {
                    "1-1", new TileMapState
                    {
                        Field = 1, Level = 1,
                        InteractedObjectsName = new Dictionary<string, int> { { "door", 1 } },
                        InteractedObjectsUUID = new Dictionary<string, int> { { "u-1", 2 } },
                        IgnoredObjectsUUID = new HashSet<string> { "u-2" },
                        PreviousStats = new List<TileMapStat>
                        {
                            new TileMapStat
                            {
                                // These times exceed int range, so a long cut to 32 bits would not
                                // match.
                                StartTime = 5000000001L, EndTime = 5000000900L, Coins = 30, Tokens = 2, Item = 11, LifeLoss = 1,
                                EnemyPercentages = 62.5f, FriendlyBeaten = true, BugabooFound = true, ChestFound = true,
                                MapSpecific = new[] { true, false, false }, ContinueUsed = 1,
                            },
                        },
                    }
                },
            },
            PurchasedItems = new List<PurchasedItem> { Item("a") },
            RentedItems = new List<PurchasedItem> { Item("b") },
            StolenItems = new List<PurchasedItem> { Item("c") },
            AvailableRentItems = new List<PurchasedItem> { Item("d") },
            AlwaysOnItems = new List<PurchasedItem> { Item("e") },
            UnlockedItems = new HashSet<int> { 7, 8 },
            DamagedItemsSeen = new HashSet<string> { "a" },
            SeenItemsDescriptions = new HashSet<string> { "b" },
            FoundItems = new List<int> { 3, 1 },
            RentExpirationTime = 5000000000L,
            CurrentHelmetID = "a", CurrentArmorID = "b", CurrentSlot1ID = "c", CurrentSlot2ID = "d",
            CurrentRepair = new RepairingItem { ID = "a", ReEquip = true, Seen = true },
            CompletedAchievements = new HashSet<string> { "first" },
            Version = 3,
            CurrentBugabooSearch = new BugabooStealAction
            {
                BagLevel = 2, FinishTime = 7000000000L, Started = true, Checked = true, TargetID = 5,
                Bags = new[] { Bag(0), Bag(1) },
            },
            TimeStamp = "2026-12-14T10:00:00Z", LastCloudSaveTime = "2026-12-13T09:00:00Z",
        };

        // Save then Load with no existing object, as the host does with a file.
        SirvivalData loaded = (SirvivalData)this.Load(this.Save(save), null, typeof(SirvivalData));

        // Compares every public field recursively, through collections and nested records.
        Assert.Equivalent(save, loaded, strict: true);
        // Order is checked separately because Equivalent compares collections without regard to
        // order.
        Assert.Equal(new[] { true, false, false }, loaded.states["1-1"].PreviousStats[0].MapSpecific);
        Assert.Equal(new[] { 3, 1 }, loaded.FoundItems);
    }

    [Fact]
    public void LoadHandlesEmptyPackedUnknownAndBadInput()
    {
        // Defaults write nothing: false, zero and null fields produce no bytes.
        Assert.Empty(this.Save(new SirvivalData()));
        // Zero bytes still load as a new SirvivalData, not null.
        Assert.IsType<SirvivalData>(this.Load(new byte[0], null, typeof(SirvivalData)));
        // 0x08 is field 1 shifted left 3 with varint wire type 0, followed by the value 0.
        Assert.Equal(new byte[] { 0x08, 0x00 }, this.Save(new Price { Type = Currency.Token }));

        // Field 6 as one packed block holding 1 and 300, an unknown field 99, then field 9.
        byte[] bytes = { 0x32, 0x03, 0x01, 0xAC, 0x02, 0x98, 0x06, 0x05, 0x48, 0x0A };
        // Traced: 0x32 is 6 << 3 | 2 with length 3; 0x01 is 1 and 0xAC 0x02 is 44 + 2 × 128 = 300;
        // 0x98 0x06 is 792 = 99 << 3 | 0, whose value 5 is skipped; 0x48 is 9 << 3 | 0 with value
        // 10.
        SirvivalData loaded = (SirvivalData)this.Load(bytes, null, typeof(SirvivalData));
        Assert.Equal(new HashSet<int> { 1, 300 }, loaded.FieldUnlockSeen);
        // Field 9 is totalCoins; the unknown field 99 ahead of it did not stop the read.
        Assert.Equal(10, loaded.totalCoins);

        // 0x08 0x07 gives Price.Type the value 7, which Currency does not declare, so loading
        // fails.
        Assert.Throws<ProtoException>(() => this.Load(new byte[] { 0x08, 0x07 }, null, typeof(Price)));
        // Saving an undeclared enum value fails the same way.
        Assert.Throws<ProtoException>(() => this.Save(new Price { Type = (Currency)7 }));
        // 0x6A is 13 << 3 | 2, AchievementTypeCount, with a 4-byte entry: key 1 (08 01) and value
        // 2 (10 02); the second entry repeats key 1 with value 3.
        byte[] repeatedKey = { 0x6A, 0x04, 0x08, 0x01, 0x10, 0x02, 0x6A, 0x04, 0x08, 0x01, 0x10, 0x03 };
        // The repeated key is rejected rather than letting the later value win.
        Assert.Throws<ArgumentException>(() => this.Load(repeatedKey, null, typeof(SirvivalData)));
    }

    [Fact]
    public void LoadIntoExistingFillsInPlace()
    {
        HashSet<int> seen = new HashSet<int> { 1 };
        BugabooStealActionBag[] oldBags = { Bag(0), Bag(1) };
        RepairingItem repair = new RepairingItem { ID = "old" };
        // existing holds its own set, repair record and bag array so the test can see that these
        // same objects survive the load.
        SirvivalData existing = new SirvivalData
        {
            FieldUnlockSeen = seen,
            CurrentRepair = repair,
            CurrentBugabooSearch = new BugabooStealAction { Bags = oldBags },
        };
        SirvivalData stored = new SirvivalData
        {
            FieldUnlockSeen = new HashSet<int> { 2 },
            CurrentRepair = new RepairingItem { ID = "new" },
            CurrentBugabooSearch = new BugabooStealAction { Bags = new[] { Bag(2) } },
        };

        // Load returns the object it was given rather than a new one.
        Assert.Same(existing, this.Load(this.Save(stored), existing, typeof(SirvivalData)));
        Assert.Same(seen, existing.FieldUnlockSeen);
        // Sets merge: the existing {1} plus the stored {2} gives {1, 2}.
        Assert.Equal(new HashSet<int> { 1, 2 }, seen);
        Assert.Same(repair, existing.CurrentRepair);
        // Nested records are filled in place: the same RepairingItem, its ID overwritten from old
        // to new.
        Assert.Equal("new", repair.ID);
        BugabooStealActionBag[] bags = existing.CurrentBugabooSearch.Bags;
        // Record arrays grow: two old bags plus one stored bag make three, with the old objects
        // first and unchanged in identity.
        Assert.Equal(3, bags.Length);
        Assert.Same(oldBags[0], bags[0]);
        Assert.Same(oldBags[1], bags[1]);
        Assert.Equal(2, bags[2].Index);

        TileMapStat stat = new TileMapStat { MapSpecific = new[] { true, true, true, true } };
        this.Load(this.Save(new TileMapStat { MapSpecific = new[] { false, true } }), stat, typeof(TileMapStat));
        // Unlike the bag array, the bool array ends up equal to the stored two values, not the old
        // four with two more added.
        Assert.Equal(new[] { false, true }, stat.MapSpecific);
    }

    [Fact]
    public void RecordsWorkAsTheRootAndOthersAreRefused()
    {
        PurchasedItem item = Item("root");
        // DeepClone of a record root returns a separate object with equal contents.
        PurchasedItem copy = (PurchasedItem)this.model.DeepClone(item);
        Assert.NotSame(item, copy);
        Assert.Equivalent(item, copy, strict: true);
        // An enum works as the root value as well.
        Assert.Equal(Currency.VideoAD, this.Load(this.Save(Currency.VideoAD), null, typeof(Currency)));

        BugabooStealActionBag bag = Bag(0);
        bag.Price = new DiscountPrice();
        SirvivalData save = new SirvivalData { CurrentBugabooSearch = new BugabooStealAction { Bags = new[] { bag } } };
        // The subclass makes saving throw even when it sits three records deep.
        Assert.Throws<InvalidOperationException>(() => this.Save(save));
        // A type that is neither a save record nor an enum is refused as the root.
        Assert.Throws<InvalidOperationException>(() => this.Save(new System.Text.StringBuilder()));
    }
}
