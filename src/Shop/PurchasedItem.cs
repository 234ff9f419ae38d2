/*
 * Item record that also nests inside its own two lists; it round-trips as a root object, so
 * DeepClone gives an equal but separate copy.
 */
using System.Collections.Generic;

namespace Shop
{
    public class PurchasedItem
    {
        public string UUID;
        public int ItemID;
        public int Level;
        public Rent Rented;
        public Stolen Stolen;
        public List<PurchasedItem> EnchantsID;
        public List<PurchasedItem> PermanentEnchantsID;
        public float Durability;
        public long RepairFinishTime;
        public bool NewlyPurchased;
    }
}
