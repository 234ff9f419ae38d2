/*
 * Converts the game's save data and its nested shop, map and statistics objects to and from the
 * protocol buffer wire format through protobuf-net, with one static Write and one static Read
 * overload per supported type. protobuf-net asks GetKeyImpl for a type's key, which is its index
 * in knownTypes, then calls Serialize or Deserialize, which cast or unbox the value and hand it to
 * the matching overload. Nested objects and dictionary entries travel as length-prefixed
 * sub-messages, written and read by recursive calls to the same overloads. Writers drop fields
 * holding their type's default, and readers create the target lazily, append to existing
 * collections and skip unknown field numbers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ProtoBuf;
using Shop;

/// <summary>
/// Sealed TypeModel that serves the fourteen types in knownTypes and no others. Every per-type
/// method is private and static, so the only entry points are the three overrides at the end, which
/// protobuf-net calls through the public TypeModel API. A field number used in a Write overload
/// must be handled under the same case number in the paired Read overload. Otherwise the default
/// branch skips the value on load and the member silently keeps its previous value.
/// </summary>
public sealed class ProtoSerializer : ProtoBuf.Meta.TypeModel
{

  /// <summary>
  /// Adds no state of its own. The type table is static and every Write and Read overload is
  /// static, so an instance carries nothing beyond what the base TypeModel holds.
  /// </summary>
  public ProtoSerializer()
  {
  }


  /// <summary>
  /// Type table whose array index is the key used by Serialize and Deserialize. For example,
  /// typeof(Shop.Price) sits at index 6, so GetKeyImpl returns 6 and Serialize takes case 6, which
  /// calls Write(Shop.Price). Inserting or reordering an entry shifts every later key, so the case
  /// labels in both switch statements must be renumbered to match. A type not listed here gets -1
  /// from Array.IndexOf, and neither switch has a case for -1.
  /// </summary>
  private static readonly System.Type[] knownTypes = new System.Type[]{

    typeof(SirvivalData),
    typeof(Shop.BugabooStealActionBag),
    typeof(Shop.BugabooStealAction),
    typeof(Shop.Rent),
    typeof(Shop.Stolen),
    typeof(Shop.PurchasedItem),
    typeof(Shop.Price),
    typeof(RepairingItem),
    typeof(TileMapState),
    typeof(TileMapStat),
    typeof(System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32 >),
    typeof(System.Collections.Generic.KeyValuePair<System.String , System.Int32 >),
    typeof(System.Collections.Generic.KeyValuePair<System.String , TileMapState >),
    typeof(Shop.Currency)

  };
  
  /// <summary>
  /// Writes a SirvivalData as a flat sequence of fields numbered 1 to 37 in ascending order.
  /// Scalars equal to their type's default (false, 0, null) are left out. Collections are written
  /// one entry per field header, so a null collection and an empty one produce the same bytes. On
  /// load, both leave the property untouched, so it keeps whatever the instance held before
  /// reading. Nested objects go through StartSubItem and EndSubItem, which wrap the recursive call
  /// in a length prefix.
  /// </summary>
  private static void Write(SirvivalData sirvivalData, ProtoBuf.ProtoWriter protoWriter)
  {
    // Exact-type check. An instance of a class derived from SirvivalData is rejected with an
    // exception instead of being written with only the base members. The same guard opens every
    // class Write overload below, so subclasses of any listed type cannot be saved through this
    // model.
    if(sirvivalData.GetType() != typeof(SirvivalData))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SirvivalData), sirvivalData.GetType());
    bool flag;
    flag = sirvivalData.MusicOn;
    // A false flag writes nothing. After a load the property therefore holds whatever value the
    // object had before reading. For a freshly created SirvivalData that is its initial value,
    // which is not necessarily false.
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    flag = sirvivalData.SoundOn;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    // Ints are written as varints and skipped when zero. WriteInt32 sign-extends negative values,
    // so a value such as -1 takes ten bytes on the wire while 1 takes one. The same rule applies
    // to every int member below, including Version and the coin, token and life totals.
    int num = sirvivalData.CurrentGameVersion;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    num = sirvivalData.SelectedLevel;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    num = sirvivalData.SelectedField;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    // A set is written unpacked, with one field-6 header before every element, in the set's
    // enumeration order, which HashSet does not define. The bytes of two saves of equal sets may
    // therefore differ. Read accepts this form as well as the packed form, so either layout loads.
    System.Collections.Generic.HashSet<System.Int32 >  fieldUnlockSeen = sirvivalData.FieldUnlockSeen;
    if(fieldUnlockSeen != default(System.Collections.Generic.HashSet<System.Int32 > ))
    {
      foreach(int i in fieldUnlockSeen)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, protoWriter);
        ProtoBuf.ProtoWriter.WriteInt32(i, protoWriter);
      }
    }
    // Lists keep their index order on the wire, and Read appends entries in that same order. A
    // round trip into an empty object therefore reproduces the list exactly, duplicates included,
    // which a HashSet member would not.
    System.Collections.Generic.List<System.Int32 >  fieldsUnlockedForToken = sirvivalData.FieldsUnlockedForToken;
    if(fieldsUnlockedForToken != default(System.Collections.Generic.List<System.Int32 > ))
    {
      for(int i = 0; i < fieldsUnlockedForToken.Count; ++i)
      {
        int j = fieldsUnlockedForToken[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, protoWriter);
        ProtoBuf.ProtoWriter.WriteInt32(j, protoWriter);
      }
    }
    flag = sirvivalData.invertControl;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    num = sirvivalData.totalCoins;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    num = sirvivalData.totalTokens;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    num = sirvivalData.totalLives;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    // Strings are length-delimited (WireType.String) and written with one header per element. The
    // protocol buffer format has no packed form for strings, which is why the string readers below
    // have no packed branch.
    System.Collections.Generic.List<System.String >  seenCutScenes = sirvivalData.SeenCutScenes;
    if(seenCutScenes != default(System.Collections.Generic.List<System.String > ))
    {
      for(int i = 0; i < seenCutScenes.Count; ++i)
      {
        string s = seenCutScenes[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.ProtoWriter.WriteString(s, protoWriter);
      }
    }
    // Each dictionary entry becomes its own field-13 sub-message. The KeyValuePair<int,int>
    // overload writes the key there as field 1 and the count as field 2. StartSubItem returns a
    // token that must go back to EndSubItem, which closes the length prefix, and tokens have to be
    // closed in strict nesting order.
    System.Collections.Generic.Dictionary<System.Int32 , System.Int32 >  achievementTypeCount = sirvivalData.AchievementTypeCount;
    if(achievementTypeCount != default(System.Collections.Generic.Dictionary<System.Int32 , System.Int32 >))
    {
      foreach(System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32 > kvp in achievementTypeCount)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, protoWriter);
        Write(kvp, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    // Tutorial sequences use the same unpacked int-list layout as field 7, under field 14, and
    // keep their order and duplicates.
    System.Collections.Generic.List<System.Int32 >  tutorialSequences = sirvivalData.TutorialSequences;
    if(tutorialSequences != default(System.Collections.Generic.List<System.Int32 > ))
    {
      for(int i = 0; i < tutorialSequences.Count; ++i)
      {
        int j = tutorialSequences[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, protoWriter);
        ProtoBuf.ProtoWriter.WriteInt32(j, protoWriter);
      }
    }
    // Key bindings are written like field 13 but through the KeyValuePair<string,int> overload,
    // which omits a null key. A Dictionary never holds a null key, so here field 1 is always
    // present in each entry.
    System.Collections.Generic.Dictionary<System.String , System.Int32 >  keyMapping = sirvivalData.KeyMapping;
    if(keyMapping != default(System.Collections.Generic.Dictionary<System.String , System.Int32 >))
    {
      foreach(System.Collections.Generic.KeyValuePair<System.String , System.Int32 > kvp in keyMapping)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, protoWriter);
        Write(kvp, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    // Custom interactions are a string set written as repeated field 16, in no defined order.
    System.Collections.Generic.HashSet<System.String >  customInteractions = sirvivalData.CustomInteractions;
    if(customInteractions != default(System.Collections.Generic.HashSet<System.String > ))
    {
      foreach(string s in customInteractions)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.ProtoWriter.WriteString(s, protoWriter);
      }
    }
    // Map states nest two levels deep. Each entry is a field-17 sub-message whose field 2 is
    // itself a sub-message holding the TileMapState. A state's own dictionaries and stats
    // therefore sit three length prefixes deep inside the save.
    System.Collections.Generic.Dictionary<System.String , TileMapState >  states = sirvivalData.states;
    if(states != default(System.Collections.Generic.Dictionary<System.String , TileMapState >))
    {
      foreach(System.Collections.Generic.KeyValuePair<System.String , TileMapState > kvp in states)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, protoWriter);
        Write(kvp, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    // Each PurchasedItem is written as a length-prefixed field-18 sub-message. Elements must be
    // non-null, because the PurchasedItem overload calls GetType on its argument before writing
    // anything.
    System.Collections.Generic.List<Shop.PurchasedItem >  purchasedItems = sirvivalData.PurchasedItems;
    if(purchasedItems != default(System.Collections.Generic.List<Shop.PurchasedItem> ))
    {
      for(int i = 0; i < purchasedItems.Count; ++i)
      {
        Shop.PurchasedItem local = purchasedItems[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(local, protoWriter);
        Write(local, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    // Rented items share the PurchasedItem encoding with fields 18, 20, 21 and 22, and only the
    // field number tells these lists apart. Changing one of those numbers on either the write or
    // the read side moves items into a different list on load without any error.
    System.Collections.Generic.List<Shop.PurchasedItem >  rentedItems = sirvivalData.RentedItems;
    if(rentedItems != default(System.Collections.Generic.List<Shop.PurchasedItem> ))
    {
      for(int i = 0; i < rentedItems.Count; ++i)
      {
        Shop.PurchasedItem local = rentedItems[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(local, protoWriter);
        Write(local, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    // Stolen items, under field 20, use the same per-item sub-message layout as purchased items.
    System.Collections.Generic.List<Shop.PurchasedItem >  stolenItems = sirvivalData.StolenItems;
    if(stolenItems != default(System.Collections.Generic.List<Shop.PurchasedItem> ))
    {
      for(int i = 0; i < stolenItems.Count; ++i)
      {
        Shop.PurchasedItem local = stolenItems[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(local, protoWriter);
        Write(local, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    // Available rentals are written under field 21 with the same layout.
    System.Collections.Generic.List<Shop.PurchasedItem >  availableRentItems = sirvivalData.AvailableRentItems;
    if(availableRentItems != default(System.Collections.Generic.List<Shop.PurchasedItem> ))
    {
      for(int i = 0; i < availableRentItems.Count; ++i)
      {
        Shop.PurchasedItem local = availableRentItems[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(local, protoWriter);
        Write(local, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    // Always-on items are written under field 22 with the same layout.
    System.Collections.Generic.List<Shop.PurchasedItem >  alwaysOnItems = sirvivalData.AlwaysOnItems;
    if(alwaysOnItems != default(System.Collections.Generic.List<Shop.PurchasedItem> ))
    {
      for(int i = 0; i < alwaysOnItems.Count; ++i)
      {
        Shop.PurchasedItem local = alwaysOnItems[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(local, protoWriter);
        Write(local, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    // Unlocked item ids form an int set written as repeated field 23. Read adds them back into a
    // HashSet, so any id repeated in the stream collapses to one entry.
    System.Collections.Generic.HashSet<System.Int32 >  unlockedItems = sirvivalData.UnlockedItems;
    if(unlockedItems != default(System.Collections.Generic.HashSet<System.Int32 > ))
    {
      foreach(int i in unlockedItems)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, protoWriter);
        ProtoBuf.ProtoWriter.WriteInt32(i, protoWriter);
      }
    }
    // Damaged-items-seen is a string set under field 24, written the same way as field 16.
    System.Collections.Generic.HashSet<System.String >  damagedItemsSeen = sirvivalData.DamagedItemsSeen;
    if(damagedItemsSeen != default(System.Collections.Generic.HashSet<System.String > ))
    {
      foreach(string s in damagedItemsSeen)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.ProtoWriter.WriteString(s, protoWriter);
      }
    }
    // Seen item descriptions are a string set under field 25, in the set's enumeration order.
    System.Collections.Generic.HashSet<System.String >  seenItemsDescriptions = sirvivalData.SeenItemsDescriptions;
    if(seenItemsDescriptions != default(System.Collections.Generic.HashSet<System.String > ))
    {
      foreach(string s in seenItemsDescriptions)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.ProtoWriter.WriteString(s, protoWriter);
      }
    }
    // Found item ids, field 26, form a list and so keep their order and duplicates across a round
    // trip.
    System.Collections.Generic.List<System.Int32 >  foundItems = sirvivalData.FoundItems;
    if(foundItems != default(System.Collections.Generic.List<System.Int32 > ))
    {
      for(int i = 0; i < foundItems.Count; ++i)
      {
        int j = foundItems[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, protoWriter);
        ProtoBuf.ProtoWriter.WriteInt32(j, protoWriter);
      }
    }
    // The rent expiry is a long varint, omitted when zero. Read takes it back with ReadInt64 under
    // field 27, so the full 64-bit range survives.
    long num2 = sirvivalData.RentExpirationTime;
    if(num2 != default(long))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt64(num2, protoWriter);
    }
    // The equipped-slot ids in fields 28 to 31 are omitted only when null. Any non-null string is
    // written, and on load each one replaces the current value.
    string s2 = sirvivalData.CurrentHelmetID;
    if(s2 != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(s2, protoWriter);
    }
    s2 = sirvivalData.CurrentArmorID;
    if(s2 != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(s2, protoWriter);
    }
    s2 = sirvivalData.CurrentSlot1ID;
    if(s2 != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(s2, protoWriter);
    }
    s2 = sirvivalData.CurrentSlot2ID;
    if(s2 != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(s2, protoWriter);
    }
    // The repair in progress is a single optional sub-message under field 32, absent when the
    // reference is null.
    RepairingItem currentRepair = sirvivalData.CurrentRepair;
    if(currentRepair != default(RepairingItem))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(currentRepair, protoWriter);
      Write(currentRepair, protoWriter);
      ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
    }
    System.Collections.Generic.HashSet<System.String >  completedAchievements = sirvivalData.CompletedAchievements;
    if(completedAchievements != default(System.Collections.Generic.HashSet<System.String > ))
    {
      foreach(string s in completedAchievements)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.ProtoWriter.WriteString(s, protoWriter);
      }
    }
    // Version is field 34 and, like every int here, is not written when zero. A save with Version
    // 0 is therefore indistinguishable on the wire from one that never set it, and on load the
    // property keeps its prior value.
    num = sirvivalData.Version;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    // The current search is written through the BugabooStealAction overload, which in turn nests
    // its bags, their prices and their rewards as deeper sub-messages.
    Shop.BugabooStealAction currentBugabooSearch = sirvivalData.CurrentBugabooSearch;
    if(currentBugabooSearch != default(Shop.BugabooStealAction))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(currentBugabooSearch, protoWriter);
      Write(currentBugabooSearch, protoWriter);
      ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
    }
    // Fields 36 and 37 close the message. Both are strings stored exactly as given, with no
    // parsing or formatting here.
    s2 = sirvivalData.TimeStamp;
    if(s2 != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(s2, protoWriter);
    }
    s2 = sirvivalData.LastCloudSaveTime;
    if(s2 != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(s2, protoWriter);
    }
  }
  
  /// <summary>
  /// Reads fields until the end of the current message or sub-item and fills sirvivalData. The
  /// argument may be null, in which case an instance is created on the first field. It may also be
  /// an existing object, in which case scalars are overwritten and collections are appended to. The
  /// method always returns a non-null object, even for an empty message.
  /// </summary>
  private static SirvivalData Read(SirvivalData sirvivalData, ProtoBuf.ProtoReader protoReader)
  {
    int num;
    // ReadFieldHeader returns the next field number, or 0 once the reader reaches the end of the
    // stream or the limit set by an enclosing StartSubItem, which ends the loop. Field numbers may
    // arrive in any order and more than once, and a later scalar overwrites an earlier one.
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          // Lazy creation, repeated in every case. The object is built only when it is first
          // needed and passed to NoteObject, which records the new instance with the reader,
          // before any of its members are set.
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.MusicOn = protoReader.ReadBoolean();
          continue;
        case 2:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.SoundOn = protoReader.ReadBoolean();
          continue;
        case 3:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.CurrentGameVersion = protoReader.ReadInt32();
          continue;
        case 4:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.SelectedLevel = protoReader.ReadInt32();
          continue;
        case 5:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.SelectedField = protoReader.ReadInt32();
          continue;
        case 6:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Keeps the reference the object already had, so the code after reading can tell whether
          // a new set was created. When the property was null a fresh HashSet is used. When it
          // wasn't, values go straight into the existing set.
          System.Collections.Generic.HashSet<System.Int32 >  oldFieldUnlockSeen = sirvivalData.FieldUnlockSeen;
          System.Collections.Generic.HashSet<System.Int32 >  oldFieldUnlockSeenForUpdate = oldFieldUnlockSeen;
          if(oldFieldUnlockSeen == default(System.Collections.Generic.HashSet<System.Int32 >))
            oldFieldUnlockSeen = new System.Collections.Generic.HashSet<System.Int32 >();
          // Integer collections accept both encodings. In an unpacked run each value has its own
          // Variant header. In a packed block one length-delimited header holds all values back to
          // back. Write always produces the unpacked form.
          if(protoReader.WireType != ProtoBuf.WireType.String)
          {
            // Reads the value under the current header, then keeps going while the next header has
            // the same field number. A second run of field 6 later in the message comes back
            // through this case and, because the set is now assigned, is added to the same set.
            int fieldNum = protoReader.FieldNumber;
            do
              oldFieldUnlockSeen.Add(protoReader.ReadInt32());
            while(protoReader.TryReadFieldHeader(fieldNum));
          }
          else
          {
            // Packed block. StartSubItem limits the reader to the block's length, HasSubValue
            // stays true while bytes remain, and EndSubItem moves past the block.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, protoReader))
              oldFieldUnlockSeen.Add(protoReader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          // Non-null only when a new set was created above, because an existing set was filled in
          // place and needs no assignment. For example, a null property plus wire values 4 and 9
          // yields a new set {4, 9}, which is stored. An existing {4} becomes {4, 9} without any
          // call to the setter.
          System.Collections.Generic.HashSet<System.Int32 >  newFieldUnlockSeen = oldFieldUnlockSeenForUpdate == oldFieldUnlockSeen ? null : oldFieldUnlockSeen;
          if(newFieldUnlockSeen != default(System.Collections.Generic.HashSet<System.Int32 >))
            sirvivalData.FieldUnlockSeen = newFieldUnlockSeen;
        }
        continue;
        case 7:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Same merge as field 6, but into a List, so order and duplicates survive. An existing
          // [3] plus wire values 5 and 7 becomes [3, 5, 7]. If the object already holds entries in
          // this list before reading, they stay ahead of the saved ones.
          System.Collections.Generic.List<System.Int32 >  oldFieldsUnlockedForToken = sirvivalData.FieldsUnlockedForToken;
          System.Collections.Generic.List<System.Int32 >  oldFieldsUnlockedForTokenForUpdate = oldFieldsUnlockedForToken;
          if(oldFieldsUnlockedForToken == default(System.Collections.Generic.List<System.Int32 >))
            oldFieldsUnlockedForToken = new System.Collections.Generic.List<System.Int32 >();
          if(protoReader.WireType != ProtoBuf.WireType.String)
          {
            int fieldNum = protoReader.FieldNumber;
            do
              oldFieldsUnlockedForToken.Add(protoReader.ReadInt32());
            while(protoReader.TryReadFieldHeader(fieldNum));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, protoReader))
              oldFieldsUnlockedForToken.Add(protoReader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          System.Collections.Generic.List<System.Int32 >  newFieldsUnlockedForToken = oldFieldsUnlockedForTokenForUpdate == oldFieldsUnlockedForToken ? null : oldFieldsUnlockedForToken;
          if(newFieldsUnlockedForToken != default(System.Collections.Generic.List<System.Int32 >))
            sirvivalData.FieldsUnlockedForToken = newFieldsUnlockedForToken;
        }
        continue;
        case 8:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.invertControl = protoReader.ReadBoolean();
          continue;
        case 9:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.totalCoins = protoReader.ReadInt32();
          continue;
        case 10:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.totalTokens = protoReader.ReadInt32();
          continue;
        case 11:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.totalLives = protoReader.ReadInt32();
          continue;
        case 12:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // String lists have only the unpacked branch. Each ReadString consumes one
          // length-delimited value, and TryReadFieldHeader gathers consecutive field-12 entries
          // into the same pass.
          System.Collections.Generic.List<System.String >  oldSeenCutScenes = sirvivalData.SeenCutScenes;
          System.Collections.Generic.List<System.String >  oldSeenCutScenesForUpdate = oldSeenCutScenes;
          if(oldSeenCutScenes == default(System.Collections.Generic.List<System.String >))
            oldSeenCutScenes = new System.Collections.Generic.List<System.String >();
          int fieldNum = protoReader.FieldNumber;
          do
            oldSeenCutScenes.Add(protoReader.ReadString());
          while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.List<System.String >  newSeenCutScenes = oldSeenCutScenesForUpdate == oldSeenCutScenes ? null : oldSeenCutScenes;
          if(newSeenCutScenes != default(System.Collections.Generic.List<System.String >))
            sirvivalData.SeenCutScenes = newSeenCutScenes;
        }
        continue;
        case 13:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Dictionary entries are read one sub-message at a time and added through
          // ICollection.Add, which on a Dictionary throws when the key is already present. That
          // covers both a key repeated in the stream and a saved key that already exists in a
          // dictionary the object held before reading.
          System.Collections.Generic.Dictionary<System.Int32 , System.Int32 >  oldAchievementTypeCount = sirvivalData.AchievementTypeCount;
          System.Collections.Generic.Dictionary<System.Int32 , System.Int32 >  oldAchievementTypeCountForUpdate = oldAchievementTypeCount;
          if(oldAchievementTypeCount == default(System.Collections.Generic.Dictionary<System.Int32 , System.Int32 >))
            oldAchievementTypeCount = new System.Collections.Generic.Dictionary<System.Int32 , System.Int32 >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            // Viewing the dictionary as a collection of pairs lets the decoded KeyValuePair be
            // added whole, instead of being split into key and value.
            System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32 > >  collection = oldAchievementTypeCount;
            // Starting from a default pair means a sub-message without field 1 or field 2 yields
            // key 0 or value 0 for the missing part.
            System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32 >  item = default(System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>);
            // StartSubItem bounds the reader to this entry. The finally block makes EndSubItem run
            // even when decoding the entry throws, so the reader's limits are restored before the
            // exception leaves.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            collection.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.Dictionary<System.Int32 , System.Int32 >  newAchievementTypeCount = oldAchievementTypeCountForUpdate == oldAchievementTypeCount ? null : oldAchievementTypeCount;
          if(newAchievementTypeCount != default(System.Collections.Generic.Dictionary<System.Int32 , System.Int32 >))
            sirvivalData.AchievementTypeCount = newAchievementTypeCount;
        }
        continue;
        case 14:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Tutorial sequences, field 14, follow the list merge used for field 7 and accept both
          // packed and unpacked input.
          System.Collections.Generic.List<System.Int32 >  oldTutorialSequences = sirvivalData.TutorialSequences;
          System.Collections.Generic.List<System.Int32 >  oldTutorialSequencesForUpdate = oldTutorialSequences;
          if(oldTutorialSequences == default(System.Collections.Generic.List<System.Int32 >))
            oldTutorialSequences = new System.Collections.Generic.List<System.Int32 >();
          if(protoReader.WireType != ProtoBuf.WireType.String)
          {
            int fieldNum = protoReader.FieldNumber;
            do
              oldTutorialSequences.Add(protoReader.ReadInt32());
            while(protoReader.TryReadFieldHeader(fieldNum));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, protoReader))
              oldTutorialSequences.Add(protoReader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          System.Collections.Generic.List<System.Int32 >  newTutorialSequences = oldTutorialSequencesForUpdate == oldTutorialSequences ? null : oldTutorialSequences;
          if(newTutorialSequences != default(System.Collections.Generic.List<System.Int32 >))
            sirvivalData.TutorialSequences = newTutorialSequences;
        }
        continue;
        case 15:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Key mappings decode through the string-keyed pair overload. A pair whose key field is
          // missing has a null key, and Dictionary rejects a null key with an exception when it is
          // added.
          System.Collections.Generic.Dictionary<System.String , System.Int32 >  oldKeyMapping = sirvivalData.KeyMapping;
          System.Collections.Generic.Dictionary<System.String , System.Int32 >  oldKeyMappingForUpdate = oldKeyMapping;
          if(oldKeyMapping == default(System.Collections.Generic.Dictionary<System.String , System.Int32 >))
            oldKeyMapping = new System.Collections.Generic.Dictionary<System.String , System.Int32 >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<System.String , System.Int32 > >  collection = oldKeyMapping;
            System.Collections.Generic.KeyValuePair<System.String , System.Int32 >  item = default(System.Collections.Generic.KeyValuePair<System.String, System.Int32>);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            collection.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.Dictionary<System.String , System.Int32 >  newKeyMapping = oldKeyMappingForUpdate == oldKeyMapping ? null : oldKeyMapping;
          if(newKeyMapping != default(System.Collections.Generic.Dictionary<System.String , System.Int32 >))
            sirvivalData.KeyMapping = newKeyMapping;
        }
        continue;
        case 16:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Custom interactions load into a HashSet, so duplicates in the stream are dropped
          // silently instead of throwing as they do in the dictionaries.
          System.Collections.Generic.HashSet<System.String >  oldCustomInteractions = sirvivalData.CustomInteractions;
          System.Collections.Generic.HashSet<System.String >  oldCustomInteractionsForUpdate = oldCustomInteractions;
          if(oldCustomInteractions == default(System.Collections.Generic.HashSet<System.String >))
            oldCustomInteractions = new System.Collections.Generic.HashSet<System.String >();
          int fieldNum = protoReader.FieldNumber;
          do
            oldCustomInteractions.Add(protoReader.ReadString());
          while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.HashSet<System.String >  newCustomInteractions = oldCustomInteractionsForUpdate == oldCustomInteractions ? null : oldCustomInteractions;
          if(newCustomInteractions != default(System.Collections.Generic.HashSet<System.String >))
            sirvivalData.CustomInteractions = newCustomInteractions;
        }
        continue;
        case 17:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Each field-17 entry carries a string key and a nested TileMapState, decoded by the
          // overload for KeyValuePair<string,TileMapState>. Duplicate keys throw, as in field 13.
          System.Collections.Generic.Dictionary<System.String , TileMapState >  oldStates = sirvivalData.states;
          System.Collections.Generic.Dictionary<System.String , TileMapState >  oldStatesForUpdate = oldStates;
          if(oldStates == default(System.Collections.Generic.Dictionary<System.String , TileMapState >))
            oldStates = new System.Collections.Generic.Dictionary<System.String , TileMapState >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<System.String , TileMapState > >  collection = oldStates;
            System.Collections.Generic.KeyValuePair<System.String , TileMapState >  item = default(System.Collections.Generic.KeyValuePair<System.String, TileMapState>);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            collection.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.Dictionary<System.String , TileMapState >  newStates = oldStatesForUpdate == oldStates ? null : oldStates;
          if(newStates != default(System.Collections.Generic.Dictionary<System.String , TileMapState >))
            sirvivalData.states = newStates;
        }
        continue;
        case 18:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Each purchased item is decoded from a null start, so every entry becomes a new
          // PurchasedItem appended to the list. Items already in the list are never merged with
          // saved ones. Loading twice into the same object therefore doubles the list.
          System.Collections.Generic.List<Shop.PurchasedItem >  oldPurchasedItems = sirvivalData.PurchasedItems;
          System.Collections.Generic.List<Shop.PurchasedItem >  oldPurchasedItemsForUpdate = oldPurchasedItems;
          if(oldPurchasedItems == default(System.Collections.Generic.List<Shop.PurchasedItem >))
            oldPurchasedItems = new System.Collections.Generic.List<Shop.PurchasedItem >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            Shop.PurchasedItem item = default(Shop.PurchasedItem);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            oldPurchasedItems.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.List<Shop.PurchasedItem >  newPurchasedItems = oldPurchasedItemsForUpdate == oldPurchasedItems ? null : oldPurchasedItems;
          if(newPurchasedItems != default(System.Collections.Generic.List<Shop.PurchasedItem >))
            sirvivalData.PurchasedItems = newPurchasedItems;
        }
        continue;
        case 19:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Rented items, field 19, decode exactly like field 18, into their own list.
          System.Collections.Generic.List<Shop.PurchasedItem >  oldRentedItems = sirvivalData.RentedItems;
          System.Collections.Generic.List<Shop.PurchasedItem >  oldRentedItemsForUpdate = oldRentedItems;
          if(oldRentedItems == default(System.Collections.Generic.List<Shop.PurchasedItem >))
            oldRentedItems = new System.Collections.Generic.List<Shop.PurchasedItem >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            Shop.PurchasedItem item = default(Shop.PurchasedItem);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            oldRentedItems.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.List<Shop.PurchasedItem >  newRentedItems = oldRentedItemsForUpdate == oldRentedItems ? null : oldRentedItems;
          if(newRentedItems != default(System.Collections.Generic.List<Shop.PurchasedItem >))
            sirvivalData.RentedItems = newRentedItems;
        }
        continue;
        case 20:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Stolen items, field 20, use the same decoding as field 18.
          System.Collections.Generic.List<Shop.PurchasedItem >  oldStolenItems = sirvivalData.StolenItems;
          System.Collections.Generic.List<Shop.PurchasedItem >  oldStolenItemsForUpdate = oldStolenItems;
          if(oldStolenItems == default(System.Collections.Generic.List<Shop.PurchasedItem >))
            oldStolenItems = new System.Collections.Generic.List<Shop.PurchasedItem >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            Shop.PurchasedItem item = default(Shop.PurchasedItem);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            oldStolenItems.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.List<Shop.PurchasedItem >  newStolenItems = oldStolenItemsForUpdate == oldStolenItems ? null : oldStolenItems;
          if(newStolenItems != default(System.Collections.Generic.List<Shop.PurchasedItem >))
            sirvivalData.StolenItems = newStolenItems;
        }
        continue;
        case 21:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Available rentals, field 21, use the same decoding as field 18.
          System.Collections.Generic.List<Shop.PurchasedItem >  oldAvailableRentItems = sirvivalData.AvailableRentItems;
          System.Collections.Generic.List<Shop.PurchasedItem >  oldAvailableRentItemsForUpdate = oldAvailableRentItems;
          if(oldAvailableRentItems == default(System.Collections.Generic.List<Shop.PurchasedItem >))
            oldAvailableRentItems = new System.Collections.Generic.List<Shop.PurchasedItem >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            Shop.PurchasedItem item = default(Shop.PurchasedItem);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            oldAvailableRentItems.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.List<Shop.PurchasedItem >  newAvailableRentItems = oldAvailableRentItemsForUpdate == oldAvailableRentItems ? null : oldAvailableRentItems;
          if(newAvailableRentItems != default(System.Collections.Generic.List<Shop.PurchasedItem >))
            sirvivalData.AvailableRentItems = newAvailableRentItems;
        }
        continue;
        case 22:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Always-on items, field 22, use the same decoding as field 18.
          System.Collections.Generic.List<Shop.PurchasedItem >  oldAlwaysOnItems = sirvivalData.AlwaysOnItems;
          System.Collections.Generic.List<Shop.PurchasedItem >  oldAlwaysOnItemsForUpdate = oldAlwaysOnItems;
          if(oldAlwaysOnItems == default(System.Collections.Generic.List<Shop.PurchasedItem >))
            oldAlwaysOnItems = new System.Collections.Generic.List<Shop.PurchasedItem >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            Shop.PurchasedItem item = default(Shop.PurchasedItem);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            oldAlwaysOnItems.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.List<Shop.PurchasedItem >  newAlwaysOnItems = oldAlwaysOnItemsForUpdate == oldAlwaysOnItems ? null : oldAlwaysOnItems;
          if(newAlwaysOnItems != default(System.Collections.Generic.List<Shop.PurchasedItem >))
            sirvivalData.AlwaysOnItems = newAlwaysOnItems;
        }
        continue;
        case 23:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Unlocked items, field 23, form an integer set that accepts packed or unpacked input
          // and merges into the existing set when there is one.
          System.Collections.Generic.HashSet<System.Int32 >  oldUnlockedItems = sirvivalData.UnlockedItems;
          System.Collections.Generic.HashSet<System.Int32 >  oldUnlockedItemsForUpdate = oldUnlockedItems;
          if(oldUnlockedItems == default(System.Collections.Generic.HashSet<System.Int32 >))
            oldUnlockedItems = new System.Collections.Generic.HashSet<System.Int32 >();
          if(protoReader.WireType != ProtoBuf.WireType.String)
          {
            int fieldNum = protoReader.FieldNumber;
            do
              oldUnlockedItems.Add(protoReader.ReadInt32());
            while(protoReader.TryReadFieldHeader(fieldNum));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, protoReader))
              oldUnlockedItems.Add(protoReader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          System.Collections.Generic.HashSet<System.Int32 >  newUnlockedItems = oldUnlockedItemsForUpdate == oldUnlockedItems ? null : oldUnlockedItems;
          if(newUnlockedItems != default(System.Collections.Generic.HashSet<System.Int32 >))
            sirvivalData.UnlockedItems = newUnlockedItems;
        }
        continue;
        case 24:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Field 24 is a string set with the same shape and duplicate handling as field 16.
          System.Collections.Generic.HashSet<System.String >  oldDamagedItemsSeen = sirvivalData.DamagedItemsSeen;
          System.Collections.Generic.HashSet<System.String >  oldDamagedItemsSeenForUpdate = oldDamagedItemsSeen;
          if(oldDamagedItemsSeen == default(System.Collections.Generic.HashSet<System.String >))
            oldDamagedItemsSeen = new System.Collections.Generic.HashSet<System.String >();
          int fieldNum = protoReader.FieldNumber;
          do
            oldDamagedItemsSeen.Add(protoReader.ReadString());
          while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.HashSet<System.String >  newDamagedItemsSeen = oldDamagedItemsSeenForUpdate == oldDamagedItemsSeen ? null : oldDamagedItemsSeen;
          if(newDamagedItemsSeen != default(System.Collections.Generic.HashSet<System.String >))
            sirvivalData.DamagedItemsSeen = newDamagedItemsSeen;
        }
        continue;
        case 25:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Field 25 is a string set read the same way, with duplicates collapsing.
          System.Collections.Generic.HashSet<System.String >  oldSeenItemsDescriptions = sirvivalData.SeenItemsDescriptions;
          System.Collections.Generic.HashSet<System.String >  oldSeenItemsDescriptionsForUpdate = oldSeenItemsDescriptions;
          if(oldSeenItemsDescriptions == default(System.Collections.Generic.HashSet<System.String >))
            oldSeenItemsDescriptions = new System.Collections.Generic.HashSet<System.String >();
          int fieldNum = protoReader.FieldNumber;
          do
            oldSeenItemsDescriptions.Add(protoReader.ReadString());
          while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.HashSet<System.String >  newSeenItemsDescriptions = oldSeenItemsDescriptionsForUpdate == oldSeenItemsDescriptions ? null : oldSeenItemsDescriptions;
          if(newSeenItemsDescriptions != default(System.Collections.Generic.HashSet<System.String >))
            sirvivalData.SeenItemsDescriptions = newSeenItemsDescriptions;
        }
        continue;
        case 26:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Found items, field 26, form an integer list that accepts both encodings and appends in
          // wire order.
          System.Collections.Generic.List<System.Int32 >  oldFoundItems = sirvivalData.FoundItems;
          System.Collections.Generic.List<System.Int32 >  oldFoundItemsForUpdate = oldFoundItems;
          if(oldFoundItems == default(System.Collections.Generic.List<System.Int32 >))
            oldFoundItems = new System.Collections.Generic.List<System.Int32 >();
          if(protoReader.WireType != ProtoBuf.WireType.String)
          {
            int fieldNum = protoReader.FieldNumber;
            do
              oldFoundItems.Add(protoReader.ReadInt32());
            while(protoReader.TryReadFieldHeader(fieldNum));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, protoReader))
              oldFoundItems.Add(protoReader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          System.Collections.Generic.List<System.Int32 >  newFoundItems = oldFoundItemsForUpdate == oldFoundItems ? null : oldFoundItems;
          if(newFoundItems != default(System.Collections.Generic.List<System.Int32 >))
            sirvivalData.FoundItems = newFoundItems;
        }
        continue;
        case 27:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          // ReadInt64 matches the WriteInt64 used on save. The value is taken as-is, with no unit
          // conversion.
          sirvivalData.RentExpirationTime = protoReader.ReadInt64();
          continue;
        case 28:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          // Each slot id simply replaces the current string, and a missing field leaves the
          // previous id in place.
          sirvivalData.CurrentHelmetID = protoReader.ReadString();
          continue;
        case 29:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.CurrentArmorID = protoReader.ReadString();
          continue;
        case 30:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.CurrentSlot1ID = protoReader.ReadString();
          continue;
        case 31:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.CurrentSlot2ID = protoReader.ReadString();
          continue;
        case 32:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Single nested object merge. If the object already has a RepairingItem, Read fills that
          // same instance and returns it, so the comparison below yields null and no assignment
          // happens. If it had none, Read returns a new instance, which is then stored.
          RepairingItem oldCurrentRepair = sirvivalData.CurrentRepair;
          RepairingItem oldCurrentRepairForUpdate = oldCurrentRepair;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
          try
          {
            oldCurrentRepair = Read(oldCurrentRepair, protoReader);
          }
          finally
          {
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          // Reference comparison only; it tells a newly created object apart from the one passed
          // in, not whether any field changed.
          RepairingItem newCurrentRepair = oldCurrentRepairForUpdate == oldCurrentRepair ? null : oldCurrentRepair;
          if(newCurrentRepair != default(RepairingItem))
            sirvivalData.CurrentRepair = newCurrentRepair;
        }
        continue;
        case 33:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          System.Collections.Generic.HashSet<System.String >  oldCompletedAchievements = sirvivalData.CompletedAchievements;
          System.Collections.Generic.HashSet<System.String >  oldCompletedAchievementsForUpdate = oldCompletedAchievements;
          if(oldCompletedAchievements == default(System.Collections.Generic.HashSet<System.String >))
            oldCompletedAchievements = new System.Collections.Generic.HashSet<System.String >();
          int fieldNum = protoReader.FieldNumber;
          do
            oldCompletedAchievements.Add(protoReader.ReadString());
          while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.HashSet<System.String >  newCompletedAchievements = oldCompletedAchievementsForUpdate == oldCompletedAchievements ? null : oldCompletedAchievements;
          if(newCompletedAchievements != default(System.Collections.Generic.HashSet<System.String >))
            sirvivalData.CompletedAchievements = newCompletedAchievements;
        }
        continue;
        case 34:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.Version = protoReader.ReadInt32();
          continue;
        case 35:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
        {
          // Same single-object merge as field 32, for the current search. The nested read also
          // rebuilds its Bags array.
          Shop.BugabooStealAction oldCurrentBugabooSearch = sirvivalData.CurrentBugabooSearch;
          Shop.BugabooStealAction oldCurrentBugabooSearchForUpdate = oldCurrentBugabooSearch;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
          try
          {
            oldCurrentBugabooSearch = Read(oldCurrentBugabooSearch, protoReader);
          }
          finally
          {
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          Shop.BugabooStealAction newCurrentBugabooSearch = oldCurrentBugabooSearchForUpdate == oldCurrentBugabooSearch ? null : oldCurrentBugabooSearch;
          if(newCurrentBugabooSearch != default(Shop.BugabooStealAction))
            sirvivalData.CurrentBugabooSearch = newCurrentBugabooSearch;
        }
        continue;
        case 36:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.TimeStamp = protoReader.ReadString();
          continue;
        case 37:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          sirvivalData.LastCloudSaveTime = protoReader.ReadString();
          continue;
        // Unknown field numbers are skipped by SkipField, which uses the wire type from the header
        // to know how many bytes to pass. The object is still created, so the result is non-null
        // even when every field was unknown.
        default:
          if(sirvivalData == default(SirvivalData))
            ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
          protoReader.SkipField();
          continue;
      }
    // Covers a message with no fields when no instance was passed in. An empty sub-message still
    // yields a new SirvivalData rather than null.
    if(sirvivalData == default(SirvivalData))
      ProtoBuf.ProtoReader.NoteObject(sirvivalData = new SirvivalData(), protoReader);
    return sirvivalData;
  }
  
  /// <summary>
  /// Writes a bag's index, flags, type number, price and rewards as fields 1 to 7. Index and RType
  /// are plain ints, so 0 is omitted and reads back as whatever value the bag starts with.
  /// </summary>
  private static void Write(Shop.BugabooStealActionBag bugabooStealActionBag, ProtoBuf.ProtoWriter protoWriter)
  {
    if(bugabooStealActionBag.GetType() != typeof(Shop.BugabooStealActionBag))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Shop.BugabooStealActionBag), bugabooStealActionBag.GetType());
    int num;
    num = bugabooStealActionBag.Index;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    bool flag;
    flag = bugabooStealActionBag.Claimed;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    flag = bugabooStealActionBag.Purchased;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    // Price and moneyReward share the Price overload. Each becomes its own sub-message under field
    // 4 or field 7 and is skipped when null.
    Shop.Price price = bugabooStealActionBag.Price;
    if(price != default(Shop.Price))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(price, protoWriter);
      Write(price, protoWriter);
      ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
    }
    num = bugabooStealActionBag.RType;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    // The item reward reuses the full PurchasedItem encoding, including its rent, theft and
    // enchant data.
    Shop.PurchasedItem itemReward = bugabooStealActionBag.itemReward;
    if(itemReward != default(Shop.PurchasedItem))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(itemReward, protoWriter);
      Write(itemReward, protoWriter);
      ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
    }
    Shop.Price moneyReward = bugabooStealActionBag.moneyReward;
    if(moneyReward != default(Shop.Price))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(moneyReward, protoWriter);
      Write(moneyReward, protoWriter);
      ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
    }
  }
  
  /// <summary>
  /// Mirror of the bag writer. It is called with null from the Bags loop in the BugabooStealAction
  /// reader, so each bag in the stream becomes a new instance.
  /// </summary>
  private static Shop.BugabooStealActionBag Read(Shop.BugabooStealActionBag bugabooStealActionBag, ProtoBuf.ProtoReader protoReader)
  {
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          if(bugabooStealActionBag == default(Shop.BugabooStealActionBag))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealActionBag = new Shop.BugabooStealActionBag(), protoReader);
          bugabooStealActionBag.Index = protoReader.ReadInt32();
          continue;
        case 2:
          if(bugabooStealActionBag == default(Shop.BugabooStealActionBag))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealActionBag = new Shop.BugabooStealActionBag(), protoReader);
          bugabooStealActionBag.Claimed = protoReader.ReadBoolean();
          continue;
        case 3:
          if(bugabooStealActionBag == default(Shop.BugabooStealActionBag))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealActionBag = new Shop.BugabooStealActionBag(), protoReader);
          bugabooStealActionBag.Purchased = protoReader.ReadBoolean();
          continue;
        case 4:
          if(bugabooStealActionBag == default(Shop.BugabooStealActionBag))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealActionBag = new Shop.BugabooStealActionBag(), protoReader);
        {
          // Merges into an existing Price when the bag already has one. A new Price is assigned
          // only when the property was null. Fields 6 and 7 below follow the same rule.
          Shop.Price oldPrice = bugabooStealActionBag.Price;
          Shop.Price oldPriceForUpdate = oldPrice;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
          try
          {
            oldPrice = Read(oldPrice, protoReader);
          }
          finally
          {
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          Shop.Price newPrice = oldPriceForUpdate == oldPrice ? null : oldPrice;
          if(newPrice != default(Shop.Price))
            bugabooStealActionBag.Price = newPrice;
        }
        continue;
        case 5:
          if(bugabooStealActionBag == default(Shop.BugabooStealActionBag))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealActionBag = new Shop.BugabooStealActionBag(), protoReader);
          bugabooStealActionBag.RType = protoReader.ReadInt32();
          continue;
        case 6:
          if(bugabooStealActionBag == default(Shop.BugabooStealActionBag))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealActionBag = new Shop.BugabooStealActionBag(), protoReader);
        {
          Shop.PurchasedItem oldItemReward = bugabooStealActionBag.itemReward;
          Shop.PurchasedItem oldItemRewardForUpdate = oldItemReward;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
          try
          {
            oldItemReward = Read(oldItemReward, protoReader);
          }
          finally
          {
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          Shop.PurchasedItem newItemReward = oldItemRewardForUpdate == oldItemReward ? null : oldItemReward;
          if(newItemReward != default(Shop.PurchasedItem))
            bugabooStealActionBag.itemReward = newItemReward;
        }
        continue;
        case 7:
          if(bugabooStealActionBag == default(Shop.BugabooStealActionBag))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealActionBag = new Shop.BugabooStealActionBag(), protoReader);
        {
          Shop.Price oldMoneyReward = bugabooStealActionBag.moneyReward;
          Shop.Price oldMoneyRewardForUpdate = oldMoneyReward;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
          try
          {
            oldMoneyReward = Read(oldMoneyReward, protoReader);
          }
          finally
          {
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          Shop.Price newMoneyReward = oldMoneyRewardForUpdate == oldMoneyReward ? null : oldMoneyReward;
          if(newMoneyReward != default(Shop.Price))
            bugabooStealActionBag.moneyReward = newMoneyReward;
        }
        continue;
        default:
          if(bugabooStealActionBag == default(Shop.BugabooStealActionBag))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealActionBag = new Shop.BugabooStealActionBag(), protoReader);
          protoReader.SkipField();
          continue;
      }
    if(bugabooStealActionBag == default(Shop.BugabooStealActionBag))
      ProtoBuf.ProtoReader.NoteObject(bugabooStealActionBag = new Shop.BugabooStealActionBag(), protoReader);
    return bugabooStealActionBag;
  }
  
  /// <summary>
  /// Writes the search state: level, finish time, two flags, target id and the array of bags.
  /// FinishTime is a long varint, omitted when zero.
  /// </summary>
  private static void Write(Shop.BugabooStealAction bugabooStealAction, ProtoBuf.ProtoWriter protoWriter)
  {
    if(bugabooStealAction.GetType() != typeof(Shop.BugabooStealAction))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Shop.BugabooStealAction), bugabooStealAction.GetType());
    int num;
    num = bugabooStealAction.BagLevel;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    long num2;
    num2 = bugabooStealAction.FinishTime;
    if(num2 != default(long))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt64(num2, protoWriter);
    }
    bool flag;
    flag = bugabooStealAction.Started;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    flag = bugabooStealAction.Checked;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    num = bugabooStealAction.TargetID;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    // Null slots in the array are skipped, so positions are not preserved. For example, [a, null,
    // b] writes two field-6 entries and reads back as the two-element array [a, b].
    Shop.BugabooStealActionBag[] bags = bugabooStealAction.Bags;
    if(bags != default(Shop.BugabooStealActionBag[]))
    {
      for(int i = 0; i < bags.Length; ++i)
      {
        Shop.BugabooStealActionBag element = bags[i];
        if(element != default(Shop.BugabooStealActionBag))
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, protoWriter);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(element, protoWriter);
          Write(element, protoWriter);
          ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
        }
      }
    }
  }
  
  /// <summary>
  /// Reads a BugabooStealAction. Unlike the list members elsewhere, the Bags array cannot grow in
  /// place, so it is rebuilt whenever field 6 appears.
  /// </summary>
  private static Shop.BugabooStealAction Read(Shop.BugabooStealAction bugabooStealAction, ProtoBuf.ProtoReader protoReader)
  {
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          if(bugabooStealAction == default(Shop.BugabooStealAction))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealAction = new Shop.BugabooStealAction(), protoReader);
          bugabooStealAction.BagLevel = protoReader.ReadInt32();
          continue;
        case 2:
          if(bugabooStealAction == default(Shop.BugabooStealAction))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealAction = new Shop.BugabooStealAction(), protoReader);
          bugabooStealAction.FinishTime = protoReader.ReadInt64();
          continue;
        case 3:
          if(bugabooStealAction == default(Shop.BugabooStealAction))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealAction = new Shop.BugabooStealAction(), protoReader);
          bugabooStealAction.Started = protoReader.ReadBoolean();
          continue;
        case 4:
          if(bugabooStealAction == default(Shop.BugabooStealAction))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealAction = new Shop.BugabooStealAction(), protoReader);
          bugabooStealAction.Checked = protoReader.ReadBoolean();
          continue;
        case 5:
          if(bugabooStealAction == default(Shop.BugabooStealAction))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealAction = new Shop.BugabooStealAction(), protoReader);
          bugabooStealAction.TargetID = protoReader.ReadInt32();
          continue;
        case 6:
          if(bugabooStealAction == default(Shop.BugabooStealAction))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealAction = new Shop.BugabooStealAction(), protoReader);
        {
          // Decoded bags gather in a temporary list. The array currently on the object is kept so
          // it can be placed in front of them.
          Shop.BugabooStealActionBag[] oldBags = bugabooStealAction.Bags;
          System.Collections.Generic.List<Shop.BugabooStealActionBag >  oldBagsForUpdate = new System.Collections.Generic.List<Shop.BugabooStealActionBag >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            Shop.BugabooStealActionBag item = default(Shop.BugabooStealActionBag);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            oldBagsForUpdate.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          // Builds a new array sized old length plus new count. For example, an existing array of
          // 2 bags and 3 bags in this run give an array of 5, with the old bags at 0 and 1 and the
          // new ones at 2 to 4. Without an existing array oldLength is 0, and the array holds only
          // the decoded bags.
          int oldLength = oldBags != default(Shop.BugabooStealActionBag[]) ? oldBags.Length : 0;
          int count = oldBagsForUpdate.Count;
          Shop.BugabooStealActionBag[] newBags = new Shop.BugabooStealActionBag[oldLength + count];
          if(oldLength > 0)
            oldBags.CopyTo(newBags, 0);
          oldBagsForUpdate.CopyTo(newBags, oldLength);
          // The new array is never null, so the property is always replaced after a field-6 run.
          if(newBags != default(Shop.BugabooStealActionBag[]))
            bugabooStealAction.Bags = newBags;
        }
        continue;
        default:
          if(bugabooStealAction == default(Shop.BugabooStealAction))
            ProtoBuf.ProtoReader.NoteObject(bugabooStealAction = new Shop.BugabooStealAction(), protoReader);
          protoReader.SkipField();
          continue;
      }
    if(bugabooStealAction == default(Shop.BugabooStealAction))
      ProtoBuf.ProtoReader.NoteObject(bugabooStealAction = new Shop.BugabooStealAction(), protoReader);
    return bugabooStealAction;
  }
  
  /// <summary>
  /// Rent holds only a flag and a remaining-use count, and both are omitted at their defaults.
  /// </summary>
  private static void Write(Shop.Rent rent, ProtoBuf.ProtoWriter protoWriter)
  {
    if(rent.GetType() != typeof(Shop.Rent))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Shop.Rent), rent.GetType());
    bool flag;
    flag = rent.Active;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    int num;
    num = rent.UsesLeft;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
  }
  
  /// <summary>
  /// Reads Rent fields 1 and 2 into the passed object or a new one, skipping any other field.
  /// </summary>
  private static Shop.Rent Read(Shop.Rent rent, ProtoBuf.ProtoReader protoReader)
  {
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          if(rent == default(Shop.Rent))
            ProtoBuf.ProtoReader.NoteObject(rent = new Shop.Rent(), protoReader);
          rent.Active = protoReader.ReadBoolean();
          continue;
        case 2:
          if(rent == default(Shop.Rent))
            ProtoBuf.ProtoReader.NoteObject(rent = new Shop.Rent(), protoReader);
          rent.UsesLeft = protoReader.ReadInt32();
          continue;
        default:
          if(rent == default(Shop.Rent))
            ProtoBuf.ProtoReader.NoteObject(rent = new Shop.Rent(), protoReader);
          protoReader.SkipField();
          continue;
      }
    if(rent == default(Shop.Rent))
      ProtoBuf.ProtoReader.NoteObject(rent = new Shop.Rent(), protoReader);
    return rent;
  }
  
  /// <summary>
  /// Stolen carries a flag, two long times and a second flag, as fields 1 to 4.
  /// </summary>
  private static void Write(Shop.Stolen stolen, ProtoBuf.ProtoWriter protoWriter)
  {
    if(stolen.GetType() != typeof(Shop.Stolen))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Shop.Stolen), stolen.GetType());
    bool flag;
    flag = stolen.Active;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    long num;
    num = stolen.FinishTime;
    if(num != default(long))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt64(num, protoWriter);
    }
    flag = stolen.TimerStarted;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    // The local num declared as long for FinishTime is reused for TotalTime. TotalTime is
    // therefore written as a 64-bit varint and read back with ReadInt64.
    num = stolen.TotalTime;
    if(num != default(long))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt64(num, protoWriter);
    }
  }
  
  /// <summary>
  /// Mirror of the Stolen writer. Both times use ReadInt64, to match the WriteInt64 calls.
  /// </summary>
  private static Shop.Stolen Read(Shop.Stolen stolen, ProtoBuf.ProtoReader protoReader)
  {
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          if(stolen == default(Shop.Stolen))
            ProtoBuf.ProtoReader.NoteObject(stolen = new Shop.Stolen(), protoReader);
          stolen.Active = protoReader.ReadBoolean();
          continue;
        case 2:
          if(stolen == default(Shop.Stolen))
            ProtoBuf.ProtoReader.NoteObject(stolen = new Shop.Stolen(), protoReader);
          stolen.FinishTime = protoReader.ReadInt64();
          continue;
        case 3:
          if(stolen == default(Shop.Stolen))
            ProtoBuf.ProtoReader.NoteObject(stolen = new Shop.Stolen(), protoReader);
          stolen.TimerStarted = protoReader.ReadBoolean();
          continue;
        case 4:
          if(stolen == default(Shop.Stolen))
            ProtoBuf.ProtoReader.NoteObject(stolen = new Shop.Stolen(), protoReader);
          stolen.TotalTime = protoReader.ReadInt64();
          continue;
        default:
          if(stolen == default(Shop.Stolen))
            ProtoBuf.ProtoReader.NoteObject(stolen = new Shop.Stolen(), protoReader);
          protoReader.SkipField();
          continue;
      }
    if(stolen == default(Shop.Stolen))
      ProtoBuf.ProtoReader.NoteObject(stolen = new Shop.Stolen(), protoReader);
    return stolen;
  }
  
  /// <summary>
  /// Writes a PurchasedItem in this order: id string, item id, level, optional Rent and Stolen
  /// sub-messages, two lists of nested PurchasedItems, a float durability, a long repair time and a
  /// flag.
  /// </summary>
  private static void Write(Shop.PurchasedItem purchasedItem, ProtoBuf.ProtoWriter protoWriter)
  {
    if(purchasedItem.GetType() != typeof(Shop.PurchasedItem))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Shop.PurchasedItem), purchasedItem.GetType());
    string uuid = purchasedItem.UUID;
    if(uuid != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(uuid, protoWriter);
    }
    int num;
    num = purchasedItem.ItemID;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    num = purchasedItem.Level;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    Shop.Rent rented = purchasedItem.Rented;
    if(rented != default(Shop.Rent))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rented, protoWriter);
      Write(rented, protoWriter);
      ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
    }
    Shop.Stolen stolen = purchasedItem.Stolen;
    if(stolen != default(Shop.Stolen))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(stolen, protoWriter);
      Write(stolen, protoWriter);
      ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
    }
    // Enchant lists hold full PurchasedItem objects, so this overload calls itself. Each level of
    // nesting adds another length-prefixed sub-message, and the depth on the wire equals the depth
    // of the enchant chain.
    System.Collections.Generic.List<Shop.PurchasedItem >  enchantsID = purchasedItem.EnchantsID;
    if(enchantsID != default(System.Collections.Generic.List<Shop.PurchasedItem> ))
    {
      for(int i = 0; i < enchantsID.Count; ++i)
      {
        Shop.PurchasedItem local = enchantsID[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(local, protoWriter);
        Write(local, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    System.Collections.Generic.List<Shop.PurchasedItem >  permanentEnchantsID = purchasedItem.PermanentEnchantsID;
    if(permanentEnchantsID != default(System.Collections.Generic.List<Shop.PurchasedItem> ))
    {
      for(int i = 0; i < permanentEnchantsID.Count; ++i)
      {
        Shop.PurchasedItem local = permanentEnchantsID[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(local, protoWriter);
        Write(local, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    // Durability is written as a 4-byte little-endian float (Fixed32). The comparison with 0 uses
    // float equality, so 0 and -0 are both omitted, while NaN is not equal to 0 and is written.
    float num2;
    num2 = purchasedItem.Durability;
    if(num2 != default(float))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, protoWriter);
      ProtoBuf.ProtoWriter.WriteSingle(num2, protoWriter);
    }
    long num3;
    num3 = purchasedItem.RepairFinishTime;
    if(num3 != default(long))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt64(num3, protoWriter);
    }
    bool flag;
    flag = purchasedItem.NewlyPurchased;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
  }
  
  /// <summary>
  /// Reads a PurchasedItem. It is called with null for list entries, and with the existing item
  /// when a bag's itemReward is merged.
  /// </summary>
  private static Shop.PurchasedItem Read(Shop.PurchasedItem purchasedItem, ProtoBuf.ProtoReader protoReader)
  {
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
          purchasedItem.UUID = protoReader.ReadString();
          continue;
        case 2:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
          purchasedItem.ItemID = protoReader.ReadInt32();
          continue;
        case 3:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
          purchasedItem.Level = protoReader.ReadInt32();
          continue;
        case 4:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
        {
          // The Rent and Stolen sub-messages merge into existing instances the same way
          // CurrentRepair does in the save reader.
          Shop.Rent oldRented = purchasedItem.Rented;
          Shop.Rent oldRentedForUpdate = oldRented;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
          try
          {
            oldRented = Read(oldRented, protoReader);
          }
          finally
          {
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          Shop.Rent newRented = oldRentedForUpdate == oldRented ? null : oldRented;
          if(newRented != default(Shop.Rent))
            purchasedItem.Rented = newRented;
        }
        continue;
        case 5:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
        {
          Shop.Stolen oldStolen = purchasedItem.Stolen;
          Shop.Stolen oldStolenForUpdate = oldStolen;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
          try
          {
            oldStolen = Read(oldStolen, protoReader);
          }
          finally
          {
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          Shop.Stolen newStolen = oldStolenForUpdate == oldStolen ? null : oldStolen;
          if(newStolen != default(Shop.Stolen))
            purchasedItem.Stolen = newStolen;
        }
        continue;
        case 6:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
        {
          // Nested enchant items are read recursively and appended to the existing list, or to a
          // new list that is then assigned.
          System.Collections.Generic.List<Shop.PurchasedItem >  oldEnchantsID = purchasedItem.EnchantsID;
          System.Collections.Generic.List<Shop.PurchasedItem >  oldEnchantsIDForUpdate = oldEnchantsID;
          if(oldEnchantsID == default(System.Collections.Generic.List<Shop.PurchasedItem >))
            oldEnchantsID = new System.Collections.Generic.List<Shop.PurchasedItem >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            Shop.PurchasedItem item = default(Shop.PurchasedItem);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            oldEnchantsID.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.List<Shop.PurchasedItem >  newEnchantsID = oldEnchantsIDForUpdate == oldEnchantsID ? null : oldEnchantsID;
          if(newEnchantsID != default(System.Collections.Generic.List<Shop.PurchasedItem >))
            purchasedItem.EnchantsID = newEnchantsID;
        }
        continue;
        case 7:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
        {
          System.Collections.Generic.List<Shop.PurchasedItem >  oldPermanentEnchantsID = purchasedItem.PermanentEnchantsID;
          System.Collections.Generic.List<Shop.PurchasedItem >  oldPermanentEnchantsIDForUpdate = oldPermanentEnchantsID;
          if(oldPermanentEnchantsID == default(System.Collections.Generic.List<Shop.PurchasedItem >))
            oldPermanentEnchantsID = new System.Collections.Generic.List<Shop.PurchasedItem >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            Shop.PurchasedItem item = default(Shop.PurchasedItem);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            oldPermanentEnchantsID.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.List<Shop.PurchasedItem >  newPermanentEnchantsID = oldPermanentEnchantsIDForUpdate == oldPermanentEnchantsID ? null : oldPermanentEnchantsID;
          if(newPermanentEnchantsID != default(System.Collections.Generic.List<Shop.PurchasedItem >))
            purchasedItem.PermanentEnchantsID = newPermanentEnchantsID;
        }
        continue;
        case 8:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
          // ReadSingle expects the Fixed32 value written above. The value is used as read, without
          // range checks.
          purchasedItem.Durability = protoReader.ReadSingle();
          continue;
        case 9:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
          purchasedItem.RepairFinishTime = protoReader.ReadInt64();
          continue;
        case 10:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
          purchasedItem.NewlyPurchased = protoReader.ReadBoolean();
          continue;
        default:
          if(purchasedItem == default(Shop.PurchasedItem))
            ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
          protoReader.SkipField();
          continue;
      }
    if(purchasedItem == default(Shop.PurchasedItem))
      ProtoBuf.ProtoReader.NoteObject(purchasedItem = new Shop.PurchasedItem(), protoReader);
    return purchasedItem;
  }
  
  /// <summary>
  /// Writes a Price. Unlike other members, Type is always written, even for Token, which maps to 0.
  /// Amount and RealPriceID are omitted at their defaults.
  /// </summary>
  private static void Write(Shop.Price price, ProtoBuf.ProtoWriter protoWriter)
  {
    if(price.GetType() != typeof(Shop.Price))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Shop.Price), price.GetType());
    Shop.Currency type;
    type = price.Type;
    // The header precedes the switch, so the enum value is checked only after the header has gone
    // out.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
    // Enum members are mapped explicitly to wire numbers 0 to 3 instead of being cast. The wire
    // numbers therefore stay fixed even if the enum's underlying values differ. The Read side
    // holds the inverse table, and both must change together.
    switch(type)
    {
      case Shop.Currency.Token:
        ProtoBuf.ProtoWriter.WriteInt32(0, protoWriter);
        break;
      
      case Shop.Currency.Coin:
        ProtoBuf.ProtoWriter.WriteInt32(1, protoWriter);
        break;
      
      case Shop.Currency.RealMoney:
        ProtoBuf.ProtoWriter.WriteInt32(2, protoWriter);
        break;
      
      case Shop.Currency.VideoAD:
        ProtoBuf.ProtoWriter.WriteInt32(3, protoWriter);
        break;
      
      // Any Currency value outside the four named members, such as one produced by casting an int,
      // makes the writer throw.
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter, type);
        break;
    }
    
    int amount;
    amount = price.Amount;
    if(amount != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(amount, protoWriter);
    }
    string realPriceID;
    realPriceID = price.RealPriceID;
    if(realPriceID != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(realPriceID, protoWriter);
    }
  }
  
  /// <summary>
  /// Reads a Price. Field 1 is decoded through the inverse of the writer's enum table.
  /// </summary>
  private static Shop.Price Read(Shop.Price price, ProtoBuf.ProtoReader protoReader)
  {
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          if(price == default(Shop.Price))
            ProtoBuf.ProtoReader.NoteObject(price = new Shop.Price(), protoReader);
        {
          int enumValue = protoReader.ReadInt32();
          // Token is only a starting value for the switch. Every valid wire number overwrites it,
          // and every other number throws.
          Shop.Currency type = Shop.Currency.Token;
          switch(enumValue)
          {
            case 0:
              type = Shop.Currency.Token;
              break;
            
            case 1:
              type = Shop.Currency.Coin;
              break;
            
            case 2:
              type = Shop.Currency.RealMoney;
              break;
            
            case 3:
              type = Shop.Currency.VideoAD;
              break;
            
            default:
              // Wire numbers other than 0 to 3 throw, so a price carrying an unknown currency
              // aborts the read instead of falling back to a default.
              protoReader.ThrowEnumException(typeof(Shop.Currency), enumValue);
              break;
          }
          
          // A price message without field 1 leaves Type as the value the object already had. Write
          // always sends field 1, so this happens only for data that Write did not produce.
          price.Type = type;
        }
        continue;
        case 2:
          if(price == default(Shop.Price))
            ProtoBuf.ProtoReader.NoteObject(price = new Shop.Price(), protoReader);
          price.Amount = protoReader.ReadInt32();
          continue;
        case 3:
          if(price == default(Shop.Price))
            ProtoBuf.ProtoReader.NoteObject(price = new Shop.Price(), protoReader);
          price.RealPriceID = protoReader.ReadString();
          continue;
        default:
          if(price == default(Shop.Price))
            ProtoBuf.ProtoReader.NoteObject(price = new Shop.Price(), protoReader);
          protoReader.SkipField();
          continue;
      }
    if(price == default(Shop.Price))
      ProtoBuf.ProtoReader.NoteObject(price = new Shop.Price(), protoReader);
    return price;
  }
  
  /// <summary>
  /// Writes a RepairingItem as an id string and two flags, each omitted at its default.
  /// </summary>
  private static void Write(RepairingItem repairingItem, ProtoBuf.ProtoWriter protoWriter)
  {
    if(repairingItem.GetType() != typeof(RepairingItem))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RepairingItem), repairingItem.GetType());
    string id;
    id = repairingItem.ID;
    if(id != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(id, protoWriter);
    }
    bool flag;
    flag = repairingItem.ReEquip;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    flag = repairingItem.Seen;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
  }
  
  /// <summary>
  /// Reads a RepairingItem. It merges into the passed instance when there is one, which is how the
  /// save reader updates CurrentRepair in place.
  /// </summary>
  private static RepairingItem Read(RepairingItem repairingItem, ProtoBuf.ProtoReader protoReader)
  {
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          if(repairingItem == default(RepairingItem))
            ProtoBuf.ProtoReader.NoteObject(repairingItem = new RepairingItem(), protoReader);
          repairingItem.ID = protoReader.ReadString();
          continue;
        case 2:
          if(repairingItem == default(RepairingItem))
            ProtoBuf.ProtoReader.NoteObject(repairingItem = new RepairingItem(), protoReader);
          repairingItem.ReEquip = protoReader.ReadBoolean();
          continue;
        case 3:
          if(repairingItem == default(RepairingItem))
            ProtoBuf.ProtoReader.NoteObject(repairingItem = new RepairingItem(), protoReader);
          repairingItem.Seen = protoReader.ReadBoolean();
          continue;
        default:
          if(repairingItem == default(RepairingItem))
            ProtoBuf.ProtoReader.NoteObject(repairingItem = new RepairingItem(), protoReader);
          protoReader.SkipField();
          continue;
      }
    if(repairingItem == default(RepairingItem))
      ProtoBuf.ProtoReader.NoteObject(repairingItem = new RepairingItem(), protoReader);
    return repairingItem;
  }
  
  /// <summary>
  /// Writes a TileMapState as fields 1 to 6: two ints, two string-to-int dictionaries, a string set
  /// and a list of TileMapStat sub-messages.
  /// </summary>
  private static void Write(TileMapState tileMapState, ProtoBuf.ProtoWriter protoWriter)
  {
    if(tileMapState.GetType() != typeof(TileMapState))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TileMapState), tileMapState.GetType());
    int num;
    num = tileMapState.Field;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    num = tileMapState.Level;
    if(num != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num, protoWriter);
    }
    // Both dictionaries, fields 3 and 4, use the KeyValuePair<string,int> overload with one
    // sub-message per entry. That overload always writes the value, including 0.
    System.Collections.Generic.Dictionary<System.String , System.Int32 >  interactedObjectsName = tileMapState.InteractedObjectsName;
    if(interactedObjectsName != default(System.Collections.Generic.Dictionary<System.String , System.Int32 >))
    {
      foreach(System.Collections.Generic.KeyValuePair<System.String , System.Int32 > kvp in interactedObjectsName)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, protoWriter);
        Write(kvp, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    System.Collections.Generic.Dictionary<System.String , System.Int32 >  interactedObjectsUUID = tileMapState.InteractedObjectsUUID;
    if(interactedObjectsUUID != default(System.Collections.Generic.Dictionary<System.String , System.Int32 >))
    {
      foreach(System.Collections.Generic.KeyValuePair<System.String , System.Int32 > kvp in interactedObjectsUUID)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, protoWriter);
        Write(kvp, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
    // Ignored ids are written as repeated strings, in the set's enumeration order.
    System.Collections.Generic.HashSet<System.String >  ignoredObjectsUUID = tileMapState.IgnoredObjectsUUID;
    if(ignoredObjectsUUID != default(System.Collections.Generic.HashSet<System.String > ))
    {
      foreach(string s in ignoredObjectsUUID)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.ProtoWriter.WriteString(s, protoWriter);
      }
    }
    // Previous stats keep their list order, and each stat is its own sub-message. Elements must be
    // non-null, because the stat writer calls GetType on them.
    System.Collections.Generic.List<TileMapStat >  previousStats = tileMapState.PreviousStats;
    if(previousStats != default(System.Collections.Generic.List<TileMapStat> ))
    {
      for(int i = 0; i < previousStats.Count; ++i)
      {
        TileMapStat local = previousStats[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, protoWriter);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(local, protoWriter);
        Write(local, protoWriter);
        ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
      }
    }
  }
  
  /// <summary>
  /// Reads a TileMapState; the pair reader calls it for field 17 of the save. When the call passes
  /// an existing state, its collections are appended to rather than replaced.
  /// </summary>
  private static TileMapState Read(TileMapState tileMapState, ProtoBuf.ProtoReader protoReader)
  {
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          if(tileMapState == default(TileMapState))
            ProtoBuf.ProtoReader.NoteObject(tileMapState = new TileMapState(), protoReader);
          tileMapState.Field = protoReader.ReadInt32();
          continue;
        case 2:
          if(tileMapState == default(TileMapState))
            ProtoBuf.ProtoReader.NoteObject(tileMapState = new TileMapState(), protoReader);
          tileMapState.Level = protoReader.ReadInt32();
          continue;
        case 3:
          if(tileMapState == default(TileMapState))
            ProtoBuf.ProtoReader.NoteObject(tileMapState = new TileMapState(), protoReader);
        {
          // A duplicate object name in the stream, or a saved name already present in an existing
          // dictionary, makes the Add below throw.
          System.Collections.Generic.Dictionary<System.String , System.Int32 >  oldInteractedObjectsName = tileMapState.InteractedObjectsName;
          System.Collections.Generic.Dictionary<System.String , System.Int32 >  oldInteractedObjectsNameForUpdate = oldInteractedObjectsName;
          if(oldInteractedObjectsName == default(System.Collections.Generic.Dictionary<System.String , System.Int32 >))
            oldInteractedObjectsName = new System.Collections.Generic.Dictionary<System.String , System.Int32 >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<System.String , System.Int32 > >  collection = oldInteractedObjectsName;
            System.Collections.Generic.KeyValuePair<System.String , System.Int32 >  item = default(System.Collections.Generic.KeyValuePair<System.String, System.Int32>);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            collection.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.Dictionary<System.String , System.Int32 >  newInteractedObjectsName = oldInteractedObjectsNameForUpdate == oldInteractedObjectsName ? null : oldInteractedObjectsName;
          if(newInteractedObjectsName != default(System.Collections.Generic.Dictionary<System.String , System.Int32 >))
            tileMapState.InteractedObjectsName = newInteractedObjectsName;
        }
        continue;
        case 4:
          if(tileMapState == default(TileMapState))
            ProtoBuf.ProtoReader.NoteObject(tileMapState = new TileMapState(), protoReader);
        {
          System.Collections.Generic.Dictionary<System.String , System.Int32 >  oldInteractedObjectsUUID = tileMapState.InteractedObjectsUUID;
          System.Collections.Generic.Dictionary<System.String , System.Int32 >  oldInteractedObjectsUUIDForUpdate = oldInteractedObjectsUUID;
          if(oldInteractedObjectsUUID == default(System.Collections.Generic.Dictionary<System.String , System.Int32 >))
            oldInteractedObjectsUUID = new System.Collections.Generic.Dictionary<System.String , System.Int32 >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<System.String , System.Int32 > >  collection = oldInteractedObjectsUUID;
            System.Collections.Generic.KeyValuePair<System.String , System.Int32 >  item = default(System.Collections.Generic.KeyValuePair<System.String, System.Int32>);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            collection.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.Dictionary<System.String , System.Int32 >  newInteractedObjectsUUID = oldInteractedObjectsUUIDForUpdate == oldInteractedObjectsUUID ? null : oldInteractedObjectsUUID;
          if(newInteractedObjectsUUID != default(System.Collections.Generic.Dictionary<System.String , System.Int32 >))
            tileMapState.InteractedObjectsUUID = newInteractedObjectsUUID;
        }
        continue;
        case 5:
          if(tileMapState == default(TileMapState))
            ProtoBuf.ProtoReader.NoteObject(tileMapState = new TileMapState(), protoReader);
        {
          // Ignored ids merge into a HashSet, which drops duplicates.
          System.Collections.Generic.HashSet<System.String >  oldIgnoredObjectsUUID = tileMapState.IgnoredObjectsUUID;
          System.Collections.Generic.HashSet<System.String >  oldIgnoredObjectsUUIDForUpdate = oldIgnoredObjectsUUID;
          if(oldIgnoredObjectsUUID == default(System.Collections.Generic.HashSet<System.String >))
            oldIgnoredObjectsUUID = new System.Collections.Generic.HashSet<System.String >();
          int fieldNum = protoReader.FieldNumber;
          do
            oldIgnoredObjectsUUID.Add(protoReader.ReadString());
          while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.HashSet<System.String >  newIgnoredObjectsUUID = oldIgnoredObjectsUUIDForUpdate == oldIgnoredObjectsUUID ? null : oldIgnoredObjectsUUID;
          if(newIgnoredObjectsUUID != default(System.Collections.Generic.HashSet<System.String >))
            tileMapState.IgnoredObjectsUUID = newIgnoredObjectsUUID;
        }
        continue;
        case 6:
          if(tileMapState == default(TileMapState))
            ProtoBuf.ProtoReader.NoteObject(tileMapState = new TileMapState(), protoReader);
        {
          // Each stat is read from null and appended, so stats already on the object stay in front
          // of the saved ones.
          System.Collections.Generic.List<TileMapStat >  oldPreviousStats = tileMapState.PreviousStats;
          System.Collections.Generic.List<TileMapStat >  oldPreviousStatsForUpdate = oldPreviousStats;
          if(oldPreviousStats == default(System.Collections.Generic.List<TileMapStat >))
            oldPreviousStats = new System.Collections.Generic.List<TileMapStat >();
          int fieldNum = protoReader.FieldNumber;
          do
          {
            TileMapStat item = default(TileMapStat);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            try
            {
              item = Read(item, protoReader);
            }
            finally
            {
              ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
            }
            oldPreviousStats.Add(item);
          } while(protoReader.TryReadFieldHeader(fieldNum));
          System.Collections.Generic.List<TileMapStat >  newPreviousStats = oldPreviousStatsForUpdate == oldPreviousStats ? null : oldPreviousStats;
          if(newPreviousStats != default(System.Collections.Generic.List<TileMapStat >))
            tileMapState.PreviousStats = newPreviousStats;
        }
        continue;
        default:
          if(tileMapState == default(TileMapState))
            ProtoBuf.ProtoReader.NoteObject(tileMapState = new TileMapState(), protoReader);
          protoReader.SkipField();
          continue;
      }
    if(tileMapState == default(TileMapState))
      ProtoBuf.ProtoReader.NoteObject(tileMapState = new TileMapState(), protoReader);
    return tileMapState;
  }
  
  /// <summary>
  /// Writes a TileMapStat as fields 1 to 12: two long times, four ints, a float, three flags, a
  /// bool array and a final int.
  /// </summary>
  private static void Write(TileMapStat tileMapStat, ProtoBuf.ProtoWriter protoWriter)
  {
    if(tileMapStat.GetType() != typeof(TileMapStat))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TileMapStat), tileMapStat.GetType());
    long num;
    num = tileMapStat.StartTime;
    if(num != default(long))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt64(num, protoWriter);
    }
    long num2;
    num2 = tileMapStat.EndTime;
    if(num2 != default(long))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt64(num2, protoWriter);
    }
    int num3;
    num3 = tileMapStat.Coins;
    if(num3 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num3, protoWriter);
    }
    num3 = tileMapStat.Tokens;
    if(num3 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num3, protoWriter);
    }
    num3 = tileMapStat.Item;
    if(num3 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num3, protoWriter);
    }
    num3 = tileMapStat.LifeLoss;
    if(num3 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num3, protoWriter);
    }
    // EnemyPercentages uses Fixed32, like Durability. The stored value is whatever the object
    // holds, with no scaling here.
    float num5;
    num5 = tileMapStat.EnemyPercentages;
    if(num5 != default(float))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, protoWriter);
      ProtoBuf.ProtoWriter.WriteSingle(num5, protoWriter);
    }
    bool flag;
    flag = tileMapStat.FriendlyBeaten;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    flag = tileMapStat.BugabooFound;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    flag = tileMapStat.ChestFound;
    if(flag)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteBoolean(flag, protoWriter);
    }
    // Unlike the scalar flags, every element of the array is written, false ones included, so
    // positions survive. For example, [true, false, true] writes three field-11 entries and reads
    // back as the same three values. A null array and an empty array both write nothing.
    bool[] mapSpecific = tileMapStat.MapSpecific;
    if(mapSpecific != default(bool[]))
    {
      int length = mapSpecific.Length;
      for(int i = 0; i < length; ++i)
      {
        bool val = mapSpecific[i];
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, protoWriter);
        ProtoBuf.ProtoWriter.WriteBoolean(val, protoWriter);
      }
    }
    num3 = tileMapStat.ContinueUsed;
    if(num3 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, protoWriter);
      ProtoBuf.ProtoWriter.WriteInt32(num3, protoWriter);
    }
  }
  
  /// <summary>
  /// Reads a TileMapStat. It is called with null for each entry of PreviousStats.
  /// </summary>
  private static TileMapStat Read(TileMapStat tileMapStat, ProtoBuf.ProtoReader protoReader)
  {
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.StartTime = protoReader.ReadInt64();
          continue;
        case 2:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.EndTime = protoReader.ReadInt64();
          continue;
        case 3:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.Coins = protoReader.ReadInt32();
          continue;
        case 4:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.Tokens = protoReader.ReadInt32();
          continue;
        case 5:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.Item = protoReader.ReadInt32();
          continue;
        case 6:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.LifeLoss = protoReader.ReadInt32();
          continue;
        case 7:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.EnemyPercentages = protoReader.ReadSingle();
          continue;
        case 8:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.FriendlyBeaten = protoReader.ReadBoolean();
          continue;
        case 9:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.BugabooFound = protoReader.ReadBoolean();
          continue;
        case 10:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.ChestFound = protoReader.ReadBoolean();
          continue;
        case 11:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
        {
          // Each run of field 11 starts a fresh list and ends by replacing MapSpecific, so the
          // array is not merged with one already on the object. If field 11 arrived in two
          // separate runs, only the second run would remain.
          System.Collections.Generic.List<System.Boolean >  list = new System.Collections.Generic.List<System.Boolean >();
          // Booleans accept both the packed and the unpacked forms, like the integer lists.
          if(protoReader.WireType != ProtoBuf.WireType.String)
          {
            int fieldNum = protoReader.FieldNumber;
            do
              list.Add(protoReader.ReadBoolean());
            while(protoReader.TryReadFieldHeader(fieldNum));
          }
          else
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, protoReader))
              list.Add(protoReader.ReadBoolean());
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          // The array is sized from the list count. A packed block with no values gives an empty
          // array, which is still assigned.
          bool[] mapSpecific = new bool[list.Count];
          list.CopyTo(mapSpecific, 0);
          if(mapSpecific != default(bool[]))
            tileMapStat.MapSpecific = mapSpecific;
        }
        continue;
        case 12:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          tileMapStat.ContinueUsed = protoReader.ReadInt32();
          continue;
        default:
          if(tileMapStat == default(TileMapStat))
            ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
          protoReader.SkipField();
          continue;
      }
    if(tileMapStat == default(TileMapStat))
      ProtoBuf.ProtoReader.NoteObject(tileMapStat = new TileMapStat(), protoReader);
    return tileMapStat;
  }
  
  /// <summary>
  /// Writes an int-to-int dictionary entry. Both key and value are always written, so the pair (0,
  /// 0) still produces two fields.
  /// </summary>
  private static void Write(System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32 >  keyValuePair, ProtoBuf.ProtoWriter protoWriter)
  {
    int a = keyValuePair.Key;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
    ProtoBuf.ProtoWriter.WriteInt32(a, protoWriter);
    int b = keyValuePair.Value;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
    ProtoBuf.ProtoWriter.WriteInt32(b, protoWriter);
  }
  
  /// <summary>
  /// Reads an int-to-int entry, starting from the key and value of result. A field missing from the
  /// sub-message keeps that starting value, which is 0 when called with a default pair.
  /// KeyValuePair is immutable, so a new pair is built after the loop.
  /// </summary>
  private static System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32>
  Read(System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32> result, ProtoBuf.ProtoReader protoReader)
  {
    int a = result.Key;
    int b = result.Value;
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          a = protoReader.ReadInt32();
          continue;
        case 2:
          b = protoReader.ReadInt32();
          continue;
        default:
          protoReader.SkipField();
          continue;
      }    
    result = new System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32>(a, b);
    return result;
  }
  
  /// <summary>
  /// Writes a string-to-int entry. The key is omitted when null, and the value is always written.
  /// </summary>
  private static void Write(System.Collections.Generic.KeyValuePair<System.String , System.Int32 >  keyValuePair, ProtoBuf.ProtoWriter protoWriter)
  {
    string a = keyValuePair.Key;
    if(a != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(a, protoWriter);
    }
    int b = keyValuePair.Value;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
    ProtoBuf.ProtoWriter.WriteInt32(b, protoWriter);
  }
  
  /// <summary>
  /// Reads a string-to-int entry. Without field 1 the key stays as it was in result, which is null
  /// for a default pair. A later field 1 or field 2 in the same sub-message overwrites the earlier
  /// one.
  /// </summary>
  private static System.Collections.Generic.KeyValuePair<System.String , System.Int32>
  Read(System.Collections.Generic.KeyValuePair<System.String , System.Int32> result, ProtoBuf.ProtoReader protoReader)
  {
    string a = result.Key;
    int b = result.Value;
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          a = protoReader.ReadString();
          continue;
        case 2:
          b = protoReader.ReadInt32();
          continue;
        default:
          protoReader.SkipField();
          continue;
      }    
    result = new System.Collections.Generic.KeyValuePair<System.String , System.Int32>(a, b);
    return result;
  }
  
  /// <summary>
  /// Writes a string-to-TileMapState entry. The state becomes a nested sub-message, and a null
  /// state writes only the key.
  /// </summary>
  private static void Write(System.Collections.Generic.KeyValuePair<System.String , TileMapState >  keyValuePair, ProtoBuf.ProtoWriter protoWriter)
  {
    string a = keyValuePair.Key;
    if(a != default(string))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.ProtoWriter.WriteString(a, protoWriter);
    }
    TileMapState b = keyValuePair.Value;
    if(b != default(TileMapState))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, protoWriter);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(b, protoWriter);
      Write(b, protoWriter);
      ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
    }
  }
  
  /// <summary>
  /// Reads a string-to-TileMapState entry. Field 2 is decoded into the state carried by result when
  /// there is one. The dictionary reader passes a default pair, so each state it receives is new.
  /// </summary>
  private static System.Collections.Generic.KeyValuePair<System.String , TileMapState>
  Read(System.Collections.Generic.KeyValuePair<System.String , TileMapState> result, ProtoBuf.ProtoReader protoReader)
  {
    string a = result.Key;
    TileMapState b = result.Value;
    int num;
    while((num = protoReader.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          a = protoReader.ReadString();
          continue;
        // Read returns the same TileMapState when it was given one, so b changes only when a new
        // state was created. A pair with no field 2 keeps a null value.
        case 2:
          TileMapState oldB = b;
          TileMapState oldBForUpdate = oldB;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
          try
          {
            oldB = Read(oldB, protoReader);
          }
          finally
          {
            ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
          }
          TileMapState newB = oldBForUpdate == oldB ? null : oldB;
          if(newB != default(TileMapState))
            b = newB;
          continue;
        default:
          protoReader.SkipField();
          continue;
      }    
    result = new System.Collections.Generic.KeyValuePair<System.String , TileMapState>(a, b);
    return result;
  }
  
  /// <summary>
  /// Writes a Currency as a standalone field-1 value, used when Currency itself is the root type
  /// passed to Serialize. Its table must match the one in the Price writer.
  /// </summary>
  private static void Write(Shop.Currency currency, ProtoBuf.ProtoWriter protoWriter)
  {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
    switch(currency)
    {
      case Shop.Currency.Token:
        ProtoBuf.ProtoWriter.WriteInt32(0, protoWriter);
        break;
      
      case Shop.Currency.Coin:
        ProtoBuf.ProtoWriter.WriteInt32(1, protoWriter);
        break;
      
      case Shop.Currency.RealMoney:
        ProtoBuf.ProtoWriter.WriteInt32(2, protoWriter);
        break;
      
      case Shop.Currency.VideoAD:
        ProtoBuf.ProtoWriter.WriteInt32(3, protoWriter);
        break;
      
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter, currency);
        break;
    }
    
  }
  
  /// <summary>
  /// Reads a Currency as one Int32 and maps it through the same table as the Price reader. The
  /// incoming result is ignored and replaced by the decoded value.
  /// </summary>
  private static Shop.Currency Read(Shop.Currency result, ProtoBuf.ProtoReader protoReader)
  {
    int enumValue = protoReader.ReadInt32();
    Shop.Currency type = Shop.Currency.Token;
    switch(enumValue)
    {
      case 0:
        type = Shop.Currency.Token;
        break;
      
      case 1:
        type = Shop.Currency.Coin;
        break;
      
      case 2:
        type = Shop.Currency.RealMoney;
        break;
      
      case 3:
        type = Shop.Currency.VideoAD;
        break;
      
      default:
        protoReader.ThrowEnumException(typeof(Shop.Currency), enumValue);
        break;
    }
    
    result = type;
    return result;
  }
  /// <summary>
  /// Maps a Type to its key by position in knownTypes. Any type not in the table, including a
  /// subclass of a listed type, yields -1.
  /// </summary>
  protected override int GetKeyImpl(System.Type type)
  {
    return System.Array.IndexOf(knownTypes, type);
  }
  /// <summary>
  /// Dispatches on the key from GetKeyImpl. For classes, a cast to an unrelated type throws
  /// InvalidCastException, and a subclass passes the cast but is then rejected by the Write
  /// overload's exact-type check.
  /// </summary>
  protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter protoWriter)
  {

    switch(key)
    {
    case 0: // SirvivalData
    {
      Write((SirvivalData)value, protoWriter);
      break;
    }
    case 1: // Shop.BugabooStealActionBag
    {
      Write((Shop.BugabooStealActionBag)value, protoWriter);
      break;
    }
    case 2: // Shop.BugabooStealAction
    {
      Write((Shop.BugabooStealAction)value, protoWriter);
      break;
    }
    case 3: // Shop.Rent
    {
      Write((Shop.Rent)value, protoWriter);
      break;
    }
    case 4: // Shop.Stolen
    {
      Write((Shop.Stolen)value, protoWriter);
      break;
    }
    case 5: // Shop.PurchasedItem
    {
      Write((Shop.PurchasedItem)value, protoWriter);
      break;
    }
    case 6: // Shop.Price
    {
      Write((Shop.Price)value, protoWriter);
      break;
    }
    case 7: // RepairingItem
    {
      Write((RepairingItem)value, protoWriter);
      break;
    }
    case 8: // TileMapState
    {
      Write((TileMapState)value, protoWriter);
      break;
    }
    case 9: // TileMapStat
    {
      Write((TileMapStat)value, protoWriter);
      break;
    }
    case 10: // System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32 >
    {
      // Keys 10 to 12 unbox a boxed KeyValuePair, and unboxing requires the exact struct type.
      Write((System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32 >)value, protoWriter);
      break;
    }
    case 11: // System.Collections.Generic.KeyValuePair<System.String , System.Int32 >
    {
      Write((System.Collections.Generic.KeyValuePair<System.String , System.Int32 >)value, protoWriter);
      break;
    }
    case 12: // System.Collections.Generic.KeyValuePair<System.String , TileMapState >
    {
      Write((System.Collections.Generic.KeyValuePair<System.String , TileMapState >)value, protoWriter);
      break;
    }
    case 13: // Shop.Currency
    {
      Write((Shop.Currency)value, protoWriter);
      break;
    }
    // Keys with no case, such as -1, write nothing and raise no error.
    default:
      break;
    }
  }
  /// <summary>
  /// Dispatches reads by key and returns the resulting object. For class types, value may be null
  /// or an existing object to merge into, and the Read overload returns the instance it filled.
  /// </summary>
  protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader protoReader)
  {
    switch(key)
    {
    case 0: // SirvivalData
    {
      value = Read((SirvivalData)value, protoReader);
      break;
    }
    case 1: // Shop.BugabooStealActionBag
    {
      value = Read((Shop.BugabooStealActionBag)value, protoReader);
      break;
    }
    case 2: // Shop.BugabooStealAction
    {
      value = Read((Shop.BugabooStealAction)value, protoReader);
      break;
    }
    case 3: // Shop.Rent
    {
      value = Read((Shop.Rent)value, protoReader);
      break;
    }
    case 4: // Shop.Stolen
    {
      value = Read((Shop.Stolen)value, protoReader);
      break;
    }
    case 5: // Shop.PurchasedItem
    {
      value = Read((Shop.PurchasedItem)value, protoReader);
      break;
    }
    case 6: // Shop.Price
    {
      value = Read((Shop.Price)value, protoReader);
      break;
    }
    case 7: // RepairingItem
    {
      value = Read((RepairingItem)value, protoReader);
      break;
    }
    case 8: // TileMapState
    {
      value = Read((TileMapState)value, protoReader);
      break;
    }
    case 9: // TileMapStat
    {
      value = Read((TileMapStat)value, protoReader);
      break;
    }
    case 10: // System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32 >
    {
      // Unboxing null into a struct throws NullReferenceException, so a null value is first
      // replaced by a boxed default pair.
      if (value == null) value = new System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>();
      value = Read((System.Collections.Generic.KeyValuePair<System.Int32 , System.Int32 >)value, protoReader);  
      break;
    }
    case 11: // System.Collections.Generic.KeyValuePair<System.String , System.Int32 >
    {
      if (value == null) value = new System.Collections.Generic.KeyValuePair<System.String, System.Int32>();
      value = Read((System.Collections.Generic.KeyValuePair<System.String , System.Int32 >)value, protoReader);  
      break;
    }
    case 12: // System.Collections.Generic.KeyValuePair<System.String , TileMapState >
    {
      if (value == null) value = new System.Collections.Generic.KeyValuePair<System.String, TileMapState>();
      value = Read((System.Collections.Generic.KeyValuePair<System.String , TileMapState >)value, protoReader);  
      break;
    }
    case 13: // Shop.Currency
    {
      // Same guard for the enum: a null value becomes Token before the cast. The Read overload
      // ignores that value anyway.
      if (value == null) value = Shop.Currency.Token;
      value = Read((Shop.Currency)value, protoReader);  
      break;
    }
    // Unknown keys return null instead of throwing, so the caller receives no object.
    default:
      return null;
    }
    return value;
  }
}
