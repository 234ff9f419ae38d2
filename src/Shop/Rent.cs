/*
 * Nested in PurchasedItem.Rented and saved and loaded field by field with it.
 */
namespace Shop
{
    public class Rent
    {
        public bool Active;
        public int UsesLeft;
    }
}
