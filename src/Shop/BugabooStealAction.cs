/*
 * Saved as SirvivalData.CurrentBugabooSearch; loading into an existing one appends to its Bags
 * instead of replacing them.
 */
namespace Shop
{
    public class BugabooStealAction
    {
        public int BagLevel;
        public long FinishTime;
        public bool Started;
        public bool Checked;
        public int TargetID;
        public BugabooStealActionBag[] Bags;
    }
}
