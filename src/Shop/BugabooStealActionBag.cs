/*
 * One entry of BugabooStealAction.Bags; each Price field must hold exactly a Price, not a
 * subclass, or saving throws InvalidOperationException.
 */
namespace Shop
{
    public class BugabooStealActionBag
    {
        public int Index;
        public bool Claimed;
        public bool Purchased;
        public Price Price;
        public int RType;
        public PurchasedItem itemReward;
        public Price moneyReward;
    }
}
