/*
 * Nested in PurchasedItem.Stolen; its long fields keep values beyond int range, such as 6000000000
 * in the tests.
 */
namespace Shop
{
    public class Stolen
    {
        public bool Active;
        public long FinishTime;
        public bool TimerStarted;
        public long TotalTime;
    }
}
